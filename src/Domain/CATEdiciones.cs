/*
 * Guid-keyed entity saved and found again in the course test.
 */
using System;

namespace Domain
{
    public class CATEdiciones
    {
        public Guid Id { get; set; }
    }
}

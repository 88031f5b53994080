/*
 * Guid-keyed entity saved and found again in the table-name test.
 */
using System;

namespace Domain
{
    public class CATDelegacion
    {
        public Guid Id { get; set; }
    }
}

/*
 * Guid-keyed entity, saved and found by key in the blob test.
 */
using System;

namespace Domain
{
    public class CATConveniosFiles
    {
        public Guid Id { get; set; }
    }
}

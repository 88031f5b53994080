/*
 * Guid-keyed entity saved beside the file links in the blob test.
 */
using System;

namespace Domain
{
    public class CATConvenios
    {
        public Guid Id { get; set; }
    }
}

/*
 * Guid-keyed entity; the table-name test round-trips it through two contexts.
 */
using System;

namespace Domain
{
    public class CATDocumentosFirmantes
    {
        public Guid Id { get; set; }
    }
}

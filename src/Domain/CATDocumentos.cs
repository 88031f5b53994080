/*
 * Guid-keyed entity that the table-name test stores and finds by key.
 */
using System;

namespace Domain
{
    public class CATDocumentos
    {
        public Guid Id { get; set; }
    }
}

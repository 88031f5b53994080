/*
 * Entity holding just a Guid Id; the table-name test saves and finds it.
 */
using System;

namespace Domain
{
    public class CATDocumentosXFirmantes
    {
        public Guid Id { get; set; }
    }
}

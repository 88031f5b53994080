/*
 * Entity with only a Guid Id, round-tripped in the table-name test.
 */
using System;

namespace Domain
{
    public class CATDocumentosXEstudiantes
    {
        public Guid Id { get; set; }
    }
}

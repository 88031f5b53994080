/*
 * Entity holding a Guid Id, round-tripped in the course test.
 */
using System;

namespace Domain
{
    public class CATCertificacionSolicitud
    {
        public Guid Id { get; set; }
    }
}

/*
 * Entity with just a Guid Id, round-tripped in the course test.
 */
using System;

namespace Domain
{
    public class UVNotificaciones
    {
        public Guid Id { get; set; }
    }
}

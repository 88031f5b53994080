/*
 * Guid-keyed entity saved and found by key in the course test.
 */
using System;

namespace Domain
{
    public class UVEventos
    {
        public Guid Id { get; set; }
    }
}

/*
 * Guid-keyed entity round-tripped in the composite-key test.
 */
using System;

namespace Domain
{
    public class SGTEntidad
    {
        public Guid Id { get; set; }
    }
}

/*
 * Entity with just a Guid Id, round-tripped in the composite-key test.
 */
using System;

namespace Domain
{
    public class SGTComunidad
    {
        public Guid Id { get; set; }
    }
}

/*
 * Entity with only a Guid Id, round-tripped in the composite-key test.
 */
using System;

namespace Domain
{
    public class SGTNacionalidad
    {
        public Guid Id { get; set; }
    }
}

/*
 * Guid-keyed entity, saved and found again in the composite-key test.
 */
using System;

namespace Domain
{
    public class SGTMunicipio
    {
        public Guid Id { get; set; }
    }
}

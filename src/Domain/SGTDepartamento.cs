/*
 * Guid-keyed entity that the composite-key test saves and finds by key.
 */
using System;

namespace Domain
{
    public class SGTDepartamento
    {
        public Guid Id { get; set; }
    }
}

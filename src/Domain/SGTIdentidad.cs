/*
 * Guid-keyed entity the composite-key test stores and finds by key.
 */
using System;

namespace Domain
{
    public class SGTIdentidad
    {
        public Guid Id { get; set; }
    }
}

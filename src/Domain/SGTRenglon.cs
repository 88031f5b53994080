/*
 * Guid-keyed entity that the composite-key test saves and finds.
 */
using System;

namespace Domain
{
    public class SGTRenglon
    {
        public Guid Id { get; set; }
    }
}

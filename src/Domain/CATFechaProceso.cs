using System;

namespace Domain
{
    /// <summary>
    /// Entity with just a Guid Id, round-tripped in the course test.
    /// </summary>
    public class CATFechaProceso
    {
        public Guid Id { get; set; }
    }
}

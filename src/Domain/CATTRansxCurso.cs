using System;

namespace Domain
{
    /// <summary>
    /// Entity with only a Guid Id, round-tripped in the course test.
    /// </summary>
    public class CATTRansxCurso
    {
        public Guid Id { get; set; }
    }
}

using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity, stored and found by key in the course test.
    /// </summary>
    public class CATModulos
    {
        public Guid Id { get; set; }
    }
}

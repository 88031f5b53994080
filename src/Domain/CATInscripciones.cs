using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity the course test saves, then finds by key.
    /// </summary>
    public class CATInscripciones
    {
        public Guid Id { get; set; }
    }
}

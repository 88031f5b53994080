using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity that the course test saves and finds again.
    /// </summary>
    public class CATPrerequisitos
    {
        public Guid Id { get; set; }
    }
}

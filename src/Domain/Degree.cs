using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity saved and found by key in the course test.
    /// </summary>
    public class Degree
    {
        public Guid Id { get; set; }
    }
}

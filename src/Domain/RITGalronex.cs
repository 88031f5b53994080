using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity, saved and found in the table-name test.
    /// </summary>
    public class RITGalronex
    {
        public Guid Id { get; set; }
    }
}

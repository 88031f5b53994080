using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity saved beside an attendance in the activity test.
    /// </summary>
    public class Foto
    {
        public Guid Id { get; set; }
    }
}

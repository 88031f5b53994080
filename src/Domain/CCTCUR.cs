using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity; the table-name test saves it and finds it.
    /// </summary>
    public class CCTCUR
    {
        public Guid Id { get; set; }
    }
}

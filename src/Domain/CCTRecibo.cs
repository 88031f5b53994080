using System;

namespace Domain
{
    /// <summary>
    /// Holds one Guid, Id_Recibo; the course test saves and finds it.
    /// </summary>
    public class CCTRecibo
    {
        public Guid Id_Recibo { get; set; }
    }
}

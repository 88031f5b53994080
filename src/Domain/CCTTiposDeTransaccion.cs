using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity that the composite-key test saves and finds.
    /// </summary>
    public class CCTTiposDeTransaccion
    {
        public Guid Id { get; set; }
    }
}

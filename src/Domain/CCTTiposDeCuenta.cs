using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity round-tripped in the composite-key test.
    /// </summary>
    public class CCTTiposDeCuenta
    {
        public Guid Id { get; set; }
    }
}

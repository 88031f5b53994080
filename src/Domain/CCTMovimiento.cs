using System;

namespace Domain
{
    /// <summary>
    /// Account movement with four identifying values; saving an exact repeat fails.
    /// </summary>
    public class CCTMovimiento
    {
        public Guid IdCliente { get; set; }
        public Guid Cuenta { get; set; }
        public int CodigoTipoTransaccion { get; set; }
        public int NumeroTransaccion { get; set; }
    }
}

using System;

namespace Domain
{
    /// <summary>
    /// Client and account Guids; two rows may share an account under different clients.
    /// </summary>
    public class CCTCuenta
    {
        public Guid IdCliente { get; set; }
        public Guid Cuenta { get; set; }
    }
}

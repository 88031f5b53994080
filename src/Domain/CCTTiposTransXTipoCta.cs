namespace Domain
{
    /// <summary>
    /// Pairs an account type code with a transaction type code.
    /// </summary>
    public class CCTTiposTransXTipoCta
    {
        public string CodigoTipoCuenta { get; set; }
        public string CodigoTipoTransaccion { get; set; }
    }
}

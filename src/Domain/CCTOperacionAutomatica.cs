namespace Domain
{
    /// <summary>
    /// String codes plus a starting period; rows differing only in period both save.
    /// </summary>
    public class CCTOperacionAutomatica
    {
        public string IdCliente { get; set; }
        public string Cuenta { get; set; }
        public string CodigoTipoTransaccion { get; set; }
        public int PeriodoInicial { get; set; }
    }
}

using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity, round-tripped in the table-name test.
    /// </summary>
    public class CCTVoucher
    {
        public Guid Id { get; set; }
    }
}

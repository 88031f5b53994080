using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity saved and found in the composite-key test.
    /// </summary>
    public class CCTPlanCuotas
    {
        public Guid Id { get; set; }
    }
}

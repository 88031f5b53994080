using System;

namespace Domain
{
    /// <summary>
    /// Entity with just a Guid Id, saved and found in the composite-key test.
    /// </summary>
    public class CCTTiposDeDocumento
    {
        public Guid Id { get; set; }
    }
}

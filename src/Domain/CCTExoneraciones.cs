using System;

namespace Domain
{
    /// <summary>
    /// Idcontrol is its only property, so it alone serves as the key.
    /// </summary>
    public class CCTExoneraciones
    {
        public Guid Idcontrol { get; set; }
    }
}

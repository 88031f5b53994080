using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity saved and found by key in the blob test.
    /// </summary>
    public class CATSolicitudConvenio
    {
        public Guid Id { get; set; }
    }
}

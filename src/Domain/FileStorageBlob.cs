using System;

namespace Domain
{
    /// <summary>
    /// Guid-identified blob; CATFile rows carry its Id to link records to it.
    /// </summary>
    public class FileStorageBlob
    {
        public Guid Id { get; set; }
    }
}

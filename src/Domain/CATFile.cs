using System;

namespace Domain
{
    /// <summary>
    /// Links a blob to a record; each exact link saves once.
    /// </summary>
    public class CATFile
    {
        public Guid RecordId { get; set; }
        public string RecordType { get; set; }
        public Guid FileStorageBlob { get; set; }
    }
}

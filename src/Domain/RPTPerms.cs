using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity the table-name test stores and finds by key.
    /// </summary>
    public class RPTPerms
    {
        public Guid Id { get; set; }
    }
}

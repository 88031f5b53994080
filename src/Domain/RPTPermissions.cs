using System;

namespace Domain
{
    /// <summary>
    /// Entity with only a Guid Id, round-tripped in the table-name test.
    /// </summary>
    public class RPTPermissions
    {
        public Guid Id { get; set; }
    }
}

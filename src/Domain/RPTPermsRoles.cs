using System;

namespace Domain
{
    /// <summary>
    /// Guid-keyed entity, saved and found again in the table-name test.
    /// </summary>
    public class RPTPermsRoles
    {
        public Guid Id { get; set; }
    }
}

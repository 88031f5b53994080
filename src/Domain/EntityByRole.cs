using System;

namespace Domain
{
    /// <summary>
    /// Pairs a user id string with a Guid; the report test stores one.
    /// </summary>
    public class EntityByRole
    {
        public string UserId { get; set; }
        public Guid SGTEntidad { get; set; }
    }
}

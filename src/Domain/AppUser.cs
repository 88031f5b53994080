/*
 * An Identity user with the attendance rows linking it to activities.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Identity;

namespace Domain
{
    public class AppUser : IdentityUser
    {
        public ICollection<ActivityAttendee> Activities { get; set; }
    }
}

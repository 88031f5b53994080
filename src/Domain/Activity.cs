/*
 * An activity with a Guid id and its users' attendance rows.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    public class Activity
    {
        public Guid Id { get; set; }
        public ICollection<ActivityAttendee> Attendees { get; set; }
    }
}

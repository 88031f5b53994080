/*
 * Command-line demo that connects to MySQL with the first argument as connection string and
 * applies pending migrations. It then saves a user named by the second argument, a persona holding
 * the third argument as DPI, and a new activity that user attends. Finally it prints every
 * activity with each attendee's name and DPI. A failed save prints the database's inner message
 * and returns 1.
 */
using System;
using System.Linq;
using Domain;
using Microsoft.EntityFrameworkCore;
using Persistence;

namespace Example
{
    // Usage: dotnet run --project example -- CONNECTION_STRING USER_NAME DPI
    public static class Program
    {
        public static int Main(string[] args)
        {
            using var context = new DataContext(new DbContextOptionsBuilder<DataContext>()
                .UseMySql(args[0], ServerVersion.AutoDetect(args[0])).Options);
            context.Database.Migrate();

            var user = new AppUser { UserName = args[1] };
            // The user is added through the attendance's navigation, while the persona carries
            // only user.Id, which IdentityUser sets when constructed.
            context.AddRange(new SGPersona { AppUserId = user.Id, DPI = args[2] },
                new ActivityAttendee { AppUser = user, Activity = new Activity() });
            try
            {
                context.SaveChanges();
            }
            catch (DbUpdateException e)
            {
                Console.Error.WriteLine(e.InnerException?.Message);
                return 1;
            }

            var dpis = context.SGPersona.ToDictionary(p => p.AppUserId, p => p.DPI);
            foreach (var activity in context.Activities.Include(a => a.Attendees).ThenInclude(aa => aa.AppUser).ToList())
            {
                Console.WriteLine("Activity " + activity.Id);
                foreach (var attendee in activity.Attendees)
                {
                    Console.WriteLine("  " + attendee.AppUser.UserName + ", DPI " + dpis[attendee.AppUserId]);
                }
            }
            return 0;
        }
    }
}

/*
 * Checks the Initial migration on an empty database. Migrating up must create exactly the tables
 * its Down drops, plus the history table, and eight foreign keys. Migrating back to "0" must leave
 * only the history table. Both tests share the database and call Migrate first, so they pass in
 * either order.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Persistence.Migrations;
using Xunit;

namespace Persistence.Tests
{
    public class MigrationTests : IClassFixture<TestDatabase>
    {
        private readonly TestDatabase db;

        public MigrationTests(TestDatabase db)
        {
            this.db = db;
        }

        private static string[] DroppedByDown()
        {
            // Reads the table names from the migration's Down operations without touching the
            // database.
            return new Initial().DownOperations.OfType<DropTableOperation>().Select(o => o.Name).ToArray();
        }

        [Fact]
        public void UpCreatesEveryTableThatDownDrops()
        {
            using var context = db.NewContext();
            context.Database.Migrate();

            Assert.Equal(42, DroppedByDown().Length);
            // Both lists are sorted with Order, so the comparison ignores the order of the tables.
            Assert.Equal(DroppedByDown().Append("__EFMigrationsHistory").Order(), db.Tables().Order());
            // ActivityAttendees has two, and the Identity claim, login, role and token tables six.
            Assert.Equal(8, context.Database
                .SqlQueryRaw<int>("SELECT COUNT(*) AS Value FROM information_schema.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_SCHEMA = DATABASE()")
                .Single());
        }

        [Fact]
        public void MigratingBackToZeroDropsThemAll()
        {
            using var context = db.NewContext();
            context.Database.Migrate();

            // Target "0" reverts every applied migration, while the history table stays.
            context.GetService<IMigrator>().Migrate("0");

            Assert.Equal(new[] { "__EFMigrationsHistory" }, db.Tables());
        }
    }
}

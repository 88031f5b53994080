using System;
using Domain;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Persistence.Tests
{
    public class DataContextTests : IClassFixture<CreatedDatabase>
    {
        private readonly CreatedDatabase db;

        public DataContextTests(CreatedDatabase db)
        {
            this.db = db;
        }

        // Each save goes through a new context, so a duplicate key reaches the database.
        private void Save(params object[] rows)
        {
            using var context = db.NewContext();
            context.AddRange(rows);
            context.SaveChanges();
        }

        [Fact]
        public void J4_PersonaWithTheDpiOfAnotherIsRejected()
        {
            Save(new SGPersona { AppUserId = "u1", DPI = "1234567890101" });

            Assert.Throws<DbUpdateException>(() => Save(new SGPersona { AppUserId = "u2", DPI = "1234567890101" }));
        }
    }
}

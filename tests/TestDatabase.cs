using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Persistence.Tests
{
    // A database of its own for each test class, dropped when the class is done. The server comes
    // from BACKEND_CONNECTION, a connection string without a database.
    public class TestDatabase : IDisposable
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("BACKEND_CONNECTION")
            ?? "Server=localhost;User=backend;Password=backend";

        private readonly string connectionString = Server + ";Database=backend_test_" + Guid.NewGuid().ToString("N");

        public DataContext NewContext()
        {
            return new DataContext(new DbContextOptionsBuilder<DataContext>()
                .UseMySql(connectionString, ServerVersion.AutoDetect(Server)).Options);
        }

        public List<string> Tables()
        {
            using var context = NewContext();
            return context.Database
                .SqlQueryRaw<string>("SELECT TABLE_NAME AS Value FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE()")
                .ToList();
        }

        public void Dispose()
        {
            using var context = NewContext();
            context.Database.EnsureDeleted();
        }
    }

    // The schema of the whole current model, as the tests of the context use it.
    public class CreatedDatabase : TestDatabase
    {
        public CreatedDatabase()
        {
            using var context = NewContext();
            context.Database.EnsureCreated();
        }
    }
}

using System;
using Meltalix.DB;
using Npgsql;
using Xunit;

namespace Meltalix.DB.Tests
{
    /// <summary>
    /// Empties the test database (drops what its user owns), then opens it through DbCore, which
    /// creates the tables from the mappings. Every test of the collection shares the factory.
    /// </summary>
    public class DbFixture : IDisposable
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_test;Username=meltalix;Password=meltalix";

        public DbCore Db { get; } = new DbCore();
        public bool Created { get; }

        public DbFixture()
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            Created = Db.CreateDbFactory(ConnectionString, false, false);
        }

        public void Dispose()
        {
            Db.Close();
        }
    }

    [CollectionDefinition("PostgreSQL")]
    public class PostgresCollection : ICollectionFixture<DbFixture>
    {
    }
}

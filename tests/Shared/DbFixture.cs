// Shared by Common.Scan.Tests, Meltalix.Business.Tests, Meltalix.Kancelaria.Tests and
// Meltalix.Utils.Tests (linked into each): each its own database, named after the assembly.
using Common.Settings;
using Meltalix.Business;
using System;
using Xunit;

namespace Meltalix.Tests.Shared
{
    /// <summary>
    /// Empties the scratch database, writes the program's settings (Setting.json, password
    /// encrypted) into a fresh program-data folder, and opens the database the way the program
    /// does: ContextApp with those settings, then InitDbSession with the first connection item.
    /// The database is MELTALIX_&lt;NAME&gt;_TEST_DB, NAME the assembly's middle word (Scan, Business, ...).
    /// </summary>
    public class DbFixture : IDisposable
    {
        private static readonly string Nazwa = typeof(DbFixture).Assembly.GetName().Name.Split('.')[1].ToLowerInvariant();

        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_" + Nazwa.ToUpperInvariant() + "_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_" + Nazwa + "_test;Username=meltalix;Password=meltalix";

        public ContextApp Context { get; }

        public DbFixture()
        {
            var settings = ProgramDatabase.Prepare(ConnectionString, "meltalix-" + Nazwa + "-tests-");
            settings.Settings.ZeusEnable = true;
            settings.Save();

            Context = new ContextApp(null);
            Context.InitDbSession(ApplicationSettings.GetConnectionItems(Context.Settings.Settings)[0]);
        }

        public void Dispose()
        {
            Context.CloseDb();
        }
    }

    [CollectionDefinition("PostgreSQL")]
    public class PostgresCollection : ICollectionFixture<DbFixture>
    {
    }
}

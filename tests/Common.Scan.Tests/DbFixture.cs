using Common.Functions;
using Common.Settings;
using Meltalix.Business;
using Meltalix.DB;
using Npgsql;
using System;
using System.IO;
using Xunit;

namespace Common.Scan.Tests
{
    /// <summary>
    /// Empties the scratch database, writes the program's settings (Setting.json, password
    /// encrypted) into a fresh program-data folder, and opens the database the way the program
    /// does: ContextApp with those settings, then InitDbSession with the first connection item.
    /// </summary>
    public class DbFixture : IDisposable
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_SCAN_TEST_DB")
            ?? "Host=127.0.0.1;Port=54403;Database=meltalix_scan_test;Username=meltalix;Password=meltalix";

        public ContextApp Context { get; }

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

            var csb = new NpgsqlConnectionStringBuilder(ConnectionString);
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), "meltalix-scan-tests-" + Guid.NewGuid().ToString("N"));
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            settings.Settings.Server = csb.Host + ":" + csb.Port;
            settings.Settings.Database = csb.Database;
            settings.Settings.UserID = csb.Username;
            settings.Settings.Password = csb.Password.Encrypt();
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

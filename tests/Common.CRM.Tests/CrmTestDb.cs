using Common.Functions;
using Common.Settings;
using Meltalix.Business;
using Npgsql;
using System;
using System.IO;

// all tests share one scratch database
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Common.CRM.Tests
{
    /// <summary>
    /// A fresh product database for one test: the tables are dropped and created again by the
    /// context's own session start.
    /// </summary>
    static class CrmTestDb
    {
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_CRM_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_crm_test;Username=meltalix;Password=meltalix";

        public static ContextApp NewContext()
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn).ExecuteNonQuery();
            }
            var csb = new NpgsqlConnectionStringBuilder(ConnectionString);
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), "meltalix-crm-tests-" + Guid.NewGuid().ToString("N"));
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            settings.Settings.Server = csb.Host + ":" + csb.Port;
            settings.Settings.Database = csb.Database;
            settings.Settings.UserID = csb.Username;
            settings.Settings.Password = csb.Password.Encrypt();
            settings.Save();
            var context = new ContextApp(null);
            context.InitDbSession(ApplicationSettings.GetConnectionItems(context.Settings.Settings)[0]);
            return context;
        }
    }
}

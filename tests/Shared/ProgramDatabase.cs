// Shared by the test projects that open the program's database (linked into each).
using Common.Functions;
using Common.Settings;
using Meltalix.Business;
using Npgsql;
using System;
using System.IO;

namespace Meltalix.Tests.Shared
{
    /// <summary>
    /// A test project's scratch product database: emptied, and named in the program's settings
    /// (Setting.json, password encrypted) written into a fresh program-data folder.
    /// </summary>
    public static class ProgramDatabase
    {
        /// <summary>Empties the database and writes the settings; folder is the program-data folder's name prefix.</summary>
        public static ApplicationSettings Prepare(string connectionString, string folder)
        {
            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }

            var csb = new NpgsqlConnectionStringBuilder(connectionString);
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), folder + Guid.NewGuid().ToString("N"));
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            settings.Settings.Server = csb.Host + ":" + csb.Port;
            settings.Settings.Database = csb.Database;
            settings.Settings.UserID = csb.Username;
            settings.Settings.Password = csb.Password.Encrypt();
            settings.Save();
            return settings;
        }

        public static string QueryScalar(string connectionString, string sql)
        {
            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                {
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }
    }
}

/*
 * Runs full backups and restores of a SQL Server database over a connection to the master catalog,
 * set up once in the constructor. Each operation opens its own connection and sends a single
 * batch. The database name is bracket-quoted into the text and the file path is passed as a
 * parameter; the connection is disposed afterwards. GetDataSources lists visible servers through
 * SqlLocator and returns an empty list instead of null.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Meltalix.DB
{
    public class MsSqlConnectionHelper
    {
        private readonly SqlConnectionStringBuilder connectionStringBuilder = null;

        public MsSqlConnectionHelper(string server, string user, string pass, bool sql_login)
        {
            // When sql_login is true the connection uses integrated security and user and pass are
            // ignored; only when it is false are they set as SQL credentials. Connecting to master
            // keeps the target database itself free of this connection.
            connectionStringBuilder = new SqlConnectionStringBuilder()
            {
                DataSource = server,
                InitialCatalog = "master",
                IntegratedSecurity = sql_login
            };
            if (!sql_login)
            {
                connectionStringBuilder.UserID = user;
                connectionStringBuilder.Password = pass;
            }
        }

        public static System.Collections.Generic.List<string> GetDataSources()
        {
            var servers = SqlLocator.GetServers();
            if (servers != null)
                return servers.ToList();
            return new System.Collections.Generic.List<string>();
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps a name in brackets for use as an identifier and doubles each closing bracket,
            // e.g. a]b becomes [a]]b]; null becomes [].
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        public void BackupDatabase(string databaseName, string backupPath)
        {
            using (var connection = new SqlConnection(connectionStringBuilder.ConnectionString))
            {
                connection.Open();

                // The database name is quoted into the text while the path and backup name go in
                // as parameters. INIT overwrites any backup sets already in the file.
                string command = $"BACKUP DATABASE {QuoteIdentifier(databaseName)} TO DISK = @backupPath WITH NOFORMAT, INIT, NAME = @backupName, SKIP, NOREWIND, NOUNLOAD,  STATS = 10";
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = command;
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@backupPath", backupPath ?? string.Empty);
                    cmd.Parameters.AddWithValue("@backupName", databaseName + "-Full Database Backup");
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void RestoreDatabase(string databaseName, string backupPath)
        {
            using (var connection = new SqlConnection(connectionStringBuilder.ConnectionString))
            {
                connection.Open();
                // Single-user mode with immediate rollback disconnects other sessions so REPLACE
                // can overwrite the database; multi-user access is reopened after the restore.
                string command = $@"USE [master];
                                ALTER DATABASE {QuoteIdentifier(databaseName)} SET SINGLE_USER WITH ROLLBACK IMMEDIATE;
                                RESTORE DATABASE {QuoteIdentifier(databaseName)} FROM DISK = @backupPath WITH FILE = 1, NOUNLOAD, REPLACE, STATS = 5;
                                ALTER DATABASE {QuoteIdentifier(databaseName)} SET MULTI_USER;";
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = command;
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@backupPath", backupPath ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}

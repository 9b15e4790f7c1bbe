/*
 * Tries to open a SQL Server connection from a server, credentials and auth mode, and reports
 * success while keeping the last error message.
 */
using System;
using System.Data.SqlClient;

namespace Meltalix.DB
{
    public class SqlConnectionTester
    {
        public SqlConnection Connection { get; private set; }

        public string Error { get; private set; } = string.Empty;

        public bool TestConnection(string server, string user, string pass, bool win_auth, bool close)
        {
            var builder = new SqlConnectionStringBuilder()
            {
                DataSource = server,
                UserID = user,
                Password = pass,
                IntegratedSecurity = win_auth
            };
            Connection = new SqlConnection(builder.ConnectionString);

            try
            {
                Connection.Open();
                // With close set, the connection is closed and Connection is cleared in finally;
                // otherwise the open connection stays in Connection for the caller.
                if (close) Connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Error is written only on failure, so a later success leaves the previous message
                // in place.
                Error = ex.Message;
                return false;
            }
            finally
            {
                if (close) Connection = null;
            }
        }
    }
}

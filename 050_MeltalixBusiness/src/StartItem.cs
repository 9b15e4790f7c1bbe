/*
 * Builds a database connection string from five values copied either from the program settings or
 * from a chosen connection item. The password is kept in encrypted form and is decrypted only
 * while the string is put together.
 */
using Common.Functions;
using Common.Settings;

namespace Meltalix.Business
{
    /// <summary>
    /// Parametry połączenia z bazą programu: z ustawień programu albo z wybranego połączenia.
    /// Hasło jest przechowywane zaszyfrowane i odszyfrowywane dopiero tutaj.
    /// </summary>
    public class StartItem
    {
        public string Server { get; private set; }
        public string Database { get; private set; }
        public string UserID { get; private set; }
        public string Password { get; private set; }
        public bool WinAuth { get; private set; }

        public StartItem(ApplicationSettings settings)
        {
            Server = settings.Settings.Server;
            Database = settings.Settings.Database;
            UserID = settings.Settings.UserID;
            Password = settings.Settings.Password;
            WinAuth = settings.Settings.WinAuth;
        }

        /// <summary>
        /// Copies the same five values as the settings constructor, so equal data from either
        /// source gives the same connection string.
        /// </summary>
        public StartItem(ConnectionItem ci)
        {
            Server = ci.Server;
            Database = ci.Database;
            UserID = ci.UserID;
            Password = ci.Password;
            WinAuth = ci.WinAuth;
        }

        /// <summary>
        /// With WinAuth set, the user and password are left out and never decrypted; for example,
        /// Server "srv" and Database "db" give "Server=srv;Database=db;Integrated Security=True".
        /// </summary>
        public string GetConnString()
        {
            if (WinAuth)
            {
                return string.Format("Server={0};Database={1};Integrated Security=True", Server, Database);
            }

            // Decrypt produces the plain password only for the returned string, so the Password
            // property keeps the encrypted value.
            return string.Format("Server={0};Database={1};User ID={2};Password={3}", Server, Database, UserID, Converters.Decrypt(Password));
        }
    }
}

/*
 * Holds connection settings for SQL Server or an MS Access file and turns them into a connection
 * string for the database type fixed at construction. The password is kept only in encrypted form
 * in pwd and is decrypted on each read of Password. GetConnJson and LoadJsonObject round-trip the
 * public settings through encrypted JSON, and the database type is not part of that JSON.
 */
using System.Data.SqlClient;
using Common.Enums;
using Common.Functions;
using Newtonsoft.Json;

namespace Meltalix.Data.Items
{


    public class SqlConnectionVars
    {
        /// <summary>
        /// Set by the constructor; it selects the branch taken in GetConnString.
        /// </summary>
        private readonly DbType dbType;

        private string pwd = string.Empty;
        public string Server { get; set; } = string.Empty;

        public bool WinAuth { get; set; }

        public string User { get; set; } = string.Empty;

        /// <summary>
        /// The setter stores value.Encrypt() and the getter returns pwd.Decrypt(), so callers read
        /// the decrypted form while the field holds the encrypted one.
        /// </summary>
        public string Password
        {
            get { return pwd.Decrypt(); }
            set { pwd = value.Encrypt(); }
        }

        public string DbName { get; set; } = string.Empty;

        /// <param name="dbType">typ bazy danych</param>
        public SqlConnectionVars(DbType dbType)
        {
            this.dbType = dbType;
        }


        public string GetConnJson()
        {
            // Serializes the public properties, so Password appears decrypted inside the JSON; the
            // whole JSON text is then encrypted.
            string json = JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
            return json.Encrypt();
        }



        public void LoadJsonObject(string json)
        {
            // Reverses GetConnJson: it decrypts, deserializes into a temporary object and copies
            // that object's fields, while this object's dbType stays unchanged.
            SqlConnectionVars temp = JsonConvert.DeserializeObject<SqlConnectionVars>(json.Decrypt());
            Server = temp.Server;
            WinAuth = temp.WinAuth;
            User = temp.User;
            // The setter encrypts the password again, so pwd ends up in encrypted form.
            Password = temp.Password;
            DbName = temp.DbName;
        }



        /// <summary>
        /// Pobiera connection string na podstawie podanych zmiennych
        /// </summary>
        /// <returns></returns>
        public string GetConnString()
        {
            switch (dbType)
            {
                case DbType.SqlServer:
                    SqlConnectionStringBuilder sp = new SqlConnectionStringBuilder();
                    sp.DataSource = this.Server;
                    // With Windows authentication, User and Password are not used.
                    if (this.WinAuth)
                    {
                        sp.IntegratedSecurity = true;
                    }
                    else
                    {
                        sp.UserID = User;
                        sp.Password = Password;
                    }

                    // An empty DbName leaves the initial catalog unset, so the login's default
                    // database is used.
                    if (!string.IsNullOrEmpty(this.DbName))
                        sp.InitialCatalog = DbName;

                    return sp.ConnectionString;
                
                case DbType.MsAccess:
                    // Uses Server as the Access file path and puts the password in the Jet
                    // database password setting.
                    return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.Server + ";Jet OLEDB:Database Password = " + Password + ";";
                
                default:
                    // Any other database type yields an empty string rather than an exception.
                    return string.Empty;
            }
        }
    }
}

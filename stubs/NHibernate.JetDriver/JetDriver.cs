// Stand-in for NHibernate.JetDriver (not served): the Jet dialect, driver and connection of an
// Access database, handed on to PostgreSQL. The Access file named by "Data Source" holds, on this
// machine, the Npgsql connection string of the PostgreSQL database that replaces it.
using System;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Driver;

namespace NHibernate.JetDriver
{
    /// <summary>
    /// Jet dialect: PostgreSQL's, with the Jet driver and connection.
    /// </summary>
    public class JetDialect : PostgreSQL83Dialect
    {
        public JetDialect()
        {
            DefaultProperties[Cfg.Environment.ConnectionDriver] = typeof(JetDriver).AssemblyQualifiedName;
            DefaultProperties[Cfg.Environment.ConnectionProvider] = typeof(JetConnectionProvider).AssemblyQualifiedName;
        }
    }

    /// <summary>
    /// Jet driver: Npgsql, with Jet's [name] quoting of hand-written SQL turned into plain names.
    /// </summary>
    public class JetDriver : NpgsqlDriver
    {
        private static readonly Regex Brackets = new Regex(@"\[(\w+)\]", RegexOptions.Compiled);

        public override void AdjustCommand(DbCommand command)
        {
            base.AdjustCommand(command);
            command.CommandText = Brackets.Replace(command.CommandText, "$1");
        }
    }

    /// <summary>
    /// Opens the PostgreSQL database that stands for the Access file of a Jet connection string.
    /// </summary>
    public class JetConnectionProvider : DriverConnectionProvider
    {
        public override DbConnection GetConnection(string connectionString)
        {
            return base.GetConnection(ToReplacement(connectionString));
        }

        public static string ToReplacement(string jetConnectionString)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = jetConnectionString };
            if (!b.ContainsKey("Data Source"))
                return jetConnectionString;

            var file = Convert.ToString(b["Data Source"]);
            if (!File.Exists(file))
                throw new FileNotFoundException("Brak pliku bazy danych " + file, file);

            return File.ReadAllText(file).Trim();
        }
    }
}

// Stand-in for ADODB.Connection: a connection to one of the SQL databases that the Optima stand-in
// keeps (one DataSet per database name, shared by every connection to it, read from its file on
// first use: PlikBazy). Execute runs INSERT statements (the way the databases are filled; each is
// committed to the file at once) and SELECTs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace ADODB
{
    public class Connection
    {
        private static readonly Dictionary<string, DataSet> bazy = new Dictionary<string, DataSet>(StringComparer.OrdinalIgnoreCase);

        public string ConnectionString { get; set; } = string.Empty;

        public string DefaultDatabase { get; set; } = string.Empty;

        public int State { get; private set; }

        public Connection() { }

        public Connection(string database)
        {
            DefaultDatabase = database;
            State = 1;
        }

        public void Open(string connectionString = null, string userId = null, string password = null, int options = -1)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                ConnectionString = connectionString;
                Match m = Regex.Match(connectionString, @"(Initial Catalog|Database)\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
                if (m.Success)
                    DefaultDatabase = m.Groups[2].Value.Trim();
            }
            State = 1;
        }

        /// <summary>The database of that name (created empty on first use).</summary>
        public static DataSet Baza(string name)
        {
            lock (bazy)
            {
                if (!bazy.TryGetValue(name ?? string.Empty, out DataSet ds))
                {
                    ds = new DataSet(name ?? string.Empty) { CaseSensitive = false };
                    PlikBazy.Wczytaj(ds);
                    bazy[name ?? string.Empty] = ds;
                }
                return ds;
            }
        }

        /// <summary>
        /// Drops every database (a fresh host): their files are kept from now on in a new empty
        /// folder in the temp folder (OPTIMA_DATA_DIR of this process and the programs it starts);
        /// the folder of the previous fresh host goes.
        /// </summary>
        public static void UsunWszystkieBazy()
        {
            lock (bazy)
            {
                bazy.Clear();
                if (swiezyKatalog != null && System.IO.Directory.Exists(swiezyKatalog))
                    System.IO.Directory.Delete(swiezyKatalog, true);
                swiezyKatalog = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Optima-" + Guid.NewGuid().ToString("N"));
                Environment.SetEnvironmentVariable("OPTIMA_DATA_DIR", swiezyKatalog);
            }
        }

        private static string swiezyKatalog;

        /// <summary>Writes every database changed since it was read or last written (a commit).</summary>
        public static void ZapiszZmiany()
        {
            lock (bazy)
                foreach (DataSet ds in bazy.Values.Where(x => x.HasChanges()))
                    PlikBazy.Zapisz(ds);
        }

        /// <summary>The table (schema.name, brackets and database prefix allowed) of this connection's database.</summary>
        public DataTable Tabela(string name)
        {
            SqlEngine.SplitName(name, out string db, out string table);
            DataSet ds = Baza(string.IsNullOrEmpty(db) ? DefaultDatabase : db);
            DataTable t = ds.Tables.Cast<DataTable>().FirstOrDefault(x => string.Equals(x.TableName, table, StringComparison.OrdinalIgnoreCase));
            if (t == null)
            {
                t = new DataTable(table) { CaseSensitive = false };
                ds.Tables.Add(t);
            }
            return t;
        }

        /// <summary>A recordset over one row of a table (new rows not yet added included).</summary>
        public static Recordset Wiersz(DataTable table, DataRow row)
        {
            var rs = new Recordset();
            rs.Load(table, row);
            return rs;
        }

        public Recordset Execute(string commandText)
        {
            var rs = new Recordset();
            if (Regex.IsMatch(commandText, @"^\s*insert\s", RegexOptions.IgnoreCase))
            {
                rs.Load(SqlEngine.Insert(this, commandText));
                ZapiszZmiany();
                return rs;
            }
            rs.Open(commandText, this);
            return rs;
        }
    }
}

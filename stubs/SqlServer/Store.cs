// Stand-in for SQL Server (see Program.cs): its databases. Each is a company store of the other
// stand-ins, read afresh for every statement so rows saved through them are what SQL reads:
// - InsERT GT (stubs/InsertGT): <gt folder>/<database>.json, one array of rows per table;
//   other schemas than dbo are kept as "<schema>.<table>" (sys.extended_properties holds the
//   database's extended properties, name and value);
// - InsERT nexo (stubs/InsERT.Sfera): <sfera folder>/<database>.json; its operators are the
//   table ModelDanychContainer.Uzytkownicy; other tables are kept as "<schema>.<table>" arrays
//   beside Sfera's own data (InsERT_Launcher's InsLauncher.ProductMetadata).
// master and msdb are the catalog: sysdatabases/sys.databases list the stores, msdb's
// restorehistory is empty (nothing is restored here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SqlServer
{
    internal class Table
    {
        public string Name;
        public List<string> Columns = new List<string>();
        public List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();

        public bool Has(string col) => Columns.Any(c => string.Equals(c, col, StringComparison.OrdinalIgnoreCase));
    }

    internal class StoreDb
    {
        public string Name;
        public string Path;
        public bool Sfera;
    }

    internal class Server
    {
        public string Name = "127.0.0.1";
        public string GtDir;
        public string SferaDir;
        public Dictionary<string, string> Logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public static readonly object FileLock = new object();

        public bool CheckLogin(string user, string pass)
        {
            return Logins.TryGetValue(user ?? "", out var p) && p == pass;
        }

        public List<StoreDb> Databases()
        {
            // Only master and msdb come before the store files; SQL Server always also has tempdb
            // and model.
            var res = new List<StoreDb> { new StoreDb { Name = "master" }, new StoreDb { Name = "msdb" } };
            foreach (var dir in new[] { GtDir, SferaDir })
                if (dir != null && Directory.Exists(dir))
                    foreach (var f in Directory.GetFiles(dir, "*.json").OrderBy(f => f))
                        res.Add(new StoreDb { Name = System.IO.Path.GetFileNameWithoutExtension(f), Path = f, Sfera = dir == SferaDir });
            return res;
        }

        public StoreDb Find(string name)
        {
            return Databases().FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
        }

        public Table Catalog(string db, string schema, string name)
        {
            var t = new Table { Name = name };
            if (string.Equals(name, "sysdatabases", StringComparison.OrdinalIgnoreCase) && string.Equals(db, "master", StringComparison.OrdinalIgnoreCase)
                || string.Equals(schema, "sys", StringComparison.OrdinalIgnoreCase) && string.Equals(name, "databases", StringComparison.OrdinalIgnoreCase))
            {
                t.Columns.AddRange(new[] { "name", "dbid", "database_id", "state", "state_desc", "create_date" });
                int id = 1;
                foreach (var d in Databases())
                {
                    // master and msdb get a null create_date, unlike SQL Server, which records one
                    // for every database.
                    var created = d.Path != null ? (object)File.GetCreationTime(d.Path) : null;
                    // The ids follow list order, master 1 and msdb 2, so they shift when a store
                    // file is added, and every database reports state 0, ONLINE; SQL Server keeps
                    // ids fixed and gives msdb id 4.
                    t.Rows.Add(Row(t, d.Name, id, id, 0, "ONLINE", created));
                    id++;
                }
                return t;
            }
            if (string.Equals(db, "msdb", StringComparison.OrdinalIgnoreCase) && string.Equals(name, "restorehistory", StringComparison.OrdinalIgnoreCase))
            {
                // Three columns and never any rows, whereas msdb's restorehistory in SQL Server
                // has more columns and a row for each restore.
                t.Columns.AddRange(new[] { "restore_history_id", "restore_date", "destination_database_name" });
                return t;
            }
            return null;
        }

        private static Dictionary<string, object> Row(Table t, params object[] v)
        {
            var r = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < v.Length; i++) r[t.Columns[i]] = v[i];
            return r;
        }

        public JObject Load(StoreDb d)
        {
            lock (FileLock)
                return d.Path != null && File.Exists(d.Path) ? JObject.Parse(File.ReadAllText(d.Path)) : new JObject();
        }

        public void Save(StoreDb d, JObject data)
        {
            lock (FileLock)
                File.WriteAllText(d.Path, data.ToString(Formatting.Indented));
        }

        /// <summary>A table of a store; null when the store has none of that name.</summary>
        public static Table TableOf(StoreDb d, JObject data, string schema, string name)
        {
            string key = string.IsNullOrEmpty(schema) || string.Equals(schema, "dbo", StringComparison.OrdinalIgnoreCase) ? name : schema + "." + name;
            JArray arr = null;
            if (d.Sfera && string.Equals(key, "ModelDanychContainer.Uzytkownicy", StringComparison.OrdinalIgnoreCase))
                arr = data["Operatorzy"] as JArray;
            else
                arr = data.Properties().FirstOrDefault(p => string.Equals(p.Name, key, StringComparison.OrdinalIgnoreCase))?.Value as JArray;
            if (arr == null) return null;
            var t = new Table { Name = key };
            foreach (var o in arr.OfType<JObject>())
            {
                var r = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var p in o.Properties())
                {
                    if (p.Name.StartsWith("$", StringComparison.Ordinal)) continue;
                    if (!t.Has(p.Name)) t.Columns.Add(p.Name);
                    r[p.Name] = Plain(p.Value);
                }
                t.Rows.Add(r);
            }
            return t;
        }

        public static object Plain(JToken v)
        {
            if (!(v is JValue j)) return v?.Type == JTokenType.Object ? null : v?.ToString();
            switch (j.Type)
            {
                case JTokenType.Integer:
                    long l = Convert.ToInt64(j.Value);
                    return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
                case JTokenType.Float: return Convert.ToDecimal(j.Value);
                case JTokenType.Boolean: return (bool)j.Value;
                case JTokenType.Date: return j.Value is DateTimeOffset o ? o.DateTime : (DateTime)j.Value;
                case JTokenType.Guid: return (Guid)j.Value;
                case JTokenType.Null: case JTokenType.Undefined: return null;
                default:
                    var s = j.Value?.ToString();
                    return Guid.TryParseExact(s, "D", out var g) ? (object)g : s;
            }
        }
    }
}

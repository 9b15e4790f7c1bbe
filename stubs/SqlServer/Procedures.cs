// Stand-in for SQL Server (see Program.cs): the procedures called over RPC: sp_executesql (the
// client's parameterised commands) and InsERT GT's spIdentyfikator, which draws the next free keys
// of a table of the company store (above the table's highest key and any key drawn before, kept in
// the store's "$spIdentyfikator" object) and returns the first in its output parameter @wynik.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace SqlServer
{
    internal partial class Session
    {
        public void ExecuteRpc(string proc, List<RpcParam> list, TokenWriter w)
        {
            // Only the last dot-separated part names the procedure, so a database or schema
            // qualifier is dropped, whereas SQL Server runs a procedure qualified with another
            // database in that database.
            string name = proc.Split('.').Last().Trim('[', ']');
            var named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in list.Where(p => !string.IsNullOrEmpty(p.Name)))
                named[p.Name] = p.Value;
            var outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            switch (name.ToLowerInvariant())
            {
                case "sp_executesql":
                    {
                        var sql = Text(list[0].Value) ?? "";
                        var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        // The second parameter, the declaration list, is skipped and never read,
                        // so any parameter is accepted; SQL Server takes the variables from that
                        // list and rejects parameters it does not declare.
                        foreach (var p in list.Skip(2))
                            vars[p.Name] = p.Value;
                        ExecuteBatch(sql, vars, w, 0xFF);
                        foreach (var p in list.Skip(2).Where(p => p.Output))
                            outputs[p.Name] = vars[p.Name];
                        break;
                    }
                case "spidentyfikator":
                    outputs["@wynik"] = Identyfikator(Text(Param(named, "@nazwa", name)), System.Convert.ToInt32(Param(named, "@liczba", name)));
                    break;
                default:
                    throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
            }
            w.Byte(0x79); w.Int(0);
            for (int i = 0; i < list.Count; i++)
                if (list[i].Output && outputs.TryGetValue(list[i].Name, out var v))
                    w.ReturnValue(i, list[i].Name, v);
        }

        private static object Param(Dictionary<string, object> named, string p, string proc)
        {
            if (!named.TryGetValue(p, out var v))
                throw new SqlError(201, "Procedure or function '" + proc + "' expects parameter '" + p + "', which was not supplied.");
            return v;
        }

        private int Identyfikator(string table, int count)
        {
            var d = server.Find(Database ?? "master");
            if (d.Path == null)
                throw new SqlError(2812, "Could not find stored procedure 'spIdentyfikator'.");
            lock (Server.FileLock)
            {
                var data = server.Load(d);
                var t = Server.TableOf(d, data, null, table);
                int max = 0;
                var key = t?.Columns.FirstOrDefault(c => c.EndsWith("_Id", StringComparison.OrdinalIgnoreCase));
                if (key != null)
                    foreach (var r in t.Rows)
                        if (r[key] is int k && k > max) max = k;
                var drawn = data["$spIdentyfikator"] as JObject ?? new JObject();
                int last = drawn.Value<int?>(table) ?? 0;
                int first = Math.Max(max, last) + 1;
                drawn[table] = first + count - 1;
                data["$spIdentyfikator"] = drawn;
                server.Save(d, data);
                return first;
            }
        }
    }
}

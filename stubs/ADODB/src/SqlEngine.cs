// Stand-in for ADODB: the SQL the callers send, run over the in-memory tables (DataTable).
// SELECT [TOP n] columns|*|count(*) FROM table [alias] [INNER|LEFT [OUTER] JOIN table [alias] ON a = b [AND ...]]
// [WHERE filter] [ORDER BY ...]; INSERT INTO table (columns) VALUES (values). The WHERE filter is
// handed to DataTable.Select, whose syntax (=, <>, AND, OR, LIKE, IN, quoted strings) it shares,
// with != read as <>, REPLACE(column, 'a', 'b') and convert(datetime, 'yyyy-MM-dd', n) done first; what that
// syntax lacks otherwise fails, as a query the server refuses would.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ADODB
{
    internal static class SqlEngine
    {
        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>[db].[schema].[table] or schema.table: the database (may be empty) and the table as schema.table.</summary>
        public static void SplitName(string name, out string db, out string table)
        {
            string[] parts = name.Trim().Replace("[", "").Replace("]", "").Split('.');
            db = parts.Length >= 3 ? parts[parts.Length - 3] : string.Empty;
            // A name without a schema gets the CDN schema, whereas SQL Server resolves it through
            // the user's default schema.
            table = parts.Length >= 2 ? parts[parts.Length - 2] + "." + parts[parts.Length - 1] : "CDN." + parts[0];
        }

        public static DataTable Insert(Connection cn, string sql)
        {
            Match m = Regex.Match(sql.Trim().TrimEnd(';'), @"^insert\s+into\s+(?<t>\S+)\s*\((?<c>[^)]*)\)\s*values\s*\((?<v>.*)\)$", Opt);
            if (!m.Success)
                throw new InvalidOperationException("Niepoprawne polecenie: " + sql);
            DataTable t = cn.Tabela(m.Groups["t"].Value);
            string[] cols = m.Groups["c"].Value.Split(',').Select(x => x.Trim().Trim('[', ']')).ToArray();
            List<object> vals = SplitValues(m.Groups["v"].Value);
            if (cols.Length != vals.Count)
                throw new InvalidOperationException("Liczba kolumn i wartości się nie zgadza: " + sql);
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < cols.Length; i++)
                values[cols[i]] = vals[i];
            AddRow(t, values);
            var result = new DataTable();
            return result;
        }

        /// <summary>Adds a row, creating the columns it brings (typed by their first value).</summary>
        public static DataRow AddRow(DataTable t, IDictionary<string, object> values)
        {
            // Columns the table lacks are created, typed by the value given, where SQL Server
            // rejects an INSERT that names an unknown column.
            foreach (var kv in values)
                if (!t.Columns.Contains(kv.Key))
                    t.Columns.Add(kv.Key, kv.Value == null || kv.Value == DBNull.Value ? typeof(string) : kv.Value.GetType());
            DataRow row = t.NewRow();
            foreach (var kv in values)
                row[kv.Key] = kv.Value ?? DBNull.Value;
            t.Rows.Add(row);
            return row;
        }

        private static List<object> SplitValues(string s)
        {
            var list = new List<object>();
            int i = 0;
            while (i < s.Length)
            {
                while (i < s.Length && (char.IsWhiteSpace(s[i]) || s[i] == ',')) i++;
                if (i >= s.Length) break;
                if (s[i] == '\'' || (s[i] == 'N' && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    if (s[i] == 'N') i++;
                    i++;
                    var sb = new System.Text.StringBuilder();
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                        if (s[i] == '\'') { i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(sb.ToString());
                }
                else
                {
                    int st = i;
                    while (i < s.Length && s[i] != ',') i++;
                    string tok = s.Substring(st, i - st).Trim();
                    // An unquoted value that is neither null nor a number, such as a function
                    // call, makes decimal.Parse throw, where SQL Server would evaluate it.
                    if (tok.Equals("null", StringComparison.OrdinalIgnoreCase)) list.Add(DBNull.Value);
                    else if (int.TryParse(tok, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) list.Add(n);
                    else list.Add(decimal.Parse(tok, CultureInfo.InvariantCulture));
                }
            }
            return list;
        }

        private static string StripAliases(string expr)
        {
            // t1.Col -> Col (outside quoted strings)
            var parts = Regex.Split(expr, "('(?:[^']|'')*')");
            for (int i = 0; i < parts.Length; i += 2)
                parts[i] = Regex.Replace(parts[i], @"\b[A-Za-z_]\w*\.(?=[A-Za-z_\[])", "");
            return string.Concat(parts);
        }

        /// <summary>
        /// CONVERT(datetime, 'dd-MM-yyyy') (a server with the Polish date format) becomes the date
        /// 'yyyy-MM-dd', and x BETWEEN a AND b becomes (x >= a AND x <= b), which the row filter runs.
        /// </summary>
        private static string Daty(string where)
        {
            where = Regex.Replace(where, @"convert\s*\(\s*datetime\s*,\s*'(\d{2})-(\d{2})-(\d{4})'\s*\)", "'$3-$2-$1'", RegexOptions.IgnoreCase);
            // CONVERT(datetime, 'yyyy-MM-dd', style) as a BETWEEN bound too (the date literal SqlFunctions makes of it).
            where = Regex.Replace(where, @"convert\s*\(\s*datetime\s*,\s*'([^']*)'\s*,\s*\d+\s*\)", "#$1#", RegexOptions.IgnoreCase);
            return Regex.Replace(where, @"([\w\[\]\.]+)\s+between\s+('[^']*'|#[^#]*#)\s+and\s+('[^']*'|#[^#]*#)", "($1 >= $2 and $1 <= $3)", RegexOptions.IgnoreCase);
        }

        public static DataTable Select(Connection cn, string sql)
        {
            Match m = Regex.Match(sql.Trim().TrimEnd(';').Trim(),
                @"^select\s+(top\s+(?<top>\d+)\s+)?(?<cols>.+?)\s+from\s+(?<from>.+?)(\s+where\s+(?<where>.+?))?(\s+order\s+by\s+(?<order>.+?))?$", Opt);
            if (!m.Success)
                throw new InvalidOperationException("Niepoprawne zapytanie: " + sql);
            DataTable source = From(cn, m.Groups["from"].Value);
            string where = m.Groups["where"].Success ? Daty(StripAliases(m.Groups["where"].Value)) : string.Empty;
            // != (outside quoted strings: an even number of quotes follows) is the row filter's <>
            where = Regex.Replace(where, @"!=(?=(?:[^']*'[^']*')*[^']*$)", "<>");
            string order = m.Groups["order"].Success ? StripAliases(m.Groups["order"].Value) : string.Empty;
            where = SqlFunctions(source, where);
            DataRow[] rows = source.Select(where, order);
            if (m.Groups["top"].Success)
                rows = rows.Take(int.Parse(m.Groups["top"].Value)).ToArray();
            return Project(source, rows, m.Groups["cols"].Value);
        }

        /// <summary>
        /// convert(datetime, 'yyyy-MM-dd', n) becomes a date literal; REPLACE(column, 'a', 'b') a
        /// column of the (copied) source holding the replaced text.
        /// </summary>
        private static string SqlFunctions(DataTable source, string where)
        {
            where = Regex.Replace(where, @"convert\s*\(\s*datetime\s*,\s*'([^']*)'\s*,\s*\d+\s*\)", "#$1#", RegexOptions.IgnoreCase);
            return Regex.Replace(where, @"replace\s*\(\s*\[?(\w+)\]?\s*,\s*'((?:[^']|'')*)'\s*,\s*'((?:[^']|'')*)'\s*\)", m =>
            {
                // string.Replace is case-sensitive, whereas SQL Server's REPLACE follows the
                // collation and ignores case under a case-insensitive one.
                string col = m.Groups[1].Value, a = m.Groups[2].Value.Replace("''", "'"), b = m.Groups[3].Value.Replace("''", "'");
                string name = "__replace" + source.Columns.Count;
                source.Columns.Add(name, typeof(string));
                foreach (DataRow r in source.Rows)
                    r[name] = source.Columns.Contains(col) && !r.IsNull(col) ? Convert.ToString(r[col], CultureInfo.InvariantCulture).Replace(a, b) : (object)DBNull.Value;
                return name;
            }, RegexOptions.IgnoreCase);
        }

        private static DataTable From(Connection cn, string from)
        {
            string[] pieces = Regex.Split(from.Trim(), @"\s*\b(?:inner\s+join|left\s+outer\s+join|left\s+join|join)\b\s*", RegexOptions.IgnoreCase);
            DataTable result = TableOf(cn, pieces[0], out _).Copy();
            bool[] left = Regex.Matches(from, @"\b(inner\s+join|left\s+outer\s+join|left\s+join|join)\b", RegexOptions.IgnoreCase)
                .Cast<Match>().Select(x => x.Value.ToLower().StartsWith("left")).ToArray();
            for (int j = 1; j < pieces.Length; j++)
            {
                Match on = Regex.Match(pieces[j], @"^(?<t>.+?)\s+on\s+(?<c>.+)$", Opt);
                DataTable right = TableOf(cn, on.Groups["t"].Value, out _);
                var pairs = Regex.Split(StripAliases(on.Groups["c"].Value), @"\s+and\s+", RegexOptions.IgnoreCase)
                    .Select(p => p.Split('=').Select(x => x.Trim().Trim('[', ']')).ToArray()).ToList();
                result = Join(result, right, pairs, left[j - 1]);
            }
            return result;
        }

        private static DataTable TableOf(Connection cn, string spec, out string alias)
        {
            string[] w = spec.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            alias = w.Length > 1 ? w[w.Length - 1] : null;
            return cn.Tabela(w[0]);
        }

        private static DataTable Join(DataTable a, DataTable b, List<string[]> pairs, bool leftJoin)
        {
            var result = a.Clone();
            // Right-table columns whose names the left table already has are not added, so only
            // the left value is kept, where SQL Server returns both.
            foreach (DataColumn c in b.Columns)
                if (!result.Columns.Contains(c.ColumnName))
                    result.Columns.Add(c.ColumnName, c.DataType);
            foreach (DataRow ra in a.Rows)
            {
                bool any = false;
                foreach (DataRow rb in b.Rows)
                {
                    bool ok = pairs.All(p =>
                    {
                        object va = Value(ra, rb, p[0]);
                        object vb = Value(ra, rb, p[1]);
                        // Keys are compared as invariant text ignoring case, so 1 and '01' differ
                        // while 1 and '1' match; SQL Server converts '01' to 1 and finds them
                        // equal.
                        return va != null && vb != null && string.Equals(Convert.ToString(va, CultureInfo.InvariantCulture), Convert.ToString(vb, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
                    });
                    if (!ok) continue;
                    any = true;
                    result.Rows.Add(Merge(result, ra, rb));
                }
                if (!any && leftJoin)
                    result.Rows.Add(Merge(result, ra, null));
            }
            return result;
        }

        private static object Value(DataRow ra, DataRow rb, string col)
        {
            if (ra.Table.Columns.Contains(col)) return ra.IsNull(col) ? null : ra[col];
            if (rb != null && rb.Table.Columns.Contains(col)) return rb.IsNull(col) ? null : rb[col];
            if (int.TryParse(col, out int n)) return n;
            // A name that is no column of either row is taken as a literal, where SQL Server
            // reports an invalid column.
            return col.Trim('\'');
        }

        private static DataRow Merge(DataTable result, DataRow ra, DataRow rb)
        {
            DataRow r = result.NewRow();
            foreach (DataColumn c in ra.Table.Columns) r[c.ColumnName] = ra[c];
            if (rb != null)
                foreach (DataColumn c in rb.Table.Columns)
                    if (!ra.Table.Columns.Contains(c.ColumnName)) r[c.ColumnName] = rb[c];
            return r;
        }

        private static DataTable Project(DataTable source, DataRow[] rows, string colsText)
        {
            var result = new DataTable();
            string[] cols = colsText.Split(',').Select(x => x.Trim()).ToArray();
            if (cols.Length == 1 && Regex.IsMatch(cols[0], @"^count\s*\(\s*\*\s*\)", RegexOptions.IgnoreCase))
            {
                Match a = Regex.Match(cols[0], @"\s+as\s+(\w+)$", RegexOptions.IgnoreCase);
                result.Columns.Add(a.Success ? a.Groups[1].Value : "Column1", typeof(int));
                result.Rows.Add(rows.Length);
                return result;
            }
            var map = new List<Tuple<string, string>>();
            foreach (string c in cols)
            {
                if (c == "*")
                {
                    foreach (DataColumn dc in source.Columns) map.Add(Tuple.Create(dc.ColumnName, dc.ColumnName));
                    continue;
                }
                Match a = Regex.Match(c, @"^(?<s>\S+)(\s+as)?\s+(?<a>\w+)$", RegexOptions.IgnoreCase);
                string src = StripAliases(a.Success ? a.Groups["s"].Value : c).Trim('[', ']');
                map.Add(Tuple.Create(src, a.Success ? a.Groups["a"].Value : src));
            }
            foreach (var p in map)
            {
                if (!source.Columns.Contains(p.Item1))
                    throw new InvalidOperationException("Nieznana kolumna: " + p.Item1);
                result.Columns.Add(p.Item2, source.Columns[p.Item1].DataType);
            }
            foreach (DataRow r in rows)
                result.Rows.Add(map.Select(p => r[p.Item1]).ToArray());
            return result;
        }
    }
}

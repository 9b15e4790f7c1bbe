// Stand-in for SQL Server (see Program.cs): scalar and boolean expressions of the T-SQL it runs,
// with NULL as SQL has it and a case-insensitive collation for text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServer
{
    internal partial class Session
    {
        private object Column(ColumnReferenceExpression c, Env env)
        {
            var ids = c.MultiPartIdentifier.Identifiers;
            string col = ids[ids.Count - 1].Value;
            string qual = ids.Count > 1 ? ids[ids.Count - 2].Value : null;
            for (var e = env; e != null; e = e.Outer)
            {
                bool unknownSchema = false;
                for (int i = 0; i < e.Sources.Count; i++)
                {
                    var s = e.Sources[i];
                    if (qual != null && !string.Equals(s.Alias, qual, StringComparison.OrdinalIgnoreCase) && !string.Equals(s.Table.Name, qual, StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (s.Table.Has(col)) return i < e.Rows.Length ? Get(e.Rows[i], col) : null;
                    if (s.Table.Columns.Count == 0) unknownSchema = true;
                }
                if (unknownSchema) return null;
            }
            if (ids.Count == 1 && pars.TryGetValue(col, out _))
                return null;
            throw new SqlError(207, "Invalid column name '" + col + "'.");
        }

        private object Eval(ScalarExpression ex, Env env)
        {
            switch (ex)
            {
                case ColumnReferenceExpression c:
                    if (c.ColumnType == ColumnType.Wildcard) return 1;
                    return Column(c, env);
                case IntegerLiteral i:
                    return long.TryParse(i.Value, out var l) && l <= int.MaxValue && l >= int.MinValue ? (object)(int)l : decimal.Parse(i.Value, CultureInfo.InvariantCulture);
                case NumericLiteral n:
                    return decimal.Parse(n.Value, CultureInfo.InvariantCulture);
                case MoneyLiteral m:
                    return decimal.Parse(m.Value.TrimStart('$'), CultureInfo.InvariantCulture);
                case RealLiteral r:
                    return double.Parse(r.Value, CultureInfo.InvariantCulture);
                case StringLiteral s:
                    return s.Value;
                case NullLiteral _:
                    return null;
                case VariableReference v:
                    if (!pars.TryGetValue(v.Name, out var pv))
                        throw new SqlError(137, "Must declare the scalar variable \"" + v.Name + "\".", 15);
                    return pv;
                case GlobalVariableExpression g:
                    switch (g.Name.ToUpperInvariant())
                    {
                        // @@VERSION always returns this fixed string, unlike SQL Server, which
                        // reports its actual product, build and operating system.
                        case "@@VERSION": return "Microsoft SQL Server 2019 (stand-in)";
                        case "@@SERVERNAME": return server.Name;
                        // @@SPID is always 51 here, unlike SQL Server, which returns the current
                        // session's own id.
                        case "@@SPID": return 51;
                        default: throw new SqlError(137, "Must declare the scalar variable \"" + g.Name + "\".", 15);
                    }
                case ParenthesisExpression p:
                    return Eval(p.Expression, env);
                case UnaryExpression u:
                    {
                        var v = Eval(u.Expression, env);
                        if (v == null || u.UnaryExpressionType == UnaryExpressionType.Positive) return v;
                        if (u.UnaryExpressionType == UnaryExpressionType.Negative) return Arith(BinaryExpressionType.Subtract, 0, v);
                        // The bitwise NOT always yields a long, unlike SQL Server, where ~ keeps
                        // the integer type of its operand (an int stays int).
                        return ~System.Convert.ToInt64(v);
                    }
                case BinaryExpression b:
                    return Arith(b.BinaryExpressionType, Eval(b.FirstExpression, env), Eval(b.SecondExpression, env));
                case ConvertCall cv:
                    return Convert(Eval(cv.Parameter, env), cv.DataType, cv.Style == null ? 0 : System.Convert.ToInt32(Eval(cv.Style, env)));
                case CastCall cc:
                    return Convert(Eval(cc.Parameter, env), cc.DataType, 0);
                case TryConvertCall tc:
                    try { return Convert(Eval(tc.Parameter, env), tc.DataType, 0); } catch (SqlError) { return null; }
                case SearchedCaseExpression sc:
                    foreach (var w in sc.WhenClauses)
                        if (Test(w.WhenExpression, env) == true) return Eval(w.ThenExpression, env);
                    return sc.ElseExpression == null ? null : Eval(sc.ElseExpression, env);
                case SimpleCaseExpression sc:
                    {
                        var v = Eval(sc.InputExpression, env);
                        foreach (var w in sc.WhenClauses)
                            if (Equal(v, Eval(w.WhenExpression, env)) == true) return Eval(w.ThenExpression, env);
                        return sc.ElseExpression == null ? null : Eval(sc.ElseExpression, env);
                    }
                case IIfCall iif:
                    return Test(iif.Predicate, env) == true ? Eval(iif.ThenExpression, env) : Eval(iif.ElseExpression, env);
                case CoalesceExpression co:
                    return co.Expressions.Select(x => Eval(x, env)).FirstOrDefault(x => x != null);
                case NullIfExpression ni:
                    {
                        var a = Eval(ni.FirstExpression, env);
                        return Equal(a, Eval(ni.SecondExpression, env)) == true ? null : a;
                    }
                case ScalarSubquery sq:
                    {
                        var rs = Query(sq.QueryExpression, env);
                        if (rs.Rows.Count > 1)
                            throw new SqlError(512, "Subquery returned more than 1 value. This is not permitted when the subquery follows =, !=, <, <= , >, >= or when the subquery is used as an expression.");
                        return rs.Rows.Count == 0 ? null : rs.Rows[0][0];
                    }
                case FunctionCall f:
                    return Function(f, env);
                default:
                    throw NotSupported(ex.GetType().Name);
            }
        }

        private object Function(FunctionCall f, Env env)
        {
            string name = f.FunctionName.Value.ToUpperInvariant();
            if (Aggregates.Contains(name))
            {
                var group = env.Group ?? new List<Env> { env };
                var arg = f.Parameters.Count > 0 ? f.Parameters[0] : null;
                bool star = arg is ColumnReferenceExpression c && c.ColumnType == ColumnType.Wildcard;
                var vals = star ? group.Select(g => (object)1).ToList() : group.Select(g => Eval(arg, g)).Where(v => v != null).ToList();
                if (f.UniqueRowFilter == UniqueRowFilter.Distinct) vals = vals.GroupBy(Key).Select(g => g.First()).ToList();
                switch (name)
                {
                    case "COUNT": return vals.Count;
                    case "COUNT_BIG": return (long)vals.Count;
                    case "MAX": return vals.Count == 0 ? null : vals.Aggregate((a, b) => Compare(a, b) >= 0 ? a : b);
                    case "MIN": return vals.Count == 0 ? null : vals.Aggregate((a, b) => Compare(a, b) <= 0 ? a : b);
                    case "SUM": return vals.Count == 0 ? null : vals.Aggregate((a, b) => Arith(BinaryExpressionType.Add, a, b));
                    default: return vals.Count == 0 ? null : Arith(BinaryExpressionType.Divide, vals.Aggregate((a, b) => Arith(BinaryExpressionType.Add, a, b)), vals.Count);
                }
            }
            var p = f.Parameters.Select(x => Eval(x, env)).ToList();
            switch (name)
            {
                case "ISNULL": return p[0] ?? p[1];
                // TrimEnd() with no arguments strips every kind of trailing whitespace, such as
                // tabs and newlines, unlike SQL Server's LEN, which drops only trailing spaces.
                case "LEN": return p[0] == null ? null : (object)Text(p[0]).TrimEnd().Length;
                case "UPPER": return p[0] == null ? null : Text(p[0]).ToUpperInvariant();
                case "LOWER": return p[0] == null ? null : Text(p[0]).ToLowerInvariant();
                case "LTRIM": return p[0] == null ? null : Text(p[0]).TrimStart(' ');
                case "RTRIM": return p[0] == null ? null : Text(p[0]).TrimEnd(' ');
                case "TRIM": return p[0] == null ? null : Text(p[0]).Trim(' ');
                case "REPLACE": return p.Any(x => x == null) ? null : Regex.Replace(Text(p[0]), Regex.Escape(Text(p[1])), Text(p[2]).Replace("$", "$$"), RegexOptions.IgnoreCase);
                case "SUBSTRING":
                    {
                        if (p[0] == null) return null;
                        var s = Text(p[0]);
                        int start = System.Convert.ToInt32(p[1]) - 1, len = System.Convert.ToInt32(p[2]);
                        if (start < 0) { len += start; start = 0; }
                        // A negative length gives an empty string here, unlike SQL Server, which
                        // raises an invalid length parameter error for SUBSTRING.
                        if (start >= s.Length || len <= 0) return "";
                        return s.Substring(start, Math.Min(len, s.Length - start));
                    }
                case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return DateTime.Now;
                case "YEAR": return p[0] == null ? null : (object)ToDate(p[0]).Year;
                case "MONTH": return p[0] == null ? null : (object)ToDate(p[0]).Month;
                case "DAY": return p[0] == null ? null : (object)ToDate(p[0]).Day;
                case "ABS": return p[0] == null ? null : Arith(BinaryExpressionType.Multiply, p[0], Compare(p[0], 0) < 0 ? -1 : 1);
                case "DB_NAME": return Database;
                case "DATABASEPROPERTYEX":
                    {
                        var db = server.Databases().FirstOrDefault(d => string.Equals(d.Name, Text(p[0]), StringComparison.OrdinalIgnoreCase));
                        if (db == null) return null;
                        // Every existing database reports the same fixed property values, unlike
                        // SQL Server, which reports each database's real status, collation,
                        // updateability and user access.
                        switch (Text(p[1]).ToUpperInvariant())
                        {
                            case "STATUS": return "ONLINE";
                            case "COLLATION": return "Polish_CI_AS";
                            case "UPDATEABILITY": return "READ_WRITE";
                            case "USERACCESS": return "MULTI_USER";
                            default: return null;
                        }
                    }
                default:
                    throw new SqlError(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name.", 15);
            }
        }

        // ---- conditions ----

        private bool? Test(BooleanExpression b, Env env)
        {
            switch (b)
            {
                case BooleanParenthesisExpression p:
                    return Test(p.Expression, env);
                case BooleanNotExpression n:
                    {
                        var v = Test(n.Expression, env);
                        return v == null ? null : (bool?)!v.Value;
                    }
                case BooleanBinaryExpression bb:
                    {
                        var a = Test(bb.FirstExpression, env);
                        if (bb.BinaryExpressionType == BooleanBinaryExpressionType.And && a == false) return false;
                        if (bb.BinaryExpressionType == BooleanBinaryExpressionType.Or && a == true) return true;
                        var c = Test(bb.SecondExpression, env);
                        if (bb.BinaryExpressionType == BooleanBinaryExpressionType.And)
                            return c == false ? false : a == null || c == null ? (bool?)null : true;
                        return c == true ? true : a == null || c == null ? (bool?)null : false;
                    }
                case BooleanComparisonExpression c:
                    {
                        var x = Eval(c.FirstExpression, env);
                        var y = Eval(c.SecondExpression, env);
                        if (x == null || y == null) return null;
                        int r = Compare(x, y);
                        switch (c.ComparisonType)
                        {
                            case BooleanComparisonType.Equals: return r == 0;
                            case BooleanComparisonType.NotEqualToBrackets:
                            case BooleanComparisonType.NotEqualToExclamation: return r != 0;
                            case BooleanComparisonType.GreaterThan: return r > 0;
                            case BooleanComparisonType.LessThan: return r < 0;
                            case BooleanComparisonType.GreaterThanOrEqualTo: return r >= 0;
                            case BooleanComparisonType.LessThanOrEqualTo: return r <= 0;
                            case BooleanComparisonType.NotGreaterThan: return r <= 0;
                            case BooleanComparisonType.NotLessThan: return r >= 0;
                            default: throw NotSupported(c.ComparisonType.ToString());
                        }
                    }
                case BooleanIsNullExpression isn:
                    return (Eval(isn.Expression, env) == null) != isn.IsNot;
                case BooleanTernaryExpression t:
                    {
                        var v = Eval(t.FirstExpression, env);
                        var lo = Eval(t.SecondExpression, env);
                        var hi = Eval(t.ThirdExpression, env);
                        if (v == null || lo == null || hi == null) return null;
                        bool inside = Compare(v, lo) >= 0 && Compare(v, hi) <= 0;
                        return t.TernaryExpressionType == BooleanTernaryExpressionType.Between ? inside : !inside;
                    }
                case LikePredicate lk:
                    {
                        var v = Eval(lk.FirstExpression, env);
                        var pat = Eval(lk.SecondExpression, env);
                        if (v == null || pat == null) return null;
                        bool m = Like(Text(v), Text(pat));
                        return lk.NotDefined ? !m : m;
                    }
                case InPredicate ip:
                    {
                        var v = Eval(ip.Expression, env);
                        var list = ip.Subquery != null
                            ? Query(ip.Subquery.QueryExpression, env).Rows.Select(r => r[0]).ToList()
                            : ip.Values.Select(x => Eval(x, env)).ToList();
                        if (v == null) return null;
                        bool found = list.Any(x => x != null && Compare(v, x) == 0);
                        if (!found && list.Any(x => x == null)) return null;
                        return ip.NotDefined ? !found : found;
                    }
                case ExistsPredicate ex:
                    return Query(ex.Subquery.QueryExpression, env).Rows.Count > 0;
                default:
                    throw NotSupported(b.GetType().Name);
            }
        }

        private static bool Like(string v, string pattern)
        {
            var sb = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char ch = pattern[i];
                if (ch == '%') sb.Append(".*");
                else if (ch == '_') sb.Append('.');
                else if (ch == '[')
                {
                    int end = pattern.IndexOf(']', i + 1);
                    if (end < 0) { sb.Append("\\["); continue; }
                    var set = pattern.Substring(i + 1, end - i - 1);
                    sb.Append('[').Append(set.StartsWith("^") ? "^" + Regex.Escape(set.Substring(1)) : Regex.Escape(set)).Append(']');
                    i = end;
                }
                else sb.Append(Regex.Escape(ch.ToString()));
            }
            sb.Append('$');
            return Regex.IsMatch(v.TrimEnd(' '), sb.ToString().Replace(@"\-", "-"), RegexOptions.IgnoreCase | RegexOptions.Singleline)
                || Regex.IsMatch(v, sb.ToString().Replace(@"\-", "-"), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        // ---- values ----

        private static bool IsNumber(object v) => v is int || v is long || v is decimal || v is double || v is float || v is short || v is byte || v is bool;

        private static bool? Equal(object a, object b) => a == null || b == null ? (bool?)null : Compare(a, b) == 0;

        internal static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (IsNumber(a) && IsNumber(b))
            {
                if (a is double || b is double || a is float || b is float)
                    return System.Convert.ToDouble(a).CompareTo(System.Convert.ToDouble(b));
                return System.Convert.ToDecimal(a).CompareTo(System.Convert.ToDecimal(b));
            }
            if (IsNumber(a) || IsNumber(b))
            {
                var n = IsNumber(a) ? a : b;
                var s = IsNumber(a) ? b : a;
                if (!decimal.TryParse(Text(s).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
                    throw new SqlError(245, "Conversion failed when converting the nvarchar value '" + Text(s) + "' to data type int.");
                int r = System.Convert.ToDecimal(n).CompareTo(d);
                return IsNumber(a) ? r : -r;
            }
            if (a is DateTime || b is DateTime)
                return ToDate(a).CompareTo(ToDate(b));
            if (a is Guid || b is Guid)
                return string.Compare(Text(a), Text(b), StringComparison.OrdinalIgnoreCase);
            return string.Compare(Text(a).TrimEnd(' '), Text(b).TrimEnd(' '), CultureInfo.GetCultureInfo("pl-PL"), CompareOptions.IgnoreCase);
        }

        private static DateTime ToDate(object v)
        {
            if (v is DateTime d) return d;
            if (DateTime.TryParse(Text(v), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        internal static string Text(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return s;
                case bool b: return b ? "1" : "0";
                case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                case byte[] bytes: return Encoding.Unicode.GetString(bytes);
                default: return v.ToString();
            }
        }

        private static object Arith(BinaryExpressionType op, object a, object b)
        {
            if (a == null || b == null) return null;
            if (op == BinaryExpressionType.Add && (a is string || b is string) && !(IsNumber(a) || IsNumber(b)))
                return Text(a) + Text(b);
            if (a is DateTime da && IsNumber(b))
                return op == BinaryExpressionType.Add ? da.AddDays(System.Convert.ToDouble(b)) : da.AddDays(-System.Convert.ToDouble(b));
            if (a is string) a = Number(a);
            if (b is string) b = Number(b);
            if ((a is int || a is long || a is bool) && (b is int || b is long || b is bool))
            {
                long x = System.Convert.ToInt64(a), y = System.Convert.ToInt64(b);
                long r;
                switch (op)
                {
                    case BinaryExpressionType.Add: r = x + y; break;
                    case BinaryExpressionType.Subtract: r = x - y; break;
                    case BinaryExpressionType.Multiply: r = x * y; break;
                    case BinaryExpressionType.Divide: if (y == 0) throw DivZero(); r = x / y; break;
                    case BinaryExpressionType.Modulo: if (y == 0) throw DivZero(); r = x % y; break;
                    default: throw NotSupported(op.ToString());
                }
                // An int result outside the int range wraps silently in the default unchecked C#
                // cast (for example 2147483647 + 1 gives -2147483648), unlike SQL Server, which
                // raises an arithmetic overflow error.
                return a is long || b is long ? (object)r : (int)r;
            }
            if (a is double || b is double || a is float || b is float)
            {
                double x = System.Convert.ToDouble(a), y = System.Convert.ToDouble(b);
                switch (op)
                {
                    case BinaryExpressionType.Add: return x + y;
                    case BinaryExpressionType.Subtract: return x - y;
                    case BinaryExpressionType.Multiply: return x * y;
                    case BinaryExpressionType.Divide: if (y == 0) throw DivZero(); return x / y;
                    default: throw NotSupported(op.ToString());
                }
            }
            {
                decimal x = System.Convert.ToDecimal(a), y = System.Convert.ToDecimal(b);
                switch (op)
                {
                    case BinaryExpressionType.Add: return x + y;
                    case BinaryExpressionType.Subtract: return x - y;
                    case BinaryExpressionType.Multiply: return x * y;
                    case BinaryExpressionType.Divide: if (y == 0) throw DivZero(); return x / y;
                    case BinaryExpressionType.Modulo: if (y == 0) throw DivZero(); return x % y;
                    default: throw NotSupported(op.ToString());
                }
            }
        }

        private static SqlError DivZero() => new SqlError(8134, "Divide by zero error encountered.");

        private static object Number(object s)
        {
            var t = Text(s).Trim();
            if (int.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) return i;
            if (decimal.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d;
            throw new SqlError(245, "Conversion failed when converting the nvarchar value '" + t + "' to data type int.");
        }

        /// <summary>
        /// The style argument is never read, so CONVERT with a style converts exactly like CAST,
        /// unlike SQL Server, where the style chooses the date, time or number format.
        /// </summary>
        private static object Convert(object v, DataTypeReference type, int style)
        {
            if (v == null) return null;
            string name = type is SqlDataTypeReference sd ? sd.SqlDataTypeOption.ToString() : type.Name.BaseIdentifier.Value;
            switch (name.ToUpperInvariant())
            {
                case "BIT":
                    if (v is string bs)
                    {
                        if (string.Equals(bs.Trim(), "true", StringComparison.OrdinalIgnoreCase)) return true;
                        if (string.Equals(bs.Trim(), "false", StringComparison.OrdinalIgnoreCase)) return false;
                        return System.Convert.ToDecimal(Number(bs)) != 0;
                    }
                    return System.Convert.ToDecimal(v) != 0;
                case "INT": case "SMALLINT": case "TINYINT":
                    {
                        var n = v is string ? Number(v) : v;
                        if (n is bool nb) return nb ? 1 : 0;
                        // SMALLINT and TINYINT are returned as int with no range check, so
                        // CAST(300 AS TINYINT) gives 300, unlike SQL Server, which raises an
                        // arithmetic overflow error.
                        return (int)Math.Truncate(System.Convert.ToDecimal(n));
                    }
                case "BIGINT":
                    return (long)Math.Truncate(System.Convert.ToDecimal(v is string ? Number(v) : v));
                case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY":
                    {
                        var d = System.Convert.ToDecimal(v is string ? Number(v) : v);
                        var sdt = type as SqlDataTypeReference;
                        if (sdt != null && sdt.Parameters.Count > 1) d = Math.Round(d, int.Parse(sdt.Parameters[1].Value));
                        else if (name.ToUpperInvariant().Contains("MONEY")) d = Math.Round(d, 4);
                        else if (sdt != null) d = Math.Round(d, 0);
                        return d;
                    }
                case "FLOAT": case "REAL":
                    // REAL returns a double, unlike SQL Server, where REAL is a 4-byte
                    // single-precision value and keeps less precision.
                    return System.Convert.ToDouble(v is string ? Number(v) : v);
                case "DATETIME": case "DATETIME2": case "SMALLDATETIME":
                    return ToDate(v);
                case "DATE":
                    return ToDate(v).Date;
                case "UNIQUEIDENTIFIER":
                    return v is Guid ? v : Guid.Parse(Text(v));
                case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": case "SYSNAME": case "NTEXT": case "TEXT":
                    {
                        var s = Text(v);
                        var sdt = type as SqlDataTypeReference;
                        int len = 30;
                        if (sdt != null && sdt.Parameters.Count > 0)
                            len = sdt.Parameters[0] is MaxLiteral ? int.MaxValue : int.Parse(sdt.Parameters[0].Value);
                        if (name.ToUpperInvariant() == "SYSNAME") len = 128;
                        // Values shorter than the length are returned unpadded, unlike SQL Server,
                        // where CHAR and NCHAR pad with trailing spaces up to the declared length.
                        return s.Length > len ? s.Substring(0, len) : s;
                    }
                default:
                    throw new SqlError(243, "Type " + name + " is not a defined system type.");
            }
        }
    }
}

// Stand-in for SQL Server (see Program.cs): runs the T-SQL it is sent, parsed with ScriptDom, over
// the rows of its stores: USE, SELECT (joins, derived tables, WHERE, GROUP BY, aggregates, ORDER BY,
// TOP, DISTINCT, subqueries, CASE, CONVERT/CAST, LIKE, IN, EXISTS, BETWEEN) and the procedures
// sp_executesql and GT's spIdentyfikator (the next free keys of a table, drawn from the store).
// What it can't run fails with the server's error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Newtonsoft.Json.Linq;

namespace SqlServer
{
    internal class Src
    {
        public string Alias;
        public Table Table;
    }

    internal class Env
    {
        public List<Src> Sources = new List<Src>();
        public Dictionary<string, object>[] Rows;
        public Env Outer;
        public List<Env> Group;
    }

    internal partial class Session
    {
        private readonly Server server;
        private Dictionary<string, object> pars;
        private readonly Dictionary<string, JObject> loaded = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);

        public Session(Server server)
        {
            this.server = server;
        }

        public string Database { get; private set; }

        public void Use(string db)
        {
            Database = server.Find(db).Name;
        }

        public void ExecuteBatch(string sql, Dictionary<string, object> parameters, TokenWriter w, int doneToken = 0xFD)
        {
            pars = parameters;
            loaded.Clear();
            var parser = new TSql150Parser(true);
            var script = (TSqlScript)parser.Parse(new StringReader(sql), out IList<ParseError> errors);
            if (errors.Count > 0)
                throw new SqlError(102, "Incorrect syntax near '" + Near(sql, errors[0].Offset) + "'.", 15);
            // ScriptDom splits the text at GO lines, and each batch is run in turn here. SQL
            // Server itself never receives a GO and would reject one with a syntax error.
            foreach (var batch in script.Batches)
                foreach (var st in batch.Statements)
                    Statement(st, w, doneToken);
        }

        private static string Near(string sql, int offset)
        {
            var m = Regex.Match(sql.Substring(Math.Min(offset, sql.Length)), @"^\s*(\w+|\S)");
            return m.Success ? m.Groups[1].Value : "";
        }

        private void Statement(TSqlStatement st, TokenWriter w, int doneToken)
        {
            switch (st)
            {
                case UseStatement u:
                    Use(u.DatabaseName.Value);
                    w.EnvChange(1, Database, "");
                    w.Done(doneToken, 0x01, 0, 0xE2);
                    break;
                case SelectStatement s:
                    // SELECT INTO fails with error 40517 here, whereas SQL Server creates the
                    // table and fills it.
                    if (s.Into != null) throw NotSupported("SELECT INTO");
                    w.Result(Query(s.QueryExpression, null));
                    break;
                // SET options are only acknowledged with a DONE token and the session's settings
                // stay as they were. SQL Server applies them for the rest of the connection.
                case PredicateSetStatement _:
                    w.Done(doneToken, 0x01, 0, 0xB9);
                    break;
                // Only USE, SELECT without INTO and SET options are run by this switch. Any other
                // statement reaching it, such as INSERT, UPDATE or DELETE, fails with error 40517,
                // though SQL Server runs them.
                default:
                    throw NotSupported(st.GetType().Name.Replace("Statement", "").ToUpperInvariant());
            }
        }

        private static SqlError NotSupported(string what)
        {
            return new SqlError(40517, "Keyword or statement option '" + what + "' is not supported in this version of SQL Server.");
        }

        // ---- FROM ----

        private JObject Data(StoreDb d)
        {
            if (!loaded.TryGetValue(d.Name, out var data))
                loaded[d.Name] = data = server.Load(d);
            return data;
        }

        private Table TableOf(SchemaObjectName n)
        {
            string db = n.DatabaseIdentifier?.Value ?? Database ?? "master";
            string schema = n.SchemaIdentifier?.Value;
            string name = n.BaseIdentifier.Value;
            var t = server.Catalog(db, schema, name);
            if (t != null) return t;
            var d = server.Find(db);
            t = d.Path == null ? null : Server.TableOf(d, Data(d), schema, name);
            // When neither the catalog nor the store has this view, an empty
            // sys.extended_properties is made with only the columns name and value. SQL Server's
            // view also has class, class_desc, major_id and minor_id.
            if (t == null && string.Equals(schema, "sys", StringComparison.OrdinalIgnoreCase) && string.Equals(name, "extended_properties", StringComparison.OrdinalIgnoreCase))
                t = new Table { Name = name, Columns = { "name", "value" } };
            return t ?? throw new SqlError(208, "Invalid object name '" + string.Join(".", n.Identifiers.Select(i => i.Value)) + "'.");
        }

        private List<Env> From(IList<TableReference> refs, Env outer)
        {
            var res = new List<Env> { new Env { Outer = outer, Rows = new Dictionary<string, object>[0] } };
            foreach (var r in refs)
                res = Cross(res, Ref(r, outer));
            return res;
        }

        private static List<Env> Cross(List<Env> a, List<Env> b)
        {
            var res = new List<Env>();
            foreach (var x in a)
                foreach (var y in b)
                    res.Add(Join(x, y));
            return res;
        }

        private static Env Join(Env x, Env y)
        {
            return new Env { Outer = x.Outer ?? y.Outer, Sources = x.Sources.Concat(y.Sources).ToList(), Rows = x.Rows.Concat(y.Rows).ToArray() };
        }

        private List<Env> Rows(Table t, string alias, Env outer)
        {
            var src = new Src { Alias = alias ?? t.Name, Table = t };
            var res = t.Rows.Select(r => new Env { Outer = outer, Sources = { src }, Rows = new[] { r } }).ToList();
            if (res.Count == 0)
                res.Add(new Env { Outer = outer, Sources = { src }, Rows = new Dictionary<string, object>[] { null }, Group = new List<Env>() });
            return res;
        }

        // an empty table still names its columns: its one placeholder row is marked by an empty Group
        private static bool Placeholder(Env e) => e.Group != null && e.Group.Count == 0 && e.Rows.Length > 0 && e.Rows.All(r => r == null);

        private List<Env> Ref(TableReference r, Env outer)
        {
            switch (r)
            {
                case NamedTableReference n:
                    {
                        var t = TableOf(n.SchemaObject);
                        return Rows(t, n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value, outer);
                    }
                case QueryDerivedTable q:
                    {
                        var rs = Query(q.QueryExpression, outer);
                        var t = new Table { Name = q.Alias.Value, Columns = rs.Columns.ToList() };
                        foreach (var row in rs.Rows)
                        {
                            var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                            for (int i = 0; i < rs.Columns.Count; i++) d[rs.Columns[i]] = row[i];
                            t.Rows.Add(d);
                        }
                        return Rows(t, q.Alias.Value, outer);
                    }
                case BuiltInFunctionTableReference bf when string.Equals(bf.Name.Value, "fn_listextendedproperty", StringComparison.OrdinalIgnoreCase):
                    return ExtendedProperties(bf.Alias?.Value, outer);
                case SchemaObjectFunctionTableReference f when string.Equals(f.SchemaObject.BaseIdentifier.Value, "fn_listextendedproperty", StringComparison.OrdinalIgnoreCase):
                    return ExtendedProperties(f.Alias?.Value, outer);
                case QualifiedJoin j:
                    {
                        var left = Ref(j.FirstTableReference, outer);
                        var right = Ref(j.SecondTableReference, outer);
                        var res = new List<Env>();
                        var rightUsed = new HashSet<Env>();
                        var nullLeft = left[0].Rows.Select(x => (Dictionary<string, object>)null).ToArray();
                        var nullRight = right[0].Rows.Select(x => (Dictionary<string, object>)null).ToArray();
                        foreach (var a in left.Where(e => !Placeholder(e)))
                        {
                            bool any = false;
                            foreach (var b in right.Where(e => !Placeholder(e)))
                            {
                                var e = Join(a, b);
                                if (Test(j.SearchCondition, e) == true) { res.Add(e); any = true; rightUsed.Add(b); }
                            }
                            if (!any && (j.QualifiedJoinType == QualifiedJoinType.LeftOuter || j.QualifiedJoinType == QualifiedJoinType.FullOuter))
                                res.Add(Join(a, new Env { Sources = right[0].Sources, Rows = nullRight }));
                        }
                        if (j.QualifiedJoinType == QualifiedJoinType.RightOuter || j.QualifiedJoinType == QualifiedJoinType.FullOuter)
                            foreach (var b in right.Where(e => !Placeholder(e) && !rightUsed.Contains(e)))
                                res.Add(Join(new Env { Sources = left[0].Sources, Rows = nullLeft }, b));
                        if (res.Count == 0)
                            res.Add(new Env { Outer = outer, Sources = left[0].Sources.Concat(right[0].Sources).ToList(), Rows = nullLeft.Concat(nullRight).ToArray(), Group = new List<Env>() });
                        return res;
                    }
                case JoinParenthesisTableReference p:
                    return Ref(p.Join, outer);
                // SQL Server runs CROSS JOIN, CROSS APPLY and OUTER APPLY, which ScriptDom parses
                // as an UnqualifiedJoin, and other table-valued functions than
                // fn_listextendedproperty. Here they all end in error 40517.
                default:
                    throw NotSupported(r.GetType().Name);
            }
        }

        // the database's own properties (the level arguments name no object here)
        private List<Env> ExtendedProperties(string alias, Env outer)
        {
            var n = new SchemaObjectName();
            n.Identifiers.Add(new Identifier { Value = "sys" });
            n.Identifiers.Add(new Identifier { Value = "extended_properties" });
            var t = TableOf(n);
            var named = new Table { Name = "fn_listextendedproperty", Columns = { "objtype", "objname", "name", "value" } };
            foreach (var row in t.Rows)
                named.Rows.Add(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { ["objtype"] = null, ["objname"] = null, ["name"] = Get(row, "name"), ["value"] = Get(row, "value") });
            return Rows(named, alias ?? "fn_listextendedproperty", outer);
        }

        private static object Get(Dictionary<string, object> row, string col)
        {
            return row != null && row.TryGetValue(col, out var v) ? v : null;
        }

        // ---- SELECT ----

        private ResultSet Query(QueryExpression qe, Env outer)
        {
            switch (qe)
            {
                case QueryParenthesisExpression p:
                    return Query(p.QueryExpression, outer);
                case BinaryQueryExpression b when b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union:
                    {
                        var a = Query(b.FirstQueryExpression, outer);
                        var c = Query(b.SecondQueryExpression, outer);
                        a.Rows.AddRange(c.Rows);
                        if (!b.All) a.Rows = Distinct(a.Rows);
                        return a;
                    }
                case QuerySpecification q:
                    return Select(q, outer);
                // EXCEPT and INTERSECT, which SQL Server runs, fail here with error 40517.
                default:
                    throw NotSupported(qe.GetType().Name);
            }
        }

        private static List<object[]> Distinct(List<object[]> rows)
        {
            var seen = new HashSet<string>();
            return rows.Where(r => seen.Add(string.Join("\u0001", r.Select(v => v == null ? "\u0002" : Text(v).ToUpperInvariant())))).ToList();
        }

        private ResultSet Select(QuerySpecification q, Env outer)
        {
            List<Env> envs = q.FromClause == null
                ? new List<Env> { new Env { Outer = outer, Rows = new Dictionary<string, object>[0] } }
                : From(q.FromClause.TableReferences, outer);
            envs = envs.Where(e => !Placeholder(e)).ToList();
            // columns are checked even when no row is read
            if (q.FromClause != null)
            {
                var probe = new Env { Outer = outer, Sources = From(q.FromClause.TableReferences, outer)[0].Sources };
                probe.Rows = probe.Sources.Select(s => (Dictionary<string, object>)null).ToArray();
                foreach (var c in Columns(q))
                    Column(c, probe);
            }
            if (q.WhereClause != null)
                envs = envs.Where(e => Test(q.WhereClause.SearchCondition, e) == true).ToList();

            bool grouped = q.GroupByClause != null || q.SelectElements.OfType<SelectScalarExpression>().Any(s => HasAggregate(s.Expression));
            if (grouped)
            {
                var groups = new List<Env>();
                if (q.GroupByClause == null)
                {
                    groups.Add(new Env { Outer = outer, Sources = envs.FirstOrDefault()?.Sources ?? new List<Src>(), Rows = envs.FirstOrDefault()?.Rows ?? new Dictionary<string, object>[0], Group = envs });
                }
                else
                {
                    // Only plain expressions are grouped. GROUP BY ROLLUP, CUBE or GROUPING SETS,
                    // which SQL Server runs, stop at this cast.
                    var keys = q.GroupByClause.GroupingSpecifications.Cast<ExpressionGroupingSpecification>().Select(g => g.Expression).ToList();
                    foreach (var g in envs.GroupBy(e => string.Join("\u0001", keys.Select(k => Key(Eval(k, e))))))
                    {
                        var first = g.First();
                        groups.Add(new Env { Outer = outer, Sources = first.Sources, Rows = first.Rows, Group = g.ToList() });
                    }
                }
                if (q.HavingClause != null)
                    groups = groups.Where(g => Test(q.HavingClause.SearchCondition, g) == true).ToList();
                envs = groups;
            }

            var rs = new ResultSet();
            var projections = new List<Func<Env, object>>();
            foreach (var el in q.SelectElements)
            {
                switch (el)
                {
                    case SelectStarExpression star:
                        {
                            var sources = envs.FirstOrDefault()?.Sources ?? (q.FromClause == null ? new List<Src>() : From(q.FromClause.TableReferences, outer)[0].Sources);
                            string qual = star.Qualifier?.Identifiers.Last().Value;
                            for (int si = 0; si < sources.Count; si++)
                            {
                                if (qual != null && !string.Equals(sources[si].Alias, qual, StringComparison.OrdinalIgnoreCase)) continue;
                                int idx = si;
                                foreach (var col in sources[si].Table.Columns)
                                {
                                    string c = col;
                                    rs.Columns.Add(c);
                                    projections.Add(e => Get(e.Rows[idx], c));
                                }
                            }
                            break;
                        }
                    case SelectScalarExpression s:
                        {
                            string name = s.ColumnName?.Value ?? (s.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers.Last().Value : "");
                            rs.Columns.Add(name);
                            var ex = s.Expression;
                            projections.Add(e => Eval(ex, e));
                            break;
                        }
                    default:
                        throw NotSupported(el.GetType().Name);
                }
            }

            var rows = envs.Select(e => new { e, v = projections.Select(p => p(e)).ToArray() }).ToList();
            if (q.OrderByClause != null)
            {
                IOrderedEnumerable<dynamic> ordered = null;
                foreach (var o in q.OrderByClause.OrderByElements)
                {
                    var ex = o.Expression;
                    Func<dynamic, object> key = r => OrderKey(ex, r.e, r.v, rs.Columns);
                    bool desc = o.SortOrder == SortOrder.Descending;
                    var cmp = Comparer<object>.Create(Compare);
                    ordered = ordered == null
                        ? (desc ? rows.Cast<dynamic>().OrderByDescending(key, cmp) : rows.Cast<dynamic>().OrderBy(key, cmp))
                        : (desc ? ordered.ThenByDescending(key, cmp) : ordered.ThenBy(key, cmp));
                }
                rows = ordered.Select(r => new { e = (Env)r.e, v = (object[])r.v }).ToList();
            }
            rs.Rows = rows.Select(r => r.v).ToList();
            if (q.UniqueRowFilter == UniqueRowFilter.Distinct)
                rs.Rows = Distinct(rs.Rows);
            // TOP is read as a plain row count, and PERCENT and WITH TIES are not looked at. So
            // TOP 10 PERCENT gives ten rows here, where SQL Server gives a tenth of the rows.
            if (q.TopRowFilter != null)
                rs.Rows = rs.Rows.Take(System.Convert.ToInt32(Eval(q.TopRowFilter.Expression, new Env { Rows = new Dictionary<string, object>[0] }))).ToList();
            return rs;
        }

        private object OrderKey(ScalarExpression ex, Env e, object[] v, List<string> cols)
        {
            if (ex is IntegerLiteral i) return v[int.Parse(i.Value) - 1];
            if (ex is ColumnReferenceExpression c && c.MultiPartIdentifier?.Count == 1)
            {
                int idx = cols.FindIndex(n => string.Equals(n, c.MultiPartIdentifier.Identifiers[0].Value, StringComparison.OrdinalIgnoreCase));
                if (idx >= 0) return v[idx];
            }
            return Eval(ex, e);
        }

        private static IEnumerable<ColumnReferenceExpression> Columns(TSqlFragment f)
        {
            // Only the select list and the WHERE clause are checked this way. A wrong column in
            // ON, GROUP BY, HAVING or ORDER BY escapes this check, whereas SQL Server rejects the
            // whole batch before running any of it.
            var v = new ColumnVisitor();
            foreach (var el in ((QuerySpecification)f).SelectElements) el.Accept(v);
            ((QuerySpecification)f).WhereClause?.Accept(v);
            return v.Found;
        }

        private class ColumnVisitor : TSqlFragmentVisitor
        {
            public readonly List<ColumnReferenceExpression> Found = new List<ColumnReferenceExpression>();
            public override void ExplicitVisit(ScalarSubquery node) { }
            public override void ExplicitVisit(ExistsPredicate node) { }
            public override void ExplicitVisit(InPredicate node) { node.Expression?.Accept(this); if (node.Subquery == null) foreach (var v in node.Values) v.Accept(this); }
            public override void Visit(ColumnReferenceExpression node) { if (node.ColumnType == ColumnType.Regular) Found.Add(node); }
        }

        private static bool HasAggregate(TSqlFragment f)
        {
            var v = new AggregateVisitor();
            f.Accept(v);
            return v.Found;
        }

        private class AggregateVisitor : TSqlFragmentVisitor
        {
            public bool Found;
            public override void ExplicitVisit(ScalarSubquery node) { }
            public override void Visit(FunctionCall node) { if (Aggregates.Contains(node.FunctionName.Value.ToUpperInvariant())) Found = true; }
        }

        private static readonly HashSet<string> Aggregates = new HashSet<string> { "COUNT", "MAX", "MIN", "SUM", "AVG", "COUNT_BIG" };

        private static string Key(object v)
        {
            return v == null ? "\u0002" : Text(v).TrimEnd().ToUpperInvariant();
        }
    }
}

// Stand-in for InsERT GT's SQL Server database (see GtContext): one table of a context, the rows
// loaded from the company's file plus those added through the context, queried with LINQ to
// objects. The key is the property marked [Key], else the first int property named *_Id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace InsertGT.Database
{
    /// <summary>
    /// Rows are kept in memory as lists of loaded, added and removed rows, and a store writes them
    /// back into the JSON array of the company's file. A loaded row counts as changed when its
    /// scalar columns differ from the JSON snapshot taken when it was loaded or last accepted, so
    /// only scalar properties ever reach the file.
    /// </summary>
    internal interface IGtTable
    {
        Type EntityType { get; }
        IEnumerable AllRows { get; }
        void Load(JArray rows);
        void AddIfNew(object row);
        IEnumerable<object> ChangedRows();
        int Store(JArray rows);
        void Accept();
    }

    internal static class GtRow
    {
        public static bool IsScalar(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(Guid) || t == typeof(byte[]) || t == typeof(TimeSpan) || t == typeof(DateTimeOffset);
        }

        public static PropertyInfo[] Scalars(Type t)
        {
            return t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsScalar(p.PropertyType)).ToArray();
        }

        public static PropertyInfo Key(Type t)
        {
            var props = Scalars(t);
            return props.FirstOrDefault(p => p.GetCustomAttribute<KeyAttribute>() != null)
                ?? props.FirstOrDefault(p => p.PropertyType == typeof(int) && p.Name.EndsWith("_Id", StringComparison.Ordinal));
        }
    }

    public class GtTable<T> : IQueryable<T>, IGtTable where T : class
    {
        private static readonly PropertyInfo[] Props = GtRow.Scalars(typeof(T));
        private static readonly PropertyInfo KeyProp = GtRow.Key(typeof(T));

        private readonly List<T> loaded = new List<T>();
        private readonly Dictionary<T, JObject> original = new Dictionary<T, JObject>(ReferenceEqualityComparer.Instance);
        private readonly List<T> added = new List<T>();
        private readonly List<T> removed = new List<T>();

        internal GtTable()
        {
        }

        public Type EntityType => typeof(T);

        public Type ElementType => typeof(T);

        /// <summary>
        /// Unlike a query sent to SQL Server, which sees only stored rows, enumerating or querying
        /// this table shows rows added and not yet stored and hides rows removed and not yet
        /// stored.
        /// </summary>
        internal List<T> AllRows => loaded.Where(r => !removed.Contains(r)).Concat(added).ToList();

        IEnumerable IGtTable.AllRows => AllRows;

        public T Add(T entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            removed.Remove(entity);
            if (!loaded.Contains(entity) && !added.Contains(entity))
                added.Add(entity);
            return entity;
        }

        public IEnumerable<T> AddRange(IEnumerable<T> entities)
        {
            var list = entities.ToList();
            foreach (var e in list) Add(e);
            return list;
        }

        public T Remove(T entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            if (added.Remove(entity)) return entity;
            if (!loaded.Contains(entity))
                throw new InvalidOperationException("The object cannot be deleted because it was not found in the ObjectStateManager.");
            if (!removed.Contains(entity)) removed.Add(entity);
            return entity;
        }

        public IEnumerable<T> RemoveRange(IEnumerable<T> entities)
        {
            var list = entities.ToList();
            foreach (var e in list) Remove(e);
            return list;
        }

        void IGtTable.Load(JArray rows)
        {
            if (rows == null) return;
            foreach (JObject o in rows)
            {
                var row = Activator.CreateInstance<T>();
                foreach (var p in Props)
                {
                    var v = o[p.Name];
                    if (v != null && v.Type != JTokenType.Null)
                        p.SetValue(row, v.ToObject(p.PropertyType));
                }
                loaded.Add(row);
                original[row] = ToJson(row);
            }
        }

        void IGtTable.AddIfNew(object row)
        {
            var r = (T)row;
            if (!loaded.Contains(r) && !added.Contains(r))
                added.Add(r);
        }

        IEnumerable<object> IGtTable.ChangedRows()
        {
            return added.Concat(loaded.Where(r => !removed.Contains(r) && !JToken.DeepEquals(original[r], ToJson(r))));
        }

        int IGtTable.Store(JArray rows)
        {
            int count = 0;
            foreach (var r in removed)
            {
                var at = IndexOf(rows, original[r]);
                if (at >= 0) { rows.RemoveAt(at); count++; }
            }
            foreach (var r in loaded.Where(x => !removed.Contains(x)))
            {
                var now = ToJson(r);
                if (JToken.DeepEquals(original[r], now)) continue;
                var at = IndexOf(rows, original[r]);
                // an update writes the model's columns; those GT keeps beyond the model stay
                if (at >= 0) foreach (var c in now.Properties()) rows[at][c.Name] = c.Value; else rows.Add(now);
                count++;
            }
            foreach (var r in added)
            {
                if (KeyProp != null && KeyProp.PropertyType == typeof(int) && (int)KeyProp.GetValue(r) == 0)
                {
                    var max = rows.Select(x => (int?)x[KeyProp.Name]).Where(x => x.HasValue).Select(x => x.Value).DefaultIfEmpty(0).Max();
                    KeyProp.SetValue(r, max + 1);
                }
                rows.Add(ToJson(r));
                count++;
            }
            return count;
        }

        void IGtTable.Accept()
        {
            foreach (var r in removed) { loaded.Remove(r); original.Remove(r); }
            removed.Clear();
            loaded.AddRange(added);
            added.Clear();
            foreach (var r in loaded) original[r] = ToJson(r);
        }

        private static int IndexOf(JArray rows, JObject row)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                if (KeyProp != null ? JToken.DeepEquals(rows[i][KeyProp.Name], row[KeyProp.Name]) : JToken.DeepEquals(rows[i], row))
                    return i;
            }
            return -1;
        }

        private static JObject ToJson(T row)
        {
            var o = new JObject();
            foreach (var p in Props)
            {
                var v = p.GetValue(row);
                o[p.Name] = v == null ? JValue.CreateNull() : JToken.FromObject(v);
            }
            return o;
        }

        private IQueryable<T> Query => AllRows.AsQueryable();

        public Expression Expression => Query.Expression;

        public IQueryProvider Provider => Query.Provider;

        public IEnumerator<T> GetEnumerator() => AllRows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private sealed class ReferenceEqualityComparer : IEqualityComparer<T>
        {
            public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();
            public bool Equals(T x, T y) => ReferenceEquals(x, y);
            public int GetHashCode(T obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}

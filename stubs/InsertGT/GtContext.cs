// Stand-in for InsERT GT's SQL Server database as Entity Framework 6 reaches it through
// Common.Insert.DB's Entities (no EF6 provider for a database server that runs here is served).
// Written from the callers: a context loads the tables of one company from a JSON file named by
// the connection string (folder: the environment variable INSERT_GT_DATA_DIR, else
// <temp>/InsertGT; file: <server>/<catalog>.json), answers LINQ over the rows in memory, and
// SaveChanges writes the rows that were added, changed or removed through it, after checking the
// [Required] and [StringLength]/[MaxLength] fields as EF6 does (DbEntityValidationException).
// The rows' own ids are what the callers set; a key left at 0 gets the next free number.
// Raw SQL (Database.Connection) goes to the real SQL Server the connection string names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace InsertGT.Database
{
    public abstract class GtContext : IDisposable
    {
        private readonly Dictionary<Type, IGtTable> tables = new Dictionary<Type, IGtTable>();

        protected GtContext(string connectionString)
        {
            ProviderConnectionString = ProviderPart(connectionString);
            FilePath = FileFor(ProviderConnectionString);
            Database = new GtDatabase(ProviderConnectionString);
            JObject data = null;
            lock (FileLock)
            {
                if (File.Exists(FilePath))
                    data = JObject.Parse(File.ReadAllText(FilePath));
            }
            foreach (var p in GetType().GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(GtTable<>)))
            {
                var table = (IGtTable)Activator.CreateInstance(p.PropertyType, true);
                table.Load(data?[table.EntityType.Name] as JArray);
                tables[table.EntityType] = table;
                p.SetValue(this, table);
            }
            Fixup();
        }

        internal static readonly object FileLock = new object();

        public string FilePath { get; }

        public string ProviderConnectionString { get; }

        public GtDatabase Database { get; }

        public GtTable<T> Set<T>() where T : class
        {
            return (GtTable<T>)tables[typeof(T)];
        }

        /// <summary>Rows of a related table, for navigation properties the model fills after loading.</summary>
        protected IEnumerable<T> Rows<T>() where T : class
        {
            return Set<T>().AllRows;
        }

        /// <summary>Sets the navigation properties of the loaded rows from their foreign keys.</summary>
        protected virtual void Fixup()
        {
        }

        public int SaveChanges()
        {
            // Rows reached through navigation properties of added or loaded rows are added too.
            foreach (var t in tables.Values.ToList())
                foreach (var row in t.AllRows.Cast<object>().ToList())
                    AddReachable(row, new HashSet<object>());

            var errors = new List<DbEntityValidationResult>();
            foreach (var t in tables.Values)
                foreach (var row in t.ChangedRows())
                {
                    var e = Validate(row);
                    if (e.Count > 0)
                        errors.Add(NewResult(e));
                }
            if (errors.Count > 0)
                throw new DbEntityValidationException("Validation failed for one or more entities. See 'EntityValidationErrors' property for more details.", errors);

            int count = 0;
            lock (FileLock)
            {
                JObject data = File.Exists(FilePath) ? JObject.Parse(File.ReadAllText(FilePath)) : new JObject();
                foreach (var t in tables.Values)
                {
                    var arr = data[t.EntityType.Name] as JArray ?? new JArray();
                    count += t.Store(arr);
                    data[t.EntityType.Name] = arr;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, data.ToString());
            }
            foreach (var t in tables.Values)
                t.Accept();
            Fixup();
            return count;
        }

        private void AddReachable(object row, HashSet<object> seen)
        {
            if (!seen.Add(row)) return;
            foreach (var p in row.GetType().GetProperties())
            {
                if (GtRow.IsScalar(p.PropertyType) || p.GetIndexParameters().Length > 0) continue;
                var v = p.GetValue(row);
                if (v == null) continue;
                if (v is IEnumerable list && !(v is string))
                {
                    foreach (var child in list.Cast<object>().ToList())
                        Attach(child, seen);
                }
                else
                {
                    Attach(v, seen);
                }
            }
        }

        private void Attach(object child, HashSet<object> seen)
        {
            if (child == null || !tables.TryGetValue(child.GetType(), out var t)) return;
            t.AddIfNew(child);
            AddReachable(child, seen);
        }

        private static List<DbValidationError> Validate(object row)
        {
            var res = new List<DbValidationError>();
            foreach (var p in row.GetType().GetProperties().Where(x => GtRow.IsScalar(x.PropertyType)))
            {
                var v = p.GetValue(row);
                var req = p.GetCustomAttribute<RequiredAttribute>();
                if (req != null && (v == null || (v is string s && s.Length == 0 && !req.AllowEmptyStrings)))
                    res.Add(new DbValidationError(p.Name, "The " + p.Name + " field is required."));
                var len = p.GetCustomAttribute<StringLengthAttribute>()?.MaximumLength ?? p.GetCustomAttribute<MaxLengthAttribute>()?.Length;
                if (len.HasValue && v is string s2 && s2.Length > len.Value)
                    res.Add(new DbValidationError(p.Name, string.Format("The field {0} must be a string with a maximum length of {1}.", p.Name, len.Value)));
            }
            return res;
        }

        // EF6 builds its results from its own entity entries, which only a real context has; its
        // internal constructor takes the entry and the errors and keeps them as given.
        private static DbEntityValidationResult NewResult(List<DbValidationError> errors)
        {
            var ctor = typeof(DbEntityValidationResult).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(c => c.GetParameters().Length == 2 && c.GetParameters()[1].ParameterType == typeof(IEnumerable<DbValidationError>));
            return (DbEntityValidationResult)ctor.Invoke(new object[] { null, errors });
        }

        private static string ProviderPart(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentNullException(nameof(connectionString));
            if (connectionString.IndexOf("provider connection string", StringComparison.OrdinalIgnoreCase) >= 0)
                return new EntityConnectionStringBuilder(connectionString).ProviderConnectionString;
            return connectionString;
        }

        private static string FileFor(string providerConnectionString)
        {
            var b = new SqlConnectionStringBuilder(providerConnectionString);
            var dir = Environment.GetEnvironmentVariable("INSERT_GT_DATA_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Path.GetTempPath(), "InsertGT");
            return Path.Combine(dir, Safe(b.DataSource), Safe(b.InitialCatalog) + ".json");
        }

        private static string Safe(string s)
        {
            if (string.IsNullOrEmpty(s)) return "_";
            foreach (var c in Path.GetInvalidFileNameChars().Concat(new[] { ':', '\\', '/' }))
                s = s.Replace(c, '_');
            return s;
        }

        public void Dispose()
        {
        }
    }

    public class GtDatabase
    {
        private readonly string connectionString;
        private DbConnection connection;

        internal GtDatabase(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>The company's SQL Server database itself, for the callers' own SQL.</summary>
        public DbConnection Connection => connection ?? (connection = new SqlConnection(connectionString));
    }
}

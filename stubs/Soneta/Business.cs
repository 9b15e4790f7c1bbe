// Stand-in for enova's Soneta.Business, Soneta.Business.App and Soneta.Business.Db (written from the
// product's callers): the program keeps its databases in memory, each read from its file when
// first opened and written back when committed (PlikBazy.cs); an operator logs in with a
// password, opens sessions, adds rows inside transactions and saves the session. A transaction
// disposed without CommitUI drops the rows added in it; a session disposed without Save drops all
// of its rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Soneta.Business.App;
using Soneta.Business.Db;
using Soneta.Types;

namespace Soneta.Business
{
    /// <summary>A row of one of the database's tables.</summary>
    public abstract class Row
    {
        /// <summary>Negative until the session that added the row is saved.</summary>
        public int ID { get; internal set; }

        /// <summary>The session that added the row (its rows are seen there before Save).</summary>
        public Session Session { get; internal set; }

        internal Database Database { get; set; }

        /// <summary>Runs when the row is written to the database by Session.Save.</summary>
        protected internal virtual void OnSave() { }

        /// <summary>Saved rows of a table together with the unsaved ones of the row's own session.</summary>
        protected IEnumerable<T> Query<T>(string table) where T : Row
        {
            var db = Database ?? Session?.Database;
            if (db == null) return Enumerable.Empty<T>();
            return db.Rows(table, Session).OfType<T>();
        }
    }

    public interface ITransaction : IDisposable
    {
        void CommitUI();
    }

    public class Session : IDisposable
    {
        private readonly List<KeyValuePair<string, Row>> pending = new List<KeyValuePair<string, Row>>();
        private readonly Stack<Transaction> transactions = new Stack<Transaction>();
        private static int tempId;

        internal Session(Login login, bool readOnly, bool config)
        {
            Login = login;
            ReadOnly = readOnly;
            Config = config;
        }

        public Login Login { get; }
        public Database Database => Login.Database;
        public bool ReadOnly { get; }
        public bool Config { get; }
        public bool Disposed { get; private set; }

        /// <summary>Opens a transaction; editing needs a session that is not read-only.</summary>
        public ITransaction Logout(bool editMode)
        {
            CheckOpen();
            if (editMode && ReadOnly)
            {
                throw new InvalidOperationException("Sesja jest tylko do odczytu.");
            }
            var t = new Transaction(this);
            transactions.Push(t);
            return t;
        }

        internal void AddRow(string table, Row row)
        {
            CheckOpen();
            if (ReadOnly)
            {
                throw new InvalidOperationException("Sesja jest tylko do odczytu.");
            }
            if (row == null)
            {
                throw new ArgumentNullException(nameof(row));
            }
            if (row.Session != null || row.Database != null)
            {
                throw new InvalidOperationException("Wiersz został już dodany.");
            }
            row.Session = this;
            row.ID = -System.Threading.Interlocked.Increment(ref tempId);
            pending.Add(new KeyValuePair<string, Row>(table, row));
            if (transactions.Count > 0)
            {
                transactions.Peek().Added.Add(row);
            }
        }

        internal IEnumerable<Row> Pending(string table)
        {
            return pending.Where(p => p.Key == table).Select(p => p.Value);
        }

        internal void EndTransaction(Transaction t)
        {
            if (transactions.Count == 0 || transactions.Peek() != t)
            {
                throw new InvalidOperationException("Transakcje muszą być zamykane w kolejności otwarcia.");
            }
            transactions.Pop();
            if (t.Committed)
            {
                if (transactions.Count > 0)
                {
                    transactions.Peek().Added.AddRange(t.Added);
                }
            }
            else
            {
                pending.RemoveAll(p => t.Added.Contains(p.Value));
                foreach (var r in t.Added)
                {
                    r.Session = null;
                }
            }
        }

        /// <summary>Writes the rows added in committed transactions to the database.</summary>
        public void Save()
        {
            CheckOpen();
            if (transactions.Count > 0)
            {
                throw new InvalidOperationException("Nie zamknięto transakcji.");
            }
            Database.Save(pending);
            pending.Clear();
        }

        public void Dispose()
        {
            while (transactions.Count > 0)
            {
                transactions.Peek().Dispose();
            }
            foreach (var p in pending)
            {
                p.Value.Session = null;
            }
            pending.Clear();
            Disposed = true;
        }

        private void CheckOpen()
        {
            if (Disposed)
            {
                throw new ObjectDisposedException("Session");
            }
        }

        internal class Transaction : ITransaction
        {
            private readonly Session session;
            private bool ended;

            public Transaction(Session s) { session = s; }

            public List<Row> Added { get; } = new List<Row>();
            public bool Committed { get; private set; }

            public void CommitUI()
            {
                Committed = true;
            }

            public void Dispose()
            {
                if (ended) return;
                ended = true;
                session.EndTransaction(this);
            }
        }
    }

    /// <summary>Rows chosen by a key or a condition.</summary>
    public class SubTable : IEnumerable
    {
        protected readonly List<Row> rows;

        internal SubTable(IEnumerable<Row> rows) { this.rows = rows.ToList(); }

        public int Count => rows.Count;

        public bool IsEmpty => rows.Count == 0;

        public IEnumerator GetEnumerator() => rows.GetEnumerator();
    }

    public class SubTable<T> : SubTable, IEnumerable<T> where T : Row
    {
        internal SubTable(IEnumerable<T> rows) : base(rows.Cast<Row>()) { }

        IEnumerator<T> IEnumerable<T>.GetEnumerator() => rows.Cast<T>().GetEnumerator();
    }

    /// <summary>A table as seen by one session: the saved rows and the session's own new rows.</summary>
    public class Table<T> : IEnumerable<T> where T : Row
    {
        internal Table(Session session, string name)
        {
            Session = session;
            Name = name;
        }

        public Session Session { get; }
        public string Name { get; }

        protected IEnumerable<T> All => Session.Database.Rows(Name, Session).OfType<T>();

        public void AddRow(T row)
        {
            Session.AddRow(Name, row);
        }

        /// <summary>The row with that ID, or null.</summary>
        public T this[int id] => All.FirstOrDefault(r => r.ID == id);

        public int Count => All.Count();

        public IEnumerator<T> GetEnumerator() => All.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Index by a key: the rows whose key equals the given one.</summary>
        public class Key<TKey>
        {
            private readonly Table<T> table;
            private readonly Func<T, TKey> key;
            private readonly Func<TKey, TKey> norm;

            internal Key(Table<T> table, Func<T, TKey> key, Func<TKey, TKey> norm = null)
            {
                this.table = table;
                this.key = key;
                this.norm = norm ?? (k => k);
            }

            public SubTable<T> this[TKey k] => new SubTable<T>(table.All.Where(r => Equals(key(r), norm(k))));

            public SubTable<T> this[RowCondition condition] => new SubTable<T>(table.All.Where(condition.Check));
        }

        /// <summary>Unique index: the row with that key, or null.</summary>
        public class UniqueKey<TKey>
        {
            private readonly Table<T> table;
            private readonly Func<T, TKey> key;

            internal UniqueKey(Table<T> table, Func<T, TKey> key)
            {
                this.table = table;
                this.key = key;
            }

            public T this[TKey k] => table.All.FirstOrDefault(r => Equals(key(r), k));
        }
    }

    /// <summary>Condition on a row's field, read by name.</summary>
    public abstract class RowCondition
    {
        public abstract bool Check(Row row);

        protected static object Field(Row row, string name)
        {
            var p = row.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p == null)
            {
                throw new ArgumentException(string.Format("Wiersz {0} nie ma pola {1}.", row.GetType().Name, name));
            }
            return p.GetValue(row);
        }
    }

    public static class FieldCondition
    {
        public class Equal : RowCondition
        {
            private readonly string field;
            private readonly object value;

            public Equal(string field, object value)
            {
                this.field = field;
                this.value = value;
            }

            public override bool Check(Row row) => Equals(Field(row, field), value);
        }

        /// <summary>The field's date lies within the range.</summary>
        public class Contain : RowCondition
        {
            private readonly string field;
            private readonly FromTo range;

            public Contain(string field, FromTo range)
            {
                this.field = field;
                this.range = range;
            }

            public override bool Check(Row row)
            {
                var v = Field(row, field);
                if (v is Date d) return range.Contains(d);
                if (v is DateTime dt) return range.Contains(dt);
                return false;
            }
        }
    }

    /// <summary>A value of one of the program's dictionaries (category, value).</summary>
    public class DictionaryItem : Row
    {
        public string Kategoria { get; set; } = string.Empty;
        public string Wartosc { get; set; } = string.Empty;
    }

    public class BusinessModule
    {
        private readonly Session session;

        private BusinessModule(Session s) { session = s; }

        public static BusinessModule GetInstance(Session session) => new BusinessModule(session);

        public DBItems DBItems => new DBItems(session);

        public DictionaryTable Dictionary => new DictionaryTable(session);

        public class DictionaryTable : Table<DictionaryItem>
        {
            internal DictionaryTable(Session s) : base(s, "Dictionary") { }

            public IEnumerable<string> GetValues(string kategoria)
            {
                return All.Where(d => d.Kategoria == kategoria).Select(d => d.Wartosc);
            }
        }
    }

    public class DBItems : Table<DBItem>
    {
        internal DBItems(Session s) : base(s, "DBItems") { }

        /// <summary>The database's own item first, then the rows added by the callers.</summary>
        protected new IEnumerable<DBItem> All => new[] { Session.Database.SelfItem }.Concat(base.All);

        public new IEnumerator<DBItem> GetEnumerator() => All.GetEnumerator();

        /// <summary>The item of that name; an unknown name throws.</summary>
        public DBItemsByName ByName => new DBItemsByName(this);

        public class DBItemsByName
        {
            private readonly DBItems items;

            internal DBItemsByName(DBItems items) { this.items = items; }

            public DBItem this[string name]
            {
                get
                {
                    var item = items.All.FirstOrDefault(d => d.Name == name);
                    if (item == null)
                    {
                        throw new KeyNotFoundException(string.Format("Nie znaleziono bazy danych '{0}'.", name));
                    }
                    return item;
                }
            }
        }
    }
}

namespace Soneta.Business.Db
{
    /// <summary>A database known to this one (itself or an attached one).</summary>
    public class DBItem : Row
    {
        public string Name { get; set; } = string.Empty;
        public bool IsSelfDBItem { get; internal set; }
    }
}

namespace Soneta.Business.App
{
    public class LoginException : Exception
    {
        public LoginException(string message) : base(message) { }
    }

    /// <summary>The program: its databases by name.</summary>
    public class BusApplication : IEnumerable<Database>
    {
        private readonly List<Database> databases = new List<Database>();

        public static BusApplication Instance { get; } = new BusApplication();

        /// <summary>The database of that name; an unknown name throws.</summary>
        public Database this[string name]
        {
            get
            {
                lock (databases)
                {
                    var db = databases.FirstOrDefault(d => d.Name == name);
                    if (db == null && File.Exists(Database.Plik(name)))
                    {
                        db = Database.Wczytaj(name);
                        databases.Add(db);
                    }
                    if (db == null)
                    {
                        throw new KeyNotFoundException(string.Format("Nie znaleziono bazy danych '{0}'.", name));
                    }
                    return db;
                }
            }
        }

        /// <summary>Creates an empty database (the program's administration).</summary>
        public Database AddDatabase(string name)
        {
            lock (databases)
            {
                if (databases.Any(d => d.Name == name) || File.Exists(Database.Plik(name)))
                {
                    throw new InvalidOperationException(string.Format("Baza danych '{0}' już istnieje.", name));
                }
                var db = new Database(name);
                databases.Add(db);
                db.Zapisz();
                return db;
            }
        }

        public IEnumerator<Database> GetEnumerator()
        {
            lock (databases)
            {
                if (Directory.Exists(Database.Katalog))
                {
                    foreach (var name in Directory.GetFiles(Database.Katalog, "*.json").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n))
                    {
                        if (!databases.Any(d => d.Name == name))
                        {
                            databases.Add(Database.Wczytaj(name));
                        }
                    }
                }
                return databases.ToList().GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Database
    {
        private readonly Dictionary<string, string> operators = new Dictionary<string, string>();
        /// <summary>
        /// Rows are held in memory here and written back through Zapisz to a file per database,
        /// which the application reloads by name. The real program keeps its databases on SQL
        /// Server.
        /// </summary>
        private readonly Dictionary<string, List<Row>> tables = new Dictionary<string, List<Row>>();
        private int nextId;

        internal Database(string name)
        {
            Name = name;
            SelfItem = new DBItem { Name = name, IsSelfDBItem = true, Database = this };
        }

        public string Name { get; }

        internal DBItem SelfItem { get; }

        /// <summary>Configuration of the database (company data and the like), one object per database.</summary>
        public Dictionary<string, object> Config { get; } = new Dictionary<string, object>();

        internal T GetConfig<T>(string key) where T : new()
        {
            lock (Config)
            {
                if (!Config.TryGetValue(key, out var v))
                {
                    v = new T();
                    Config[key] = v;
                }
                return (T)v;
            }
        }

        public IEnumerable<string> Operators
        {
            get
            {
                lock (operators)
                {
                    return operators.Keys.OrderBy(o => o).ToList();
                }
            }
        }

        /// <summary>Adds an operator with a password (the program's administration).</summary>
        public void AddOperator(string name, string password)
        {
            lock (operators)
            {
                operators[name] = password ?? string.Empty;
            }
            Zapisz();
        }

        public int LoggedIn { get; private set; }

        /// <summary>Logs the operator in; an unknown operator or a wrong password is refused.</summary>
        public Login Login(bool trusted, string user, string password)
        {
            lock (operators)
            {
                if (string.IsNullOrEmpty(user) || !operators.TryGetValue(user, out var pwd) || pwd != (password ?? string.Empty))
                {
                    throw new LoginException("Nieprawidłowa nazwa operatora lub hasło.");
                }
            }
            LoggedIn++;
            return new Login(this, user);
        }

        public void Logout()
        {
            if (LoggedIn > 0) LoggedIn--;
        }

        internal IEnumerable<Row> Rows(string table, Session session)
        {
            List<Row> saved;
            lock (tables)
            {
                saved = tables.TryGetValue(table, out var l) ? l.ToList() : new List<Row>();
            }
            if (session != null && !session.Disposed)
            {
                saved.AddRange(session.Pending(table));
            }
            return saved;
        }

        internal void Save(IEnumerable<KeyValuePair<string, Row>> rows)
        {
            lock (tables)
            {
                foreach (var p in rows)
                {
                    if (!tables.TryGetValue(p.Key, out var l))
                    {
                        l = new List<Row>();
                        tables[p.Key] = l;
                    }
                    p.Value.ID = ++nextId;
                    p.Value.Database = this;
                    p.Value.Session = null;
                    l.Add(p.Value);
                }
                foreach (var p in rows)
                {
                    p.Value.OnSave();
                }
            }
            Zapisz();
        }
    }

    public class Login
    {
        internal Login(Database db, string user)
        {
            Database = db;
            Operator = user;
        }

        public Database Database { get; }
        public string Operator { get; }

        public Session CreateSession(bool readOnly, bool config)
        {
            return new Session(this, readOnly, config);
        }
    }
}

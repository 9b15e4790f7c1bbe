using Common.Sage.DB.Model;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Engine;
using NHibernate.Mapping.Attributes;
using NHibernate.Tool.hbm2ddl;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;

namespace Common.Sage.DB
{
    /// <summary>
    /// Dostęp do bazy firmy Symfonii. Dialekt i sterownik pochodzą z sage.hibernate.cfg.xml leżącego
    /// obok programu, parametry połączenia od wywołującego (w postaci SQL Servera: Data Source,
    /// Initial Catalog, User ID, Password; dla innego sterownika przekładane na jego nazwy), mapowanie
    /// z atrybutów klas Common.Sage.DB.Model. Fabryka jest wspólna dla procesu: kolejne CreateFactory
    /// ją zastępuje.
    /// </summary>
    public static class DbCore
    {
        public const string ConfigFileName = "sage.hibernate.cfg.xml";

        public static ISessionFactory SessionFactory { get; private set; }

        public static string ConnectionString { get; private set; }

        /// <summary>
        /// Fabryki baz innych niż bieżąca (lista baz serwera, statystyki, użytkownicy firm).
        /// </summary>
        private static readonly Dictionary<string, ISessionFactory> others = new Dictionary<string, ISessionFactory>();

        /// <summary>
        /// Łączy z bazą firmy. Pusta baza (bez żadnej z tabel modelu) dostaje tabele z mapowania zawsze;
        /// updateSchema dopisuje brakujące tabele i kolumny także w bazie, która już je ma. Rzuca
        /// wyjątek, gdy połączenie się nie uda; fabryka w użyciu zostaje wtedy bez zmian.
        /// </summary>
        public static void CreateFactory(string connection, bool updateSchema, bool showSql)
        {
            ISessionFactory factory = null;
            try
            {
                var cfg = BuildConfiguration(connection, showSql);
                factory = cfg.BuildSessionFactory();
                if (updateSchema || IsEmpty(cfg, (ISessionFactoryImplementor)factory))
                {
                    var update = new SchemaUpdate(cfg);
                    update.Execute(false, true);
                    if (update.Exceptions.Count > 0)
                    {
                        throw update.Exceptions[0];
                    }
                }
            }
            catch
            {
                factory?.Close();
                throw;
            }

            SessionFactory?.Close();
            SessionFactory = factory;
            ConnectionString = connection;
        }

        public static List<T> GetList<T>() where T : class
        {
            using (var session = OpenSession())
            {
                return session.Query<T>().ToList();
            }
        }

        public static T GetFirst<T>() where T : class
        {
            using (var session = OpenSession())
            {
                return session.Query<T>().FirstOrDefault();
            }
        }

        /// <summary>
        /// Zapisuje nowy wiersz; identyfikator nadany przez bazę trafia do obiektu. Obiekt klasy
        /// pochodnej od mapowanej (DokumentSave, ZapisSave) zapisuje się jako jej wiersz.
        /// </summary>
        public static void Save(object item)
        {
            using (var session = OpenSession())
            using (var tr = session.BeginTransaction())
            {
                session.Save(EntityName(item), item);
                tr.Commit();
            }
        }

        public static void Update(object item)
        {
            using (var session = OpenSession())
            using (var tr = session.BeginTransaction())
            {
                session.Update(EntityName(item), item);
                tr.Commit();
            }
        }

        /// <summary>
        /// Usuwa wiersz; null (wiersza nie było) nie robi nic.
        /// </summary>
        public static void Remove(object item)
        {
            if (item == null)
            {
                return;
            }
            using (var session = OpenSession())
            using (var tr = session.BeginTransaction())
            {
                session.Delete(EntityName(item), item);
                tr.Commit();
            }
        }

        /// <summary>
        /// Bazy serwera, które są bazami firm Symfonii (mają tabelę danych firmy): nazwa bazy → nazwa
        /// firmy. Bazy, do których nie ma dostępu, są pomijane.
        /// </summary>
        public static Dictionary<string, string> GetDatabaseSage(string connection)
        {
            var result = new Dictionary<string, string>();
            var cfg = BuildConfiguration(connection, false);
            var dialect = NHibernate.Dialect.Dialect.GetDialect(cfg.Properties);
            var sql = dialect is NHibernate.Dialect.PostgreSQLDialect
                ? "SELECT datname FROM pg_database WHERE datistemplate = false AND datallowconn = true"
                : "SELECT name FROM sys.databases";
            var bazy = new List<string>();
            using (var factory = cfg.BuildSessionFactory())
            using (var session = factory.OpenSession())
            using (var cmd = session.Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        bazy.Add(reader.GetString(0));
                    }
                }
            }

            foreach (var baza in bazy)
            {
                try
                {
                    var factory = Other(connection, baza);
                    var impl = (ISessionFactoryImplementor)factory;
                    var table = impl.GetEntityPersister(typeof(STCompanyData).FullName) as NHibernate.Persister.Entity.AbstractEntityPersister;
                    var conn = impl.ConnectionProvider.GetConnection();
                    try
                    {
                        var meta = new DatabaseMetadata(conn, impl.Dialect);
                        if (meta.GetTableMetadata(table.TableName, null, null, false) == null)
                        {
                            continue;
                        }
                    }
                    finally
                    {
                        impl.ConnectionProvider.CloseConnection(conn);
                    }
                    using (var session = factory.OpenSession())
                    {
                        var firma = session.Query<STCompanyData>().FirstOrDefault();
                        result.Add(baza, firma?.ShortName ?? baza);
                    }
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Liczba dokumentów bazy firmy o wzorcu typId z datą dokumentu od start do stop.
        /// </summary>
        public static int GetDocCount(string connection, string baza, DateTime start, DateTime stop, int typId)
        {
            using (var session = Other(connection, baza).OpenSession())
            {
                return session.Query<Dokumenty>().Count(x => x.Wzorzec == typId && x.Datadok >= start && x.Datadok <= stop);
            }
        }

        /// <summary>
        /// Widoczni użytkownicy bazy firmy company.
        /// </summary>
        public static List<string> GetUsers(string connection, string company)
        {
            using (var session = Other(connection, company).OpenSession())
            {
                return session.Query<STUsers>().Where(x => !x.Hidden).Select(x => x.LoginName).ToList();
            }
        }

        /// <summary>
        /// Dokumenty typu (skrótu) typ w roku obrachunkowym rokId.
        /// </summary>
        public static List<Dokumenty> GetDoc(int rokId, string typ)
        {
            using (var session = OpenSession())
            {
                return session.Query<Dokumenty>().Where(x => x.RokId == rokId && x.Skrot == typ).ToList();
            }
        }

        public static Dokumenty GetDocById(int id, int rokId)
        {
            using (var session = OpenSession())
            {
                return session.Query<Dokumenty>().FirstOrDefault(x => x.Id == id && x.RokId == rokId);
            }
        }

        /// <summary>
        /// Zapisy dokumentu id w roku obrachunkowym o katalogu rok.
        /// </summary>
        public static List<Zapisy> GetKontaByDoc(int id, string rok)
        {
            using (var session = OpenSession())
            {
                var rokId = session.Query<Rok>().Where(x => x.Katalog == rok).Select(x => x.RokId).FirstOrDefault();
                return session.Query<Zapisy>().Where(x => x.Dokument == id && x.RokId == rokId).OrderBy(x => x.Id).ToList();
            }
        }

        /// <summary>
        /// Elementy słownika rodzaju o tytule rodzaj (np. "JPK_V7 Grupy towarowe").
        /// </summary>
        public static List<STElements> GetJpkVat(string rodzaj)
        {
            using (var session = OpenSession())
            {
                var kinds = session.Query<STElementKinds>().Where(x => x.Title == rodzaj).Select(x => x.ElementKindId).ToList();
                return session.Query<STElements>().Where(x => kinds.Contains(x.ElementKindId)).ToList();
            }
        }

        /// <summary>
        /// Ustawienia z sekcji, których nazwa zaczyna się od sekcja (np. "Konta").
        /// </summary>
        public static IList<IniFile> GetIniFile(string sekcja)
        {
            using (var session = OpenSession())
            {
                return session.Query<IniFile>().Where(x => x.Sekcja.StartsWith(sekcja)).ToList();
            }
        }

        /// <summary>
        /// Rodzaj elementu słownika, którym są kontrahenci.
        /// </summary>
        public static int GetKontrahentElemKind()
        {
            using (var session = OpenSession())
            {
                var kind = session.Query<STElementKinds>().FirstOrDefault(x => x.Title == KontrahenciKind);
                if (kind == null)
                {
                    throw new Exception("W bazie firmy brak rodzaju elementów \"" + KontrahenciKind + "\"");
                }
                return kind.ElementKindId;
            }
        }

        public const string KontrahenciKind = "Kontrahenci";

        private static ISession OpenSession()
        {
            if (SessionFactory == null)
            {
                throw new Exception("Brak połączenia z bazą firmy (nie utworzono SessionFactory)");
            }
            return SessionFactory.OpenSession();
        }

        private static string EntityName(object item)
        {
            var type = item.GetType();
            while (type != null && !type.IsDefined(typeof(ClassAttribute), false))
            {
                type = type.BaseType;
            }
            return (type ?? item.GetType()).FullName;
        }

        private static Configuration BuildConfiguration(string connection, bool showSql)
        {
            var cfg = new Configuration();
            cfg.Configure(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFileName));
            cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionString, ProviderConnectionString(cfg, connection));
            cfg.SetProperty(NHibernate.Cfg.Environment.ShowSql, showSql ? "true" : "false");
            using (var hbm = HbmSerializer.Default.Serialize(typeof(DbCore).Assembly))
            {
                cfg.AddInputStream(hbm);
            }
            return cfg;
        }

        private static ISessionFactory Other(string connection, string baza)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connection };
            b["Initial Catalog"] = baza;
            lock (others)
            {
                ISessionFactory factory;
                if (!others.TryGetValue(b.ConnectionString, out factory))
                {
                    factory = BuildConfiguration(b.ConnectionString, false).BuildSessionFactory();
                    others.Add(b.ConnectionString, factory);
                }
                return factory;
            }
        }

        /// <summary>
        /// Parametry połączenia w postaci SQL Servera przełożone na nazwy sterownika PostgreSQL (Host,
        /// Port, Database, Username, Password); serwer "host,port" albo "host:port", pusty katalog to
        /// baza "postgres". Dla innych sterowników bez zmian.
        /// </summary>
        private static string ProviderConnectionString(Configuration cfg, string connection)
        {
            string driver;
            cfg.Properties.TryGetValue(NHibernate.Cfg.Environment.ConnectionDriver, out driver);
            if (driver == null || driver.IndexOf("Npgsql", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return connection;
            }
            var b = new DbConnectionStringBuilder { ConnectionString = connection };
            if (!b.ContainsKey("Data Source") && !b.ContainsKey("Initial Catalog"))
            {
                return connection;
            }
            string Get(string key) => b.TryGetValue(key, out var v) ? Convert.ToString(v) : string.Empty;
            var server = Get("Data Source");
            var port = string.Empty;
            var sep = server.LastIndexOfAny(new[] { ',', ':' });
            if (sep > 0)
            {
                port = server.Substring(sep + 1).Trim();
                server = server.Substring(0, sep).Trim();
            }
            var database = Get("Initial Catalog");
            var pg = new DbConnectionStringBuilder();
            pg["Host"] = server;
            if (port.Length > 0)
            {
                pg["Port"] = port;
            }
            pg["Database"] = string.IsNullOrEmpty(database) ? "postgres" : database;
            if (Get("User ID").Length > 0)
            {
                pg["Username"] = Get("User ID");
                pg["Password"] = Get("Password");
            }
            return pg.ConnectionString;
        }

        private static bool IsEmpty(Configuration cfg, ISessionFactoryImplementor factory)
        {
            var conn = factory.ConnectionProvider.GetConnection();
            try
            {
                var meta = new DatabaseMetadata(conn, factory.Dialect);
                return !cfg.ClassMappings.Any(c => meta.GetTableMetadata(c.Table.Name, c.Table.Schema, c.Table.Catalog, c.Table.IsQuoted) != null);
            }
            finally
            {
                factory.ConnectionProvider.CloseConnection(conn);
            }
        }
    }
}

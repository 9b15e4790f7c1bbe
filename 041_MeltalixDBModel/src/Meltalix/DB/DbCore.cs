using Meltalix.DB.Model;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Engine;
using NHibernate.Mapping.Attributes;
using NHibernate.Tool.hbm2ddl;
using System;
using System.IO;
using System.Linq;

namespace Meltalix.DB
{
    /// <summary>
    /// Fabryka sesji bazy programu. Dialekt i sterownik pochodzą z hibernate.cfg.xml leżącego obok
    /// programu, parametry połączenia od wywołującego, mapowanie z atrybutów klas Meltalix.DB.Model.
    /// Fabryka jest wspólna dla całego procesu: CreateDbFactory na tej samej, niepustej bazie korzysta
    /// z niej, w innym razie ją zastępuje. Close zamyka tylko fabrykę utworzoną przez ten obiekt.
    /// </summary>
    public class DbCore
    {
        public const string ConfigFileName = "hibernate.cfg.xml";

        public static ISessionFactory SessionFactory { get; private set; }

        public static string ConnectionString { get; private set; }

        public Exception Error { get; private set; }

        private ISessionFactory utworzona;

        private static Configuration konfiguracja;

        private const string BoolEqIntOperator =
            "CREATE OR REPLACE FUNCTION bool_eq_int(boolean, integer) RETURNS boolean AS 'SELECT $1 = ($2 <> 0)' LANGUAGE sql IMMUTABLE; " +
            "DO $$ BEGIN IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprleft = 'boolean'::regtype AND oprright = 'integer'::regtype) " +
            "THEN CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bool_eq_int); END IF; END $$;";

        /// <summary>
        /// Pusta baza (bez żadnej z tabel modelu) dostaje tabele z mapowania zawsze; updateSchema
        /// dopisuje brakujące tabele i kolumny także w bazie, która już je ma. showSql wypisuje
        /// każde polecenie SQL. Zwraca false i ustawia Error, gdy się nie uda.
        /// </summary>
        public bool CreateDbFactory(string connString, bool updateSchema, bool showSql)
        {
            ISessionFactory factory = null;
            try
            {
                if (!updateSchema && SessionFactory != null && !SessionFactory.IsClosed && connString == ConnectionString
                    && !IsEmpty(konfiguracja, (ISessionFactoryImplementor)SessionFactory))
                {
                    Error = null;
                    return true;
                }

                var cfg = new Configuration();
                cfg.Configure(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFileName));
                cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionString, connString);
                cfg.SetProperty(NHibernate.Cfg.Environment.ShowSql, showSql ? "true" : "false");
                using (var hbm = HbmSerializer.Default.Serialize(typeof(EntityCore).Assembly))
                {
                    cfg.AddInputStream(hbm);
                }

                factory = cfg.BuildSessionFactory();
                if (updateSchema || IsEmpty(cfg, (ISessionFactoryImplementor)factory))
                {
                    var update = new SchemaUpdate(cfg);
                    update.Execute(false, true);
                    if (update.Exceptions.Count > 0)
                    {
                        throw update.Exceptions[0];
                    }

                    if (((ISessionFactoryImplementor)factory).Dialect is NHibernate.Dialect.PostgreSQLDialect)
                    {
                        // Zapytania HQL programu porównują kolumny bool z liczbą (Aktywny=1), jak SQL Server.
                        using (var session = factory.OpenSession())
                        using (var cmd = session.Connection.CreateCommand())
                        {
                            cmd.CommandText = BoolEqIntOperator;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                SessionFactory?.Close();
                SessionFactory = utworzona = factory;
                konfiguracja = cfg;
                ConnectionString = connString;
                Error = null;
                return true;
            }
            catch (Exception ex)
            {
                // The factory in use, if any, stays as it was.
                factory?.Close();
                Error = ex;
                return false;
            }
        }

        /// <summary>
        /// Nowa sesja z fabryki; wywołujący ją zamyka.
        /// </summary>
        public static ISession GetCurrentSession()
        {
            if (SessionFactory == null)
            {
                throw new Exception("Brak połączenia z bazą danych (nie utworzono SessionFactory)");
            }

            return SessionFactory.OpenSession();
        }

        public void Close()
        {
            if (utworzona != null)
            {
                utworzona.Close();
                if (SessionFactory == utworzona)
                {
                    SessionFactory = null;
                }
                utworzona = null;
            }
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

        /// <summary>
        /// Czy na serwerze SQL Server z connString jest baza o nazwie database; false także wtedy,
        /// gdy z serwerem nie da się połączyć.
        /// </summary>
        public static bool CheckIfDbExist(string connString, string database)
        {
            try
            {
                using (var con = new System.Data.SqlClient.SqlConnection(connString))
                using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @name", con))
                {
                    cmd.Parameters.AddWithValue("@name", database ?? string.Empty);
                    con.Open();
                    return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

/*
 * Owns the NHibernate session factory. CreateFactory must run first, with a connection string that
 * GetConnString can build for SQL Server. GetCurrentSession then hands out sessions, and Close
 * shuts the factory down. The factory sits in a public field shared by every user of the same
 * instance.
 */
using NHibernate;
using NHibernate.Cfg;
using Platnik.DB;
using System;
using Common.Enums;

namespace Platnik.DB
{
    public class MainDB
    {
        public ISessionFactory sessionFactory;
        /// <summary>
        /// Opens a new session on every call rather than returning a shared one, so the caller owns
        /// and disposes it. Before CreateFactory it throws.
        /// </summary>
        public ISession GetCurrentSession()
        {
            if (sessionFactory == null)
            {
                throw new Exception("SessionFactory nie została zainicjalizowana");
            }

            return sessionFactory.OpenSession();
        }

        /// <summary>
        /// Does nothing when no factory was built, so it can run even if CreateFactory failed or
        /// never ran.
        /// </summary>
        public void Close()
        {
            if (sessionFactory != null)
            {
                sessionFactory.Close();
            }
        }

        /// <summary>
        /// Builds the factory over the Płatnik database: Access through the Jet dialect and driver
        /// (MdbDialect), SQL Server through its own; the mapping comes from this assembly's
        /// attributes. The schema is Płatnik's and is not created here.
        /// </summary>
        public void CreateFactory(string connString, DbType dbType)
        {
            var cfg = new Configuration();
            if (dbType == DbType.MsAccess)
            {
                cfg.SetProperty(NHibernate.Cfg.Environment.Dialect, typeof(MdbDialect).AssemblyQualifiedName);
                cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, typeof(NHibernate.JetDriver.JetDriver).AssemblyQualifiedName);
            }
            else
            {
                cfg.SetProperty(NHibernate.Cfg.Environment.Dialect, typeof(NHibernate.Dialect.MsSql2008Dialect).AssemblyQualifiedName);
                cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, typeof(NHibernate.Driver.SqlClientDriver).AssemblyQualifiedName);
            }

            cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionString, connString);
            // Turns the attributed entity classes of this assembly into mapping XML.
            // AddInputStream reads the stream before it is disposed.
            using (var hbm = NHibernate.Mapping.Attributes.HbmSerializer.Default.Serialize(typeof(MainDB).Assembly))
            {
                cfg.AddInputStream(hbm);
            }

            sessionFactory = cfg.BuildSessionFactory();
        }

        public static string GetConnString(string server, string dbName, bool winAuth, string user, string pass)
        {
            // MultipleActiveResultSets allows several open result sets on one connection.
            var builder = new System.Data.SqlClient.SqlConnectionStringBuilder
            {
                DataSource = server,
                InitialCatalog = dbName,
                MultipleActiveResultSets = true,
                IntegratedSecurity = winAuth,
                ApplicationName = "ZEUS"
            };

            // With winAuth true, user and pass are ignored, so the string has Integrated
            // Security=True and no User ID.
            if (!winAuth)
            {
                builder.Password   = pass;
                builder.UserID     = user;
            }

            return builder.ConnectionString;
        }

    }
}

using System;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Core;
using Soneta.CRM;
using Soneta.Start;

namespace Common.Enova.Logic
{
    /// <summary>
    /// Wraps one enova database together with a single login to it.
    /// </summary>
    public class EnovaInstance
    {
        private Database db;

        private Login login_this;

        /// <summary>
        /// The order matters: assemblies must be loaded before the database is resolved, and the
        /// database must be resolved before logging in.
        /// </summary>
        public void InitializeAndLogIn(string dbname, string user, string pwd)
        {
            EnovaInstance.LoadEnovaAssemblies();
            this.InitializeDb(dbname);
            this.LogIn(user, pwd);
        }

        public static void LoadEnovaAssemblies()
        {
            // Loading is process-wide, so later instances skip it.
            if (global::Soneta.Start.Loader.IsLoaded)
            {
                return;
            }
            new Loader
            {
                WithNet = false
            }.Load();
        }

        internal Database Db
        {
            get
            {
                return this.db;
            }
        }

        private void InitializeDb(string _dbname)
        {
            this.db = BusApplication.Instance[_dbname];
        }

        internal Login Login
        {
            get
            {
                return this.login_this;
            }
        }

        /// <summary>
        /// Logs in once per database: a call after a change of database logs in to the new one;
        /// later calls for the same database keep its login even if the credentials differ. A
        /// login failure is rethrown after being written to the console.
        /// </summary>
        internal void LogIn(string user, string pwd)
        {
            if (this.login_this == null || this.login_this.Database != this.Db)
            {
                try
                {
                    this.login_this = this.Db.Login(false, user, pwd);
                    Console.WriteLine("Poprawnie zalogowano do bazy");
                }
                catch
                {
                    Console.WriteLine("Błąd logowania do bazy");
                    throw;
                }
            }
        }

        /// <summary>
        /// Throws if called before LogIn, because Login is still null then.
        /// </summary>
        public Session CreateSession(bool readOnly, bool config)
        {
            return this.Login.CreateSession(readOnly, config);
        }

        public void Unload()
        {
            if (this.login_this != null)
            {
                this.login_this.Database.Logout();
                this.login_this = null;
            }
        }

        /// <summary>
        /// The contractor is looked up through a read-only session that stays open so the caller
        /// can use the row.
        /// </summary>
        public Kontrahent GetKontrahentByAkronim(string kod)
        {
            Session s = this.CreateSession(true, false);
            return CRMModule.GetInstance(s).Kontrahenci.WgKodu[kod];
        }

        public DefinicjaStawkiVat GetStawkaVATByID(int id, Session session)
        {
            return CoreModule.GetInstance(session).DefStawekVat[id];
        }
    }

}

/*
 * Simulates the host application's login layer. The operator is checked against the configuration
 * database, the company is looked up by name there, and the result is kept as the single current
 * login. The order is Login, or LoginOpe followed by Login2Firm. Each session created from the
 * current login opens the company database together with the configuration database. LockApp hands
 * back the current login, and UnlockApp forgets it.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace MelnoRio
{
    /// <summary>
    /// Stand-in for the Optima host program's application object. Its configuration database
    /// (ADODB stand-in database CDN_KNF_Konfiguracja) lists the companies (CDN.Bazy: Baz_Nazwa,
    /// Baz_NazwaBazy, Baz_Nieaktywna) and the operators (CDN.Operatorzy: Ope_Kod, Ope_Haslo,
    /// Ope_Nieaktywny); whoever stands in for the host fills them. Login checks the operator's
    /// password and the company. The host's module licences (HASP) are not held here: every
    /// licence state query answers "no licence".
    /// </summary>
    public interface IApplication
    {
        ILogin LockApp(int flags, int timeout, object a, object b);
        void UnlockApp();
        ILogin Login(string user, string pass, string firma, params object[] moduly);
        ILogin LoginOpe(string user, string pass, params object[] moduly);
        void Login2Firm(string firma, params object[] moduly);
        int HASPGetLicenceStateInfo(int modul);
        IFirma this[string firma] { get; }
        IKonfiguracjaAplikacji Configuration { get; }
    }

    public interface IFirma
    {
        string Nazwa { get; }
        string Database { get; }
    }

    public interface IKonfiguracjaAplikacji
    {
        ADODB.Connection Connection { get; }
    }

    public interface ILogin
    {
        AdoSession CreateSession();
        object CreateObject(string progId);
        string Operator { get; }
        string Firma { get; }
    }

    public class ApplicationClass : IApplication, IKonfiguracjaAplikacji
    {
        /// <summary>
        /// Name of the configuration database. It backs Connection here and is passed to every
        /// session as its configuration database.
        /// </summary>
        public const string BazaKonfiguracyjna = "CDN_KNF_Konfiguracja";

        /// <summary>
        /// Only one login is held. Each Login or LoginOpe replaces it, and UnlockApp clears it.
        /// </summary>
        private LoginClass zalogowany;

        public ADODB.Connection Connection { get; } = new ADODB.Connection(BazaKonfiguracyjna);

        public IKonfiguracjaAplikacji Configuration => this;

        /// <summary>
        /// All arguments are ignored. The result is the current login, or null when nobody is
        /// logged in.
        /// </summary>
        public ILogin LockApp(int flags, int timeout, object a, object b)
        {
            return zalogowany;
        }

        public void UnlockApp()
        {
            zalogowany = null;
        }

        public int HASPGetLicenceStateInfo(int modul)
        {
            return -1;
        }

        public IFirma this[string firma]
        {
            get
            {
                // Throws COMException when no row matches, including when CDN.Bazy has no
                // Baz_Nazwa column.
                DataRow r = FindFirma(firma);
                if (r == null)
                    throw new COMException("Nie ma firmy " + firma);
                // The stored name is returned, so its casing may differ from the argument.
                return new FirmaClass(Convert.ToString(r["Baz_Nazwa"]), Convert.ToString(r["Baz_NazwaBazy"]));
            }
        }

        public ILogin Login(string user, string pass, string firma, params object[] moduly)
        {
            // The operator is checked before the company. On any failure an exception is thrown
            // and the previous login stays in place.
            CheckOperator(user, pass);
            IFirma f = this[firma];
            zalogowany = new LoginClass(this, user, f.Nazwa, f.Database);
            return zalogowany;
        }

        public ILogin LoginOpe(string user, string pass, params object[] moduly)
        {
            CheckOperator(user, pass);
            // A login without a company has a null Database until Login2Firm sets it.
            zalogowany = new LoginClass(this, user, null, null);
            return zalogowany;
        }

        public void Login2Firm(string firma, params object[] moduly)
        {
            // A prior Login or LoginOpe is required.
            if (zalogowany == null)
                throw new COMException("Operator nie jest zalogowany.");
            IFirma f = this[firma];
            // The existing login is changed in place. Sessions created afterwards open the new
            // database, while sessions created earlier keep their own connections.
            zalogowany.Firma = f.Nazwa;
            zalogowany.Database = f.Database;
        }

        /// <summary>The current login (the one sessions are created from).</summary>
        internal LoginClass Zalogowany => zalogowany;

        private void CheckOperator(string user, string pass)
        {
            // Finds the first active operator whose code matches, ignoring case. Inactive
            // operators are skipped, as if they did not exist.
            DataRow r = Connection.Tabela("CDN.Operatorzy").Rows.Cast<DataRow>()
                .FirstOrDefault(x => string.Equals(Convert.ToString(x["Ope_Kod"]), user, StringComparison.OrdinalIgnoreCase)
                    && Convert.ToInt32(x["Ope_Nieaktywny"]) == 0);
            // The password must match exactly, including case, and a null password counts as
            // empty. An unknown operator and a wrong password give the same message.
            if (r == null || Convert.ToString(r["Ope_Haslo"]) != (pass ?? string.Empty))
                throw new COMException("Nieprawidłowy identyfikator operatora lub hasło.");
        }

        private DataRow FindFirma(string firma)
        {
            DataTable t = Connection.Tabela("CDN.Bazy");
            // Without the name column no company can match, so the indexer reports the company as
            // missing.
            if (!t.Columns.Contains("Baz_Nazwa"))
                return null;
            return t.Rows.Cast<DataRow>().FirstOrDefault(x => string.Equals(Convert.ToString(x["Baz_Nazwa"]), firma, StringComparison.OrdinalIgnoreCase));
        }

        private class FirmaClass : IFirma
        {
            public FirmaClass(string nazwa, string database) { Nazwa = nazwa; Database = database; }
            public string Nazwa { get; }
            public string Database { get; }
        }
    }

    /// <summary>
    /// Holds the operator and the chosen company. Firma and Database are settable so that
    /// Login2Firm can switch the company.
    /// </summary>
    internal class LoginClass : ILogin
    {
        private readonly ApplicationClass app;

        public LoginClass(ApplicationClass app, string user, string firma, string database)
        {
            this.app = app;
            Operator = user;
            Firma = firma;
            Database = database;
        }

        public string Operator { get; }

        public string Firma { get; set; }

        public string Database { get; set; }

        public AdoSession CreateSession()
        {
            // Every call creates a new AdoSession with its own connections and its own list of
            // objects to save.
            return new AdoSession(this, Database, ApplicationClass.BazaKonfiguracyjna);
        }

        public object CreateObject(string progId)
        {
            // An empty string, unlike null, makes AdoSession bind one row instead of returning a
            // collection. DataTable.Select with an empty filter returns every row, so the first
            // row is bound, and an empty table raises the not-found COMException.
            return CreateSession().CreateObject(progId, string.Empty);
        }
    }
}

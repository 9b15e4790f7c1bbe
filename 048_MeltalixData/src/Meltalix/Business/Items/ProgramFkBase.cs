/*
 * Shared base for the per-program accounting connectors: it holds login settings, the company
 * lists and the JPK VAT codes, and supplies defaults for operations a given program may not
 * support. Init must run first: it stores the application context, builds and initialises the
 * printout manager, then fills the company lists, which later queries and printout lookups depend
 * on. Unsupported operations either throw NotSupportedException or return empty, null, false or
 * true defaults, so callers must know which kind they are dealing with.
 */
using Common.Enums;
using Common.FK.Items;
using Common.FK.Items.Interfaces;
using Common.FK.Wydruki;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Telrivan.API.Items;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;


namespace Meltalix.Business.Items
{

    public class ProgramFkBase
    {
        public string USER { get; set; } = string.Empty;

        public string PASS { get; set; } = string.Empty;

        public string LOGIN { get; set; }

        public string SERVER { get; set; }

        public bool WIN_AUTH { get; set; } = false;

        public string LOGIN_FIRM { get; set; } = string.Empty;


        public string FirmaPath { get; set; }


        public IWydrukiManager WydrukiManager { get; private set; }

        public IContextApp ContextApp { get; private set; }

        public List<string> Firmy { get; private set; }

        public List<string> FormyPlatnosci { get; protected set; }

        protected List<string> all_firmy_fk;

        public List<string> FirmyEva { get; private set; }

        public Exception Error { get; protected set; }

        public Type LoginDialogType { get; set; }



        public List<KodJPKVatItem> KodyJpkVat { get; set; } = new List<KodJPKVatItem>();


        public virtual List<DaneIdKodClass> TowaryUslugi { get; protected set; } = new List<DaneIdKodClass>();

        /// <summary>
        /// Order matters: ContextApp must be set before ListaFirm and ListaEvaFirm, which query
        /// through ContextApp.DbSession; GetFirmyAll is the subclass hook and returns an empty list
        /// here.
        /// </summary>
        public virtual void Init(IContextApp contextApp)
        {
            this.ContextApp = contextApp;
            WydrukiManager = new WydrukiManager();
            WydrukiManager.Init();
            Firmy = ListaFirm();
            all_firmy_fk = GetFirmyAll();
            FirmyEva = ListaEvaFirm();
        }

        public virtual List<string> ListaFirm()
        {
            List<string> lista = new List<string>();

            // Returns OptimaLogin of active contractors whose TypPodmiotu is anything but 1; the
            // explicit null test is needed because the inequality alone would leave out rows where
            // TypPodmiotu is null.
            lista.AddRange(ContextApp.DbSession.CreateQuery($"select OptimaLogin from Kontrahenci where Aktywny=1 and (TypPodmiotu!=1" +
                $" or TypPodmiotu is null)").List<string>());



            // Sorted with the default string comparer, which follows the current culture.
            return lista.OrderBy(q => q).ToList();
        }

        /// <summary>
        /// Returns the active companies with EvaEnable=1, sorted. As in ListaFirm, rows with a null
        /// TypPodmiotu are included.
        /// </summary>
        public List<string> ListaEvaFirm()
        {
            List<string> lista = new List<string>();


            lista.AddRange(
                ContextApp.DbSession.CreateQuery($"select OptimaLogin from Kontrahenci where EvaEnable=1 and Aktywny=1 and (TypPodmiotu!=1 or TypPodmiotu is null)")
                .List<string>());

            return lista.OrderBy(q => q).ToList();
        }

        /// <summary>
        /// Null until Init has run.
        /// </summary>
        public List<string> FirmyAll { get { return all_firmy_fk; } }

        protected virtual List<string> GetFirmyAll() { return new List<string>(); }



        /// <summary>
        /// Starts SendWzorce on a background task and returns without waiting, so it runs while the
        /// caller carries on.
        /// </summary>
        public void WzorceFvat()
        {
            // Wykonaj w tle!
            var t = System.Threading.Tasks.Task.Factory.StartNew(SendWzorce);
           
        }

        /// <summary>
        /// Empty here, so WzorceFvat does nothing unless a subclass overrides this.
        /// </summary>
        protected virtual void SendWzorce()
        {

        }

        /// <summary>
        /// Protected hook whose only effect is to start WzorceFvat.
        /// </summary>
        protected void OnLogin()
        {
            WzorceFvat();
        }


        /// <summary>
        /// Codes typed Wszystkie go into both the sales and the purchase list; any other register
        /// type gets an empty list. For example codes typed Sprzedaz, Zakup and Wszystkie give two
        /// codes for Sprzedaz and two for Zakup.
        /// </summary>
        public List<KodJPKVatItem> GetKodyJpkByType(TypRejestru typ)
        {
            switch (typ)
            {
                case TypRejestru.Sprzedaz:
                    return KodyJpkVat.Where(a => a.Typ == JpkKodTyp.Sprzedaz || a.Typ == JpkKodTyp.Wszystkie).ToList();

                case TypRejestru.Zakup:
                    return KodyJpkVat.Where(a => a.Typ == JpkKodTyp.Zakup || a.Typ == JpkKodTyp.Wszystkie).ToList();

                default:
                    return new List<KodJPKVatItem>();
            }
        }

        public virtual KodJPKVatItem GetKodJpkPanelOnline(string kod)
        {
            // Matches Kod ignoring case under invariant-culture rules and returns the first match,
            // or null when none matches.
            return KodyJpkVat.FirstOrDefault(a => a.Kod.Equals(kod, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// With Windows authentication the user ID and password are left out and IntegratedSecurity
        /// is set; otherwise SQL credentials are used. MultipleActiveResultSets is always on,
        /// allowing several open readers on one connection.
        /// </summary>
        protected string GetConnectionString(string server, string catalog, string userID, string pass, bool winAuth)
    {
        var csb = new SqlConnectionStringBuilder();

        csb.DataSource = server;
        csb.InitialCatalog = catalog;

        if (!winAuth)
        {
            csb.UserID = userID;
            csb.Password = pass;
        }

        csb.MultipleActiveResultSets = true;

        csb.IntegratedSecurity = winAuth;

        return csb.ConnectionString;
    }

    /// <summary>
    /// The program's own printouts (WydrukiManager, set by Init).
    /// </summary>
    public List<WydrukDaneClass> GetCustomWydruki(string type)
    {

        // Throws NullReferenceException if called before Init, because WydrukiManager is only
        // created there.
        return WydrukiManager.GetWydrukiList(type);

    }

    public WydrukDaneClass GetCustomWydruk(int id)
    {

        return WydrukiManager.GetWydrukiById(id);

    }


    public virtual List<DaneIdKodClass> GetDefDokumentowSprz()
    {
        return new List<DaneIdKodClass>();
    }

    /// <summary>
    /// Default contractor type; a connector can return its own IKontrahentItem implementation
    /// instead.
    /// </summary>
    public virtual IKontrahentItem NewKontrahent()
    {
        return new Meltalix.Data.Items.KontrahentItem();
    }

    public virtual void Zaloguj2(string user, string pass, string firma)
    {

    }

    /// <summary>
    /// Whether a sales invoice of that date, NIP and net total is already in the program. The
    /// programs that can look it up override this; the others know no such invoice.
    /// </summary>
    public virtual bool FakturaSprzExist(DateTime dataDok, string nip, decimal nettoRazem)
    {
        return false;
    }

    // Defaults of IProgramFKClass members that not every program supports; a program that
    // supports one writes its own.

    public virtual bool Zaloguj(string user, string pass, IModuleClass modules)
    {
        throw new NotSupportedException();
    }

    public virtual T GetKontrahentById<T>(object id) where T : class
    {
        throw new NotSupportedException();
    }

    public virtual List<IListaPlacItem> GetListyPlac(int rok, int miesiac, string firma)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns null rather than throwing, so callers have to check the result.
    /// </summary>
    public virtual object GetDocumentById(string id, params string[] p)
    {
        return null;
    }

    public virtual T GetRVatByID<T>(string id) where T : class
    {
        return null;
    }

    public virtual List<WydrukDaneClass> GetWydruki(string type, WydrukTyp wydrukTyp)
    {
        return new List<WydrukDaneClass>();
    }

    /// <summary>
    /// Unlike the other defaults this answers true, so the base treats every id as already
    /// existing.
    /// </summary>
    public virtual bool PreliminarzItemExist(string id)
    {
        return true;
    }

    public virtual FaktyraMainApiModel LoadSynchroInvoices(string klient_id)
    {
        return new FaktyraMainApiModel();
    }

    public virtual List<ZapisKBItem> GetZapisyKBNierozl(string rachunek, TypRejestru typRejestru)
    {
        return new List<ZapisKBItem>();
    }

    public virtual List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
    {
        return new List<RejestrVatItem>();
    }
    }
}

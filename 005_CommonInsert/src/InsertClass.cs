/*
 * Connects to an accounting company database on SQL Server, signs an operator in against that
 * company's user table, caches the company's dictionaries in public properties and writes VAT
 * register entries with their positions and JPK markings. Init reads the stored server settings
 * and tests the server; GetPracownicy then loads the chosen database's active operators into
 * _operators, which Zaloguj needs for its password check before it sets ConnectionString and runs
 * LoadParams. Queries go either through SelectData (raw SQL over the Entities connection) or
 * through LINQ on a fresh Entities context, each opened from ConnectionString and disposed per
 * call. AddRejestrVAT feeds CreateEwidObject, which fills the entry through DodajPozycje and
 * DodajJpk and draws every new row id from GetPrimaryKey.
 */
using Common.Core;
using Common.Enums;
using Common.FK.Items;
using Common.FK.Items.Interfaces;
using Common.Functions;
using Common.Insert.Classes;
using Common.Insert.DB.V173;
using Common.Settings;
using Common.UI;
using InsERT;
using Telrivan.API.Items;
using Meltalix.Business.Items;
using Meltalix.Business.Sources;
using Meltalix.DB;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;

namespace Common.Insert
{
    /// <summary>
    /// Implements IProgramFKClass on top of ProgramFkBase; most state lives in properties that are
    /// null until Zaloguj runs LoadParams and are nulled again by Wyloguj.
    /// </summary>
    public class InsertClass : ProgramFkBase, IDisposable, IProgramFKClass
    {
        /// <summary>
        /// Server, SQL login, encrypted password and Windows-auth flag loaded by Init; every
        /// connection string in this class is built from these values, so Init must run before any
        /// login or database listing.
        /// </summary>
        private InsertSetting setttings;

        public List<StawkaVat> NazwyStawekVat { get; private set; }

        public List<string> OpisyList { get; private set; }

        public List<KategoriaKodOpisClass> KategorieList { get; private set; }

        public List<EwidencjaItem> EwidencjeZakup { get; private set; }

        public List<EwidencjaItem> EwidencjeSprzedaz { get; private set; }

        public List<DaneClass> Rodzaj { get; private set; }

        public List<DaneClass> RodzajPozycjeZakup { get; private set; }

        public List<DaneClass> RodzajPozycjeSprzedaz { get; private set; }

        public List<DaneClass> PrzypadkiSzczegiolne { get; private set; }

        public List<DaneClass> PrzypadkiSzczegolnePit { get; private set; }

        /// <summary>
        /// Fixed single-entry register name lists; nothing in this class reads or changes them.
        /// </summary>
        public List<string> RejestryZakup { get; private set; } = new List<string> { "Zakup" };
        public List<string> RejestrySprzedazy { get; private set; } = new List<string> { "Sprzedaż" };

        /// <summary>
        /// Holds the sorted chart of accounts produced by the most recent uncached GetKontaKsiegowe
        /// call.
        /// </summary>
        public List<KontoKsiegowe> KontaKsiegowe { get; set; } = new List<KontoKsiegowe>();
        public List<IKontrahentItem> KontrahenciList { get; set; }

        /// <summary>
        /// Chart-of-accounts cache keyed by fiscal year id (robr_Id), filled and read by
        /// GetKontaKsiegowe and emptied by Wyloguj.
        /// </summary>
        private Dictionary<int, List<KontoKsiegowe>> DictKontaKsiegowe { get; set; } = new Dictionary<int, List<KontoKsiegowe>>();
        /// <summary>
        /// Filled by GetKontrahenci and keyed by contractor id (kh_Id); Item1 holds kh_NrAnalitykaO
        /// and Item2 holds kh_NrAnalitykaD.
        /// </summary>
        public Dictionary<int, Tuple<string, string>> KontaAnalityczne { get; set; }

        public FirmaDane Firma { get; set; }

        public ProgramFKTyp TypProgramu => ProgramFKTyp.Insert;

        public string ConnectionString { get; private set; } = string.Empty;

        public bool IsConnected { get; private set; }

        public TypKsiegowosci TypKsiegowosci { get; private set; }

        public List<CountryItem> Countries { get; private set; }

        public List<string> Operatorzy { get; private set; } = new List<string>();

        public List<RachunekBnkItem> RachunkiBankowe { get; private set; }

        /// <summary>
        /// The operator row matched by CheckPassword; only set on a successful password match.
        /// </summary>
        public pd_Uzytkownik UserIdentyfikator { get; set; }

        public string VersionFK { get; set; }
        /// <summary>
        /// Version of the running assembly, shown next to VersionFK when a login fails on a schema
        /// mismatch.
        /// </summary>
        public string VersionDll = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Posting registers tied to a VAT ledger type, rebuilt by GetTypyDekretow; GetShematDekret
        /// resolves a scheme's register id to its symbol here.
        /// </summary>
        public List<TypDekretu> TypyDekretow = new List<TypDekretu>();

        private Dictionary<int, List<KontoItem>> SchematyDekretowKonta { get; set; } = new Dictionary<int, List<KontoItem>>();

        /// <summary>
        /// Loads settings, tests the server, then runs the base initialisation and fills the two
        /// fixed special-case lists.
        /// </summary>
        public override void Init(IContextApp contextApp)
        {
            // A configuration flag decides the settings source: a JSON string stored in the
            // configuration, or the XML settings file.
            if (ConfiguractionWrapper.GetConfigValue<bool>(KonfiguracjaField.JsonFormat, contextApp.DbSession, false))
            {
                // json
                var str = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.InsertGtSqlConfig, contextApp.DbSession, string.Empty);
                setttings = InsertSetting.FronJson(str);
            }
            else
            {
                setttings = InsertSetting.LoadXml();
            }

            // With no server configured there is no test and IsConnected stays false.
            if (!string.IsNullOrEmpty(setttings.Server))
            {
                var scon = new SqlConnectionTester();
                // The stored password is decrypted only for this call; on failure the tester's
                // error text is shown in a dialog and IsConnected is left unchanged.
                if (!scon.TestConnection(setttings.Server, setttings.UserID, Common.Functions.Converters.Decrypt(setttings.Password), setttings.WinAuth, true))
                {
                    CommonDialogs.MessageBoxError(scon.Error);
                }
                else
                {
                    IsConnected = true;
                }
            }
            base.Init(contextApp);
            PrzypadkiSzczegiolne = GetPrzypadkiSzczegolne();
            PrzypadkiSzczegolnePit = GetPrzypadkiSzczegolnePit();
        }

        /// <summary>
        /// Signs an operator into one company database; returns true with an empty err on success,
        /// false with a message on a bad password or schema mismatch, and rethrows any other error.
        /// </summary>
        public bool Zaloguj(string server, string catalog, string user, string pass, bool winAuth, object dodatkowe, out string err)
        {
            try
            {
                var connectionString = new EntityConnectionStringBuilder();
                connectionString.Provider = Entities.GetProviderName();
                // The provider connection string uses the server, login, password and auth mode
                // from the stored settings plus the given catalog; the server, user and winAuth
                // arguments are only recorded in SERVER, USER and WIN_AUTH below.
                connectionString.ProviderConnectionString = base.GetConnectionString(setttings.Server, catalog, setttings.UserID, Common.Functions.Converters.Decrypt(setttings.Password), setttings.WinAuth);
                connectionString.Metadata = Entities.GetModelName();
                // Clears every cached list before the password check, so a failed login leaves the
                // object signed out; the operator cache survives, which CheckPassword relies on.
                Wyloguj();

                if (!CheckPassword(user, pass))
                {
                    err = MainLang.password_incorrect;
                    return false;
                }

                // ConnectionString is set only after the password check and before LoadParams,
                // because the loaders throw or fail when it is empty.
                ConnectionString = connectionString.ConnectionString;
                // Reads the schema version of the catalog; it is kept so a later schema mismatch
                // message can report it.
                VersionFK = GetVersionInsert(catalog);

                LOGIN = catalog;
                SERVER = server;
                USER = user;
                PASS = pass;

                // Also records the company, user and password as the application's last login.
                Meltalix.Business.ContextApp.LastLoginCompany = catalog;
                Meltalix.Business.ContextApp.LastLoginUser = user;
                Meltalix.Business.ContextApp.LastLoginPassword = pass;

                WIN_AUTH = winAuth;

                // LoadParams must follow the assignment of ConnectionString and the login fields,
                // since its loaders query through ConnectionString and GetFirmaDane copies LOGIN
                // into the company data.
                LoadParams();

                OnLogin();

                err = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                // A SQL "Invalid column" error from any step is reported as a version mismatch
                // between VersionFK and VersionDll and returns false instead of throwing.
                if (ex.InnerException != null && ex.InnerException.Message.IndexOf("Invalid column") >= 0)
                {
                    err = string.Format(MainLang.IncorrectVersionInsert, VersionFK, VersionDll);
                }
                else
                {
                    err = ex.Message;
                    throw ex;
                }
                return false;
            }
        }

        /// <summary>
        /// Fills the per-company lists in one pass; GetFirmaDane also sets TypKsiegowosci, which
        /// CreateEwidObject and ZmienFirme read afterwards.
        /// </summary>
        private void LoadParams()
        {
            Rodzaj = GetRodzaje();
            RodzajPozycjeZakup = GetRodzajePozycjeZakup();
            RodzajPozycjeSprzedaz = GetRodzajePozycjeSprzedaz();
            NazwyStawekVat = GetStawkiVat();
            Countries = GetCounties();
            Firma = GetFirmaDane(false);
            EwidencjeZakup = GetEwidencje(true);
            EwidencjeSprzedaz = GetEwidencje(false);
            KategorieList = GetKategorie();
            OpisyList = GetOpisyList();
            GetTypyDekretow();
            GetKontrahenci();
            GetKodyJpkVat();

            GetRachunkiBankowe();
        }

        /// <summary>
        /// Authenticates against the operators loaded by GetPracownicy, keyed by "first name last
        /// name".
        /// </summary>
        private bool CheckPassword(string user, string pass)
        {
            // Bez operatora wpuszczamy tylko logowanie bez okna, które nie wczytuje operatorów firmy
            if (string.IsNullOrEmpty(user)) return _operators.Count == 0;

            // The Dodatki object is used late-bound, so Szyfruj and SzyfrySaRowne are resolved at
            // run time.
            dynamic insDedatki = new Dodatki();

            // Szyfrujemy podane hasło w taki sam sposób w jaki szyfruje je InsERT

            string enc_pass = string.IsNullOrEmpty(pass) ? "" : insDedatki.Szyfruj(pass);

            // Pobieramy z bazy danych dane użytkownika dla którego zakładamy połączenie z bazą danych

            var uz = _operators.FirstOrDefault(x => x.Key.Equals(user)).Value;

            // Jeżeli wskazany użytkownik w bazie istnieje, oraz przesłane hasło jest identyczne jak to zapisane w bazie to traktujemy to jako autoryzowane połączenie

            if (uz != null && insDedatki.SzyfrySaRowne(enc_pass, uz.uz_Haslo))
            {
                // Keeps the matched operator row for later use; a wrong password or unknown name
                // leaves the previous value.
                UserIdentyfikator = uz;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Switches to another company with explicit credentials; any failure, including an empty
        /// accounting type, is stored in Error and reported as false rather than thrown.
        /// </summary>
        public bool ZmienFirme(string baza, string user, string password)
        {
            try
            {
                string error = string.Empty;
                LOGIN = baza;
                var ret_val = Zaloguj(SERVER, baza, user, password, WIN_AUTH, null, out error);

                if (!string.IsNullOrEmpty(error))
                    throw new Exception(error);

                // Re-reads the company data so that TypKsiegowosci reflects the new database
                // before the check below.
                Firma = GetFirmaDane(false);

                // NULL here means the pd__Podmiot query returned no row, since only GetFirmaDane
                // sets a value after Wyloguj reset it.
                if (TypKsiegowosci == TypKsiegowosci.NULL)
                {
                    throw new Exception(MainLang.ErrorTypeAccounting);
                }

                return ret_val;
            }
            catch (Exception ex)
            {
                Error = ex;
                return false;
            }
        }

        /// <summary>
        /// Switches company reusing the stored USER and PASS; unlike the three-argument overload,
        /// errors are stored in Error and then rethrown to the caller.
        /// </summary>
        public bool ZmienFirme(string baza, bool with_params)
        {
            try
            {
                string error = string.Empty;
                LOGIN = baza;
                var res = Zaloguj(SERVER, baza, USER, PASS, WIN_AUTH, null, out error);
                if (!string.IsNullOrEmpty(error))
                    throw new Exception(error);

                Firma = GetFirmaDane(false);

                if (TypKsiegowosci == TypKsiegowosci.NULL)
                {
                    throw new Exception(MainLang.ErrorTypeAccounting);
                }

                return res;
            }
            catch (Exception ex)
            {
                Error = ex;
                throw ex;
            }
        }

        /// <summary>
        /// Resets the connection and every per-company list to its signed-out state; exceptions
        /// while clearing are ignored.
        /// </summary>
        public void Wyloguj()
        {
            try
            {
                ConnectionString = null;
                Firma = null;
                USER = null;
                PASS = null;
                Rodzaj = null;
                TypKsiegowosci = TypKsiegowosci.NULL;
                Rodzaj = null;
                RodzajPozycjeZakup = null;
                RodzajPozycjeSprzedaz = null;
                NazwyStawekVat = null;
                Countries = null;
                Firma = null;
                EwidencjeZakup = null;
                EwidencjeSprzedaz = null;
                KategorieList = null;

                TypyDekretow = null;

                KontrahenciList = null;
                KontaAnalityczne = null;
                // Nulling listSchemats makes the next GetShematDekret call reload the posting
                // schemes for the newly selected database.
                listSchemats = null;
                pozycjeSchematowDekretow = null;
                DictKontaKsiegowe.Clear();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads the 'wer' extended property of the named database; returns null when the property
        /// is missing.
        /// </summary>
        public string GetVersionInsert(string db)
        {
            // Doubling any ']' keeps the name inside the bracketed identifier, e.g. "a]b" becomes
            // "[a]]b]".
            var query = "SELECT value FROM [" + db?.Replace("]", "]]") + "].sys.extended_properties WHERE name LIKE 'wer'";
            DataTable dataTable = SelectData(query);
            if (dataTable.Rows.Count > 0)
                return dataTable.Rows[0][0].ToString();

            return null;
        }

        /// <summary>
        /// Runs a raw SQL query over the connection of a new Entities context and returns all rows;
        /// the context is disposed when the method returns.
        /// </summary>
        private DataTable SelectData(string q, params SqlParameter[] parameters)
        {
            using (var db = new Entities(ConnectionString))
            {

                var conn = db.Database.Connection as SqlConnection;

                var sqlCommand = new SqlCommand(q, conn);
                if (parameters != null && parameters.Length > 0)
                    sqlCommand.Parameters.AddRange(parameters);
                var das = new SqlDataAdapter(sqlCommand);
                var dt = new DataTable();
                // SqlDataAdapter.Fill opens the connection itself when it is closed and closes it
                // again afterwards, so no explicit Open is needed here.
                das.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Lists online databases on the configured server that carry the 'inspdm' extended
        /// property set to 'true', sorted by name.
        /// </summary>
        protected override List<string> GetFirmyAll()
        {
            try
            {
                var res = new List<string>();

                // An empty catalog gives a server-level connection, so the master database list
                // can be read before any company is chosen.
                using (var con = new SqlConnection(base.GetConnectionString(setttings.Server, "", setttings.UserID, Common.Functions.Converters.Decrypt(setttings.Password), setttings.WinAuth)))
                {
                    con.Open();

                    var das = new SqlDataAdapter(new SqlCommand("SELECT name FROM master.dbo.sysdatabases WHERE databasepropertyex(name, 'status' ) = 'ONLINE'", con));
                    var dt = new DataTable();
                    das.Fill(dt);

                    foreach (DataRow row in dt.Rows)
                    {
                        try
                        {
                            // Each candidate is checked by switching the same connection to it
                            // with USE; the database name is bracket-escaped the same way as in
                            // GetVersionInsert.
                            new SqlCommand(string.Format("use [{0}];", row[0].ToString().Replace("]", "]]")), con).ExecuteNonQuery();
                            var q = new SqlCommand(string.Format("SELECT CONVERT( BIT, CASE WHEN EXISTS(SELECT name, value FROM ::fn_listextendedproperty( NULL, NULL, NULL, NULL, NULL, NULL, NULL ) WHERE name = 'inspdm' and convert(sysname, value) = 'true' ) THEN 1 ELSE 0 END )"), con);
                            var dr = q.ExecuteReader();
                            dr.Read();
                            if ((bool)dr.GetValue(0))
                            {
                                res.Add(row[0].ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            // A database that cannot be opened or read is logged and skipped, so
                            // one bad database does not empty the list.
                            ErrorsLog.AddErrorLog(ex);
                        }
                    }
                    con.Close();
                }
                return res.OrderBy(v => v).ToList();
            }
            catch (Exception ex)
            {
                // Any failure before the loop, such as a refused connection, yields an empty list
                // after logging.
                ErrorsLog.AddErrorLog(ex);
                return new List<string>();
            }
        }

        /// <summary>
        /// Builds the company data from the first pd__Podmiot row and its address of type 8, and
        /// sets TypKsiegowosci as a side effect; pass true to also load partners.
        /// </summary>
        public FirmaDane GetFirmaDane(bool dodatkowe)
        {
            FirmaDane fd = new FirmaDane();

            var query = "SELECT pd_Id,pd_TypKsiegowosci,pd_Email,pd_Regon,pd_OsobaFizyczna FROM pd__Podmiot";
            DataTable dataTable = SelectData(query);
            if (dataTable.Rows.Count > 0)
            {
                DataRow row = dataTable.Rows[0];
                // The stored integer is cast directly to the enum, so TypKsiegowosci mirrors the
                // database value as is.
                TypKsiegowosci = (TypKsiegowosci)Convert.ToInt32(row["pd_TypKsiegowosci"].ToString());
                fd.Email = row["pd_Email"].ToString();
                fd.REGON = row["pd_Regon"].ToString();
                // OsobaFizyczna becomes true only when the stored column reads "0".
                fd.OsobaFizyczna = row["pd_OsobaFizyczna"].ToString() == "0";

                query = "SELECT adr_NazwaPelna,adr_NIP, adr_Kod, adr_Miejscowosc,adr_NrDomu,adr_NrLokalu,adr_Poczta,adr_Ulica,adr_Powiat,adr_Gmina,adr_Telefon FROM adr__Ewid WHERE adr_TypAdresu=8 AND adr_IdObiektu=" + row["pd_Id"].ToString();
                var dvPersonalData = SelectData(query);
                if (dvPersonalData.Rows.Count > 0)
                {
                    var row1 = dvPersonalData.Rows[0];
                    fd.Nazwa1 = row1["adr_NazwaPelna"].ToString();
                    fd.NazwaProgramFK = LOGIN;
                    fd.Active = true; fd.RodzajKsiegowosci = RodzajKsiegowosci.KsiegowoscKontowa;
                    // Dashes and surrounding spaces are stripped from the tax number, e.g. "12-34
                    // " becomes "1234"; the fiscal period is set to the current year.
                    fd.BiezacyOkresObrach = DateTime.Now.Year; fd.NIP = row1["adr_NIP"].ToString().Replace("-", "").Trim();
                    fd.KodPocztowy = row1["adr_Kod"].ToString(); fd.Miejscowosc = row1["adr_Miejscowosc"].ToString(); fd.NrDomu = row1["adr_NrDomu"].ToString();
                    fd.NrLokalu = row1["adr_NrLokalu"].ToString(); fd.Poczta = row1["adr_Poczta"].ToString(); fd.Ulica = row1["adr_Ulica"].ToString();
                    fd.Kraj = "POLSKA";
                    fd.Powiat = row1["adr_Powiat"].ToString();
                    fd.Gmina = row1["adr_Gmina"].ToString();
                    fd.Telefon = row1["adr_Telefon"].ToString();
                    fd.VAT7 = true;
                }
            }
            // The declaration flags and names below are set to fixed defaults whether or not a
            // company row was found.
            fd.Vat9M = false;
            fd.UrzadCelnyAKCWW = string.Empty;
            fd.AKCWW = false;
            fd.PIT4 = false;
            fd.UrzadSkarbowyPIT8A = string.Empty;
            fd.CIT2 = false;
            fd.PIT8A = false;
            fd.VATUE = false;
            fd.PIT5 = false;
            fd.PIT5L = false;
            fd.DRA = false;
            fd.TypDokumentuDlaDeklaracji = "";
            fd.FormaPlatnosciDlaDeklaracji = "";
            fd.IzbaCelnaAKCWW = "";
            fd.Wlasciciele = new List<Wspolnik>();
            if (dodatkowe)
            {
                fd.Wlasciciele = GetWlasciciele();
            }
            return fd;
        }

        /// <summary>
        /// Returns active partners with their tax form, tax office code and address; a partner
        /// whose data throws is reported in a dialog and left out of the list.
        /// </summary>
        private List<Wspolnik> GetWlasciciele()
        {
            var res = new List<Wspolnik>();
            using (var db = new Entities(ConnectionString))
            {
                // With no active partner the method returns an empty list before loading any rows.
                if (db.pd_Wspolnik.Count(q => q.pw_Aktywny) == 0)
                    return new List<Wspolnik>();

                var users = db.pd_Wspolnik.Where(w => w.pw_Aktywny).ToList();
                for (var i = 0; i < users.Count; i++)
                {
                    try
                    {
                        Wspolnik w = new Wspolnik
                        {
                            Type = 10,
                            Nazwisko = users[i].pw_Nazwisko,
                            Imie = users[i].pw_Imie,
                            Imie2 = users[i].pw_Imie2,
                            ImieMatki = "",
                            ImieOjca = "",
                            NazwiskoRodoweMatki = "",
                            IdDokumentu = "",
                            KontoBankowe = "",
                            MiejsceUrodzenia = users[i].pw_MiejsceUrodzenia,
                            Narodowosc = "",
                            Nip = users[i].pw_NIP,
                            PESEL = users[i].pw_Pesel,
                            PlatnikID = "",
                            RodzajDokumentu = "Dowód osobisty"
                        };
                        // The tax form comes from the last tax record of the partner:
                        // value/payment pairs 0/0, 1/0, 0/1 and 1/1 give TypPitu 10, 20, 30 and
                        // 40; other pairs leave TypPitu unset.
                        var cit_podatek = users[i].pd_WspolnikPodatek.LastOrDefault();
                        if (cit_podatek != null)
                        {
                            if (cit_podatek.pwr_Wartosc == 0 && cit_podatek.pwr_Platnosc == 0)
                            {
                                w.TypPitu = 10;
                            }
                            else if (cit_podatek.pwr_Wartosc == 1 && cit_podatek.pwr_Platnosc == 0)
                            {
                                w.TypPitu = 20;
                            }
                            else if (cit_podatek.pwr_Wartosc == 0 && cit_podatek.pwr_Platnosc == 1)
                            {
                                w.TypPitu = 30;
                            }
                            else if (cit_podatek.pwr_Wartosc == 1 && cit_podatek.pwr_Platnosc == 1)
                            {
                                w.TypPitu = 40;
                            }
                        }
                        // The tax office code is copied only when the whole chain from office id
                        // through institution to tax office is present.
                        if (users[i].pw_IdUS.HasValue && users[i].is__Instytucja != null && users[i].is__Instytucja.sl_UrzadSkarbowy != null)
                        {
                            w.KodUS = users[i].is__Instytucja.sl_UrzadSkarbowy.sus_Kod;
                        }
                        w.TypZus = 0;
                        w.ZusID = 0;
                        w.KontoZus = string.Empty;
                        w.ZusPreferenceEnd = DateTime.MinValue;
                        int id_adr = users[i].pw_Id;
                        // The partner's address is the address row of type 6 whose object id
                        // equals the partner id; without one, the address fields stay empty and
                        // Aktywny is not set.
                        var adr = db.adr__Ewid.FirstOrDefault(e => e.adr_IdObiektu == id_adr && e.adr_TypAdresu == 6);
                        if (adr != null)
                        {
                            w.Ulica = adr.adr_Ulica;
                            w.NrDomu = adr.adr_NrDomu;
                            w.NrLokalu = adr.adr_NrLokalu;
                            w.Miasto = adr.adr_Miejscowosc;
                            w.KodPocztowy = adr.adr_Kod;
                            w.Gmina = adr.adr_Gmina;
                            w.Powiat = adr.adr_Powiat;
                            w.Poczta = adr.adr_Poczta;
                            if (adr.sl_Wojewodztwo != null)
                            {
                                w.Wojewodztwo = adr.sl_Wojewodztwo.woj_Nazwa;
                            }
                            w.Aktywny = true;
                        }
                        w.Notatki = string.Empty;
                        res.Add(w);
                    }
                    catch (Exception ex)
                    {
                        CommonDialogs.MessageBoxError(ex, MainLang.ErrorWspolnik);
                    }
                }

            }
            return res;
        }

        /// <summary>
        /// Picks the first posting scheme that fits a source document type, category and VAT
        /// ledger, and turns its positions into a posting template; returns null when no scheme or
        /// no position fits.
        /// </summary>
        public SzablonDekretu GetShematDekret(int typDokZr, int? idKategorii, EwidencjaItem ewid)
        {
            List<KontoItem> listaKont = new List<KontoItem>();
            // Schemes load lazily on first use and stay cached until Wyloguj clears them.
            if (listSchemats == null)
            {
                GetSchematyDekretow();
            }

            // A scheme criterion left null matches anything; e.g. a scheme with type 52, no
            // category and no ledger fits every category and ledger for type 52, while one with
            // category 7 fits only idKategorii 7.
            var listFind = this.listSchemats.Where(x => x.si_TypDokZrodlowego == typDokZr)
                                            .Where(x => !x.si_IdKatDokZrodlowego.HasValue || x.si_IdKatDokZrodlowego == idKategorii)
                                            .Where(x => !x.si_IdEwidVATDokZrodlowego.HasValue || x.si_IdEwidVATDokZrodlowego == ewid.ID)
                                            .Where(x => !x.si_TransakcjaVATDokZrodlowego.HasValue || x.si_TransakcjaVATDokZrodlowego == ewid.TransakcjaVat);

            if (listFind == null || listFind.Count() == 0)
            {
                return null;
            }

            var schemat = listFind.First();

            List<im_SchematImportuPozDekretu> listPozycje;
            // Positions are keyed by scheme id; a scheme without positions yields null.
            this.pozycjeSchematowDekretow.TryGetValue(schemat.si_Id, out listPozycje);

            if (listPozycje == null || listPozycje.Count == 0)
            {
                return null;
            }

            listaKont = new List<KontoItem>();

            foreach (im_SchematImportuPozDekretu pm in listPozycje)
            {
                // A stored side of 1 maps to StronaKonta value 0 and any other side to 1; an empty
                // account number becomes "".
                var pozycja = new KontoItem(string.IsNullOrEmpty(pm.sid_NrKonta) ? "" : pm.sid_NrKonta, 0, (StronaKonta)(pm.sid_Strona == 1 ? 0 : 1), pm.sid_ProcentKwoty);


                // Amount id 1 is net, 2 gross and 3 VAT; 14 is VAT of a given rate when the
                // position names one and plain VAT otherwise; any other id keeps the default Typ
                // of KontoItem.
                switch (pm.sid_IdKwoty)
                {
                    case 1: // NETTO
                        pozycja.Typ = KontoItemType.Netto;
                        break;
                    case 2: // BRUTTO
                        pozycja.Typ = KontoItemType.Brutto;
                        break;
                    case 3: // VAT
                        pozycja.Typ = KontoItemType.Vat;
                        break;
                    case 14:
                        if (pm.sid_IdStawkiVAT.HasValue)
                        {
                            pozycja.Typ = KontoItemType.VatStawka;
                            pozycja.IdStawkaVat = pm.sid_IdStawkiVAT;
                        }
                        else
                        {
                            pozycja.Typ = KontoItemType.Vat;
                        }
                        break;
                }
                listaKont.Add(pozycja);
            }

            // The register symbol comes from TypyDekretow by the scheme's register id; First
            // throws InvalidOperationException when that register is not among those loaded by
            // GetTypyDekretow.
            return new SzablonDekretu(TypyDekretow.First(x => x.Id == schemat.si_IdRejestruKs).Symbol, listaKont, schemat.si_KontrolaBilansowania);
        }

        private List<im_SchematImportu> listSchemats;
        private Dictionary<int, List<im_SchematImportuPozDekretu>> pozycjeSchematowDekretow;

        /// <summary>
        /// Loads the schemes of source types 52 and 53 with their positions into listSchemats and
        /// pozycjeSchematowDekretow; an error stops the load silently, keeping whatever was read so
        /// far.
        /// </summary>
        private void GetSchematyDekretow()
        {
            listSchemats = new List<im_SchematImportu>();
            pozycjeSchematowDekretow = new Dictionary<int, List<im_SchematImportuPozDekretu>>();
            try
            {
                using (var db = new Entities(ConnectionString))
                {
                    foreach (var schem in db.im_SchematImportu.Where(x => x.si_TypDokZrodlowego == 52 || x.si_TypDokZrodlowego == 53))
                    {
                        if (schem != null)
                        {
                            listSchemats.Add(schem);
                            var poz = db.im_SchematImportuPozDekretu.Where(x => x.sid_IdSchematImportu == schem.si_Id).ToList();
                            pozycjeSchematowDekretow.Add(schem.si_Id, poz);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the first address whose tax number, with dashes and spaces removed, contains nip
        /// anywhere, so a partial number also matches; errors give null.
        /// </summary>
        public adr__Ewid GetKontrahent(string nip)
        {
            try
            {
                using (var db = new Entities(ConnectionString))
                {
                    return db.adr__Ewid.FirstOrDefault(k => k.adr_NIP.Replace("-", "").Replace(" ", "").IndexOf(nip) > -1);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a KontrahentItem from an address id and its contractor; id must be a boxed int,
        /// and any failure, including a missing address, returns null.
        /// </summary>
        public T GetKontrahentById<T>(object id) where T : class
        {
            try
            {
                KontrahentItem knt = new KontrahentItem();
                using (var db = new Entities(ConnectionString))
                {
                    var adr = db.adr__Ewid.FirstOrDefault(q => q.adr_Id == (int)id);
                    knt.Nazwa = adr.adr_NazwaPelna;
                    knt.Telefon = adr.adr_Telefon;
                    knt.ID = (int)id;
                    // Email and symbol come from the contractor row whose id is the address object
                    // id; without one they stay unset.
                    var kontrahent = db.kh__Kontrahent.FirstOrDefault(q => q.kh_Id == adr.adr_IdObiektu);
                    if (kontrahent != null)
                    {
                        knt.Email = kontrahent.kh_EMail;
                        knt.Akronim = kontrahent.kh_Symbol;
                    }
                }
                // The result is cast with as, so a T other than KontrahentItem or one of its base
                // types gives null.
                return knt as T;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads a contractor's default VAT ledgers, categories, deduction mode, purchase type,
        /// special case and description; an unknown id returns an empty object.
        /// </summary>
        public KontrahentDaneInsert GetKontrhentDane(int id)
        {
            var res = new KontrahentDaneInsert();
            var query = $"SELECT" +
                $" kh_IdEwVATZak,kh_IdEwVATSp,kh_IdEwVATZakKateg,kh_IdEwVATSpKateg,kh_EwVATZakSposobOdliczenia,kh_EwVATZakRodzaj,kh_MalyPojazd," +
                $"kh_OpisOperacji" +
                $" FROM kh__Kontrahent WHERE kh_Id={id}";
            DataTable dataTable = SelectData(query);
            if (dataTable.Rows.Count > 0)
            {
                DataRow row = dataTable.Rows[0];

                int ewZak;
                // Each id is copied only when it parses as an integer, so NULL columns (which read
                // as "") leave the property at its default.
                if (int.TryParse(row["kh_IdEwVATZak"].ToString(), out ewZak))
                {
                    res.EwidencjaZakupID = ewZak;
                }

                int ewSp;
                if (int.TryParse(row["kh_IdEwVATSp"].ToString(), out ewSp))
                {
                    res.EwidencjaSprzedazID = ewSp;
                }

                int katZak;
                if (int.TryParse(row["kh_IdEwVATZakKateg"].ToString(), out katZak))
                {
                    res.KategoriaZakupID = katZak;
                }

                int katSp;
                if (int.TryParse(row["kh_IdEwVATSpKateg"].ToString(), out katSp))
                {
                    res.KategoriaSprzedazID = katSp;
                }

                int odlicz;
                if (int.TryParse(row["kh_EwVATZakSposobOdliczenia"].ToString(), out odlicz))
                {
                    res.Odliczenie = odlicz;
                }

                int rodzaj;
                if (int.TryParse(row["kh_EwVATZakRodzaj"].ToString(), out rodzaj))
                {
                    res.Rodzaj = rodzaj;
                }

                int malyPojazd;
                if (int.TryParse(row["kh_MalyPojazd"].ToString(), out malyPojazd))
                {
                    res.PrzypadekSzczegVAT = malyPojazd;
                }

                res.Opis = row["kh_OpisOperacji"].ToString();

            }

            return res;
        }


        /// <summary>
        /// Loads the active operators of a company database into _operators and Operatorzy, using a
        /// per-database cache; an empty name leaves both lists empty.
        /// </summary>
        public void GetPracownicy(string firma)
        {
            Operatorzy = new List<string>();
            _operators = new Dictionary<string, pd_Uzytkownik>();
            if (string.IsNullOrEmpty(firma)) return;
            // A cached database rebuilds the name-keyed dictionary from its stored list without
            // touching the database or ConnectionString.
            if (dictPracownicy.TryGetValue(firma, out var v))
            {
                _operators = v.ToDictionary(r => r.uz_Imie + " " + r.uz_Nazwisko, r => r);
                Operatorzy = _operators.Keys.ToList();
            }
            else
            {
                // Checks through a server-level connection that the database exists before
                // querying it.
                bool exist = DbCore.CheckIfDbExist(base.GetConnectionString(setttings.Server, "", setttings.UserID, Common.Functions.Converters.Decrypt(setttings.Password), setttings.WinAuth), firma);
                if (exist)
                {
                    // Points ConnectionString at the chosen database so SelectData can read its
                    // users; Zaloguj later replaces it with the entity connection string.
                    ConnectionString = base.GetConnectionString(setttings.Server, firma, setttings.UserID, Common.Functions.Converters.Decrypt(setttings.Password), setttings.WinAuth);

                    var query = "SELECT uz_Id , uz_Imie,uz_Nazwisko, uz_Haslo, uz_Identyfikator FROM pd_Uzytkownik WHERE uz_Status = 1"; // status == 0 to użytkownik nie jest aktywny
                                                                                                                                          // wyciągamy wszystkich aktywnych użytkowników
                    var users = SelectData(query);


                    foreach (DataRow dr in users.Rows)
                    {
                        // przypisujemy wiersz z danymi do obiektu
                        pd_Uzytkownik r = new pd_Uzytkownik()
                        {
                            uz_Id = Convert.ToInt32(dr["uz_Id"]),
                            uz_Imie = dr["uz_Imie"].ToString(),
                            uz_Nazwisko = dr["uz_Nazwisko"].ToString(),
                            uz_Haslo = dr["uz_Haslo"].ToString(),
                            uz_Identyfikator = dr["uz_Identyfikator"].ToString()
                        };
                        // Keys are "first name last name", so two active users with the same names
                        // make Add throw ArgumentException.
                        _operators.Add(r.uz_Imie + " " + r.uz_Nazwisko, r);
                    }
                    // dodajemy listę użytkowników do dict
                    dictPracownicy.Add(firma, _operators.Values.ToList());

                    Operatorzy = (_operators).Keys.ToList();
                }
                else
                {
                    // pojawi się błąd nie wyciągamy nic z bazy
                    throw new Exception(MainLang.error_get_employees + "\n" + MainLang.check_db_config);
                }
            }

        }

        /// <summary>
        /// Returns all stored descriptions sorted in memory after loading.
        /// </summary>
        private List<string> GetOpisyList()
        {
            using (var db = new Entities(ConnectionString))
            {
                return db.sl_Opis
                    .Select(r => r.sop_Opis)
                    .ToList()
                    .OrderBy(y => y).ToList();
            }
        }
        /// <summary>
        /// Operator lists per database name, kept for the life of this object; Wyloguj does not
        /// clear it.
        /// </summary>
        private readonly Dictionary<string, List<pd_Uzytkownik>> dictPracownicy = new Dictionary<string, List<pd_Uzytkownik>>();
        /// <summary>
        /// Operators of the currently chosen database keyed by "first name last name";
        /// CheckPassword reads it.
        /// </summary>
        private Dictionary<string, pd_Uzytkownik> _operators = new Dictionary<string, pd_Uzytkownik>();

        /// <summary>
        /// Loads all VAT rates; throws when no connection is set.
        /// </summary>
        private List<StawkaVat> GetStawkiVat()
        {
            List<StawkaVat> res = new List<StawkaVat>();

            if (string.IsNullOrEmpty(ConnectionString)) { throw new ArgumentNullException("ConnectionString is null"); }

            var query = $"SELECT vat_Id,vat_Symbol,vat_Stawka FROM sl_StawkaVAT";

            DataTable dataTable = SelectData(query);

            foreach (DataRow dr in dataTable.Rows)
            {
                StawkaVat stawka = new StawkaVat
                {
                    ID = Convert.ToInt32(dr["vat_Id"]),
                    Nazwa = dr["vat_Symbol"].ToString(),
                    Wartosc = Convert.ToDecimal(dr["vat_Stawka"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)
                };
                res.Add(stawka);
            }
            return res;
        }

        /// <summary>
        /// Returns the id of the first card index whose name matches with LIKE, so % and _ in nazwa
        /// act as wildcards; no match makes Rows[0] throw.
        /// </summary>
        public int GetIdKartoteki(string nazwa)
        {
            if (string.IsNullOrEmpty(ConnectionString)) throw new ArgumentNullException("ConnectionString is null");

            var query = "SELECT kw_id FROM pk_Kartoteka WHERE kw_Nazwa like @nazwa";

            return Convert.ToInt32(SelectData(query, new SqlParameter("@nazwa", (object)nazwa ?? string.Empty)).Rows[0]["kw_id"]);
        }

        /// <summary>
        /// Rebuilds the contractor list and the analytic account map from every type 1 address
        /// joined to its contractor.
        /// </summary>
        public void GetKontrahenci()
        {
            KontrahenciList = new List<IKontrahentItem>();
            KontaAnalityczne = new Dictionary<int, Tuple<string, string>>();
            if (string.IsNullOrEmpty(ConnectionString)) { throw new ArgumentNullException("ConnectionString is null"); }

            var query = $"SELECT adr_NazwaPelna,adr_NIP, adr_Symbol , adr_IdObiektu,kh_Id, kh_PESEL, kh_NrAnalitykaO, kh_NrAnalitykaD FROM adr__Ewid" +
                $" LEFT JOIN kh__Kontrahent ON(kh_Id = adr_IdObiektu)" +
                $" WHERE adr_TypAdresu = 1";

            DataTable dataTable = SelectData(query);

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                KontrahentItem k = new KontrahentItem
                {
                    Nazwa = dataTable.Rows[i]["adr_NazwaPelna"].ToString(),
                    NIP = dataTable.Rows[i]["adr_NIP"].ToString(),
                    Akronim = dataTable.Rows[i]["adr_Symbol"].ToString(),
                    ID = Convert.ToInt32(dataTable.Rows[i]["kh_Id"]),
                    PESEL = dataTable.Rows[i]["kh_PESEL"].ToString()
                };
                string analitykaO = dataTable.Rows[i]["kh_NrAnalitykaO"].ToString();
                string analitykaD = dataTable.Rows[i]["kh_NrAnalitykaD"].ToString();
                KontrahenciList.Add(k);
                // Keys are contractor ids, so a contractor with two type 1 address rows would make
                // Add throw.
                KontaAnalityczne.Add(k.ID, new Tuple<string, string>(analitykaO, analitykaD));
            }
        }

        /// <summary>
        /// Returns the next document number for a register and fiscal year: the highest existing
        /// number plus one, e.g. 8 when numbers 1 to 7 exist, or 1 when there are none.
        /// </summary>
        public int GetNrRejestr(string rejestr, int dkr_IdRoku)
        {

            var res = 0;
            if (string.IsNullOrEmpty(ConnectionString)) { throw new ArgumentNullException("ConnectionString is null"); }

            using (var db = new Entities(ConnectionString))
            {
                var dok = db.dkr__Dokument.Where(x => x.dkr_Rejestr.Equals(rejestr) && x.dkr_IdRoku == dkr_IdRoku);
                if (dok != null && dok.Count() > 0)
                {
                    res = dok.Max(x => x.dkr_Numer);
                }
            }
            return res += 1;
        }

        /// <summary>
        /// Loads categories, with the name as Kod and the subtitle as Opis, sorted by Kod.
        /// </summary>
        private List<KategoriaKodOpisClass> GetKategorie()
        {
            var res = new List<KategoriaKodOpisClass>();
            using (var db = new Entities(ConnectionString))
            {
                foreach (var k in db.sl_Kategoria)
                {
                    var c = new KategoriaKodOpisClass
                    {
                        ID = k.kat_Id,
                        Kod = k.kat_Nazwa,
                        Opis = k.kat_Podtytul
                    };
                    res.Add(c);
                }
            }

            res = res.OrderBy(t => t.Kod).ToList();

            return res;
        }

        /// <summary>
        /// True when any VAT entry has this document number, whichever contractor it belongs to;
        /// DocumentExist also checks the contractor.
        /// </summary>
        public bool RejestrExist(string nr)
        {
            using (var db = new Entities(ConnectionString))
            {
                return db.vat__EwidVAT.Count(t => t.ev_NrDokumentu == nr) > 0;
            }
        }

        /// <summary>
        /// Saves a purchase VAT entry for the given address and positions; returns true with msg
        /// "OK" and the new entry id, or false with a message and id -1, logging most failures.
        /// </summary>
        public bool AddRejestrVAT(int ewidencja, adr__Ewid knt, string nr_dok, string opis, DateTime data_wystawienia,
            KategoriaKodOpisClass kat, bool odliczaj_po_zapl, DateTime data_otrzym, object rok_rozl, object mies_rozl,
            DateTime data_zaplaty, DateTime data_zak_dost, DateTime termin, bool termin_check, bool nie_podlega_ksieg,
            DaneClass rodzaj, SposobOdliczenia odliczenia, PrzypadekSzczegolny przypadek_szcz,
            List<PozycjaVat> pozycje, out string msg, out int id_wpis_out)
        {
            try
            {
                // A missing transaction type is turned into a localised error that the general
                // handler below returns.
                if (rodzaj == null) { throw new Exception(MainLang.select_type_transaction); }

                var rejestr = new RejestrVatInsertItem
                {
                    Podmiot = new KontrahentItem() { ID = knt.adr_IdObiektu, NIP = knt.adr_NIP, Ulica = knt.adr_Ulica, NrDomu = knt.adr_NrDomu, NrLokalu = knt.adr_NrLokalu, Miejscowosc = knt.adr_Miejscowosc, KodPocztowy = knt.adr_Kod },
                    NumerDokumentu = nr_dok,
                    Typ = TypRejestru.Zakup,
                    Opis = opis,
                    Uwagi = "",
                    DataOtrzymania = data_otrzym,
                    DataWystawienia = data_wystawienia,
                    PrzypadekSzczegolny = przypadek_szcz,
                    TerminCheck = termin_check,
                    Kategoria = new KategoriaKodOpisClass() { ID = kat.ID },
                    RokVat = Convert.ToInt32(rok_rozl),
                    MiesiacVat = Convert.ToInt32(mies_rozl),
                    Termin = termin,
                    DataZaplaty = data_zaplaty,
                    OdliczajVatPoZaplaceniu = odliczaj_po_zapl,
                    DataZakDostawy = data_zak_dost,
                    EwidencjaID = ewidencja,
                    NiePodlegaKsiegowaniu = nie_podlega_ksieg,
                    Rodzaj = rodzaj,
                    SposobOdliczenia = odliczenia,
                    Pozycje = pozycje,
                };

                rejestr.Podmiot.UstawNazwe(knt.adr_NazwaPelna);

                // Without cash-method deduction the payment date is dropped, so CreateEwidObject
                // stores no payment date.
                if (!odliczaj_po_zapl)
                {
                    rejestr.DataZaplaty = null;
                }

                msg = "OK";
                var ewid = CreateEwidObject(rejestr, out msg);
                // CreateEwidObject returns null only for an edit request, which is answered with
                // the localised no-edit message.
                if (ewid == null)
                {
                    id_wpis_out = -1;
                    msg = MainLang.NoEdit;
                    return false;
                }

                msg = "OK";
                id_wpis_out = ewid.ev_Id;
                return true;

            }
            catch (DbEntityValidationException ex1)
            {
                // Every property validation failure of every entity is joined into one message.
                string er = string.Empty;
                foreach (var ef in ex1.EntityValidationErrors)
                {
                    foreach (var ve in ef.ValidationErrors)
                    {
                        er += string.Format(MainLang.ErrorAttribute, ve.PropertyName, ve.ErrorMessage);
                    }
                }
                msg = er;
                id_wpis_out = -1;
                return false;
            }
            catch (System.Data.Entity.Core.EntityException ex2)
            {
                msg = ex2.Message;
                if (ex2.InnerException != null)
                {
                    msg += "\n #1: " + ex2.InnerException.Message;
                    msg += "\n" + ex2.InnerException.Source;
                }
                id_wpis_out = -1;
                ErrorsLog.AddErrorLog(ex2);
                return false;
            }
            catch (Exception ex3)
            {
                ErrorsLog.AddErrorLog(ex3);
                msg = ex3.Message;
                if (ex3.InnerException != null)
                {
                    msg += "\n #2: " + ex3.InnerException.Message;
                    msg += "\n" + ex3.InnerException.Source;
                }
                id_wpis_out = -1;
                return false;
            }
        }

        /// <summary>
        /// Left-pads a document number with zeros to 30 characters so that text sorting follows
        /// length first, e.g. "FV/12" gets 25 leading zeros; numbers of 30 or more characters stay
        /// unchanged.
        /// </summary>
        private string GetNrDokSort(string nr_dok)
        {
            string nr_doc_sort = string.Empty;
            for (int i = 0; i < (30 - nr_dok.Length); i++)
            {
                nr_doc_sort += "0";
            }
            nr_doc_sort += nr_dok;
            return nr_doc_sort;
        }

        /// <summary>
        /// Builds a VAT ledger entry with its positions and JPK markings from an insert item and
        /// saves it in one SaveChanges; an edit request returns null with an error text, and
        /// invalid periods or positions throw.
        /// </summary>
        public vat__EwidVAT CreateEwidObject(RejestrVatInsertItem rvat, out string error)
        {
            error = string.Empty;
            using (var db = new Entities(ConnectionString))
            {
                sl_Kategoria kate = null;
                if (rvat.Kategoria != null)
                {
                    kate = db.sl_Kategoria.FirstOrDefault(y => y.kat_Id == rvat.Kategoria.ID);
                }


                vat__EwidVAT vat = null;
                if (!rvat.Edit)
                {
                    vat = new vat__EwidVAT();

                    // The id comes from the numbering procedure; a value of -1 or lower leaves
                    // ev_Id at its default.
                    var id_v = GetPrimaryKey("vat__EwidVAT");
                    if (id_v > -1)
                        vat.ev_Id = id_v;
                }
                else
                {
                    error = "Brak możliwości edycji";
                    return null;
                }

                vat.ev_IdKh = rvat.Podmiot.ID;
                vat.ev_NrDokumentu = rvat.NumerDokumentu;
                // For a correction the original entry is looked up by contractor and number; each
                // position's net is reduced by the original net of the same rate, e.g. original
                // 100 and new 80 at one rate leaves -20, changing the caller's position objects.
                if (rvat.Korekta)
                {
                    var kor = db.vat__EwidVAT.FirstOrDefault(x => x.ev_IdKh == rvat.Podmiot.ID && x.ev_NrDokumentu == rvat.DokumentKorygowany);
                    if (kor != null)
                    {
                        foreach (var poz in kor.vat_DaneVAT)
                        {
                            var p = rvat.Pozycje.FirstOrDefault(x => (int)x.IdStawka == poz.dv_IdStawkiVAT);
                            if (p != null)
                            {
                                p.KwotaNetto -= poz.dv_Netto;
                            }
                        }
                    }

                    if (kor != null && kor.ev_Id > 0)
                    {
                        vat.ev_KorektaVATIdDokKorygowany = kor.ev_Id;
                    }
                    vat.ev_KorektaVATNrDokKorygowany = rvat.DokumentKorygowany;
                    vat.ev_KorektaVATTyp = 1;
                    // The original entry is tracked by this same context, so the flag set here is
                    // saved with the new entry.
                    if (kor != null)
                    {
                        kor.ev_WlaczKorygowanieVAT = true;
                    }
                }
                // Ledger type 1 means purchase and 0 sales, matching the te_Rodzaj filter in
                // GetEwidencje.
                if (rvat.Typ == TypRejestru.Zakup)
                {
                    vat.ev_Rodzaj = 1;
                }
                else if (rvat.Typ == TypRejestru.Sprzedaz)
                {
                    vat.ev_Rodzaj = 0;
                }
                vat.ev_Ksiegowany = true;
                vat.ev_NazwaKh = rvat.Podmiot.Nazwa1;
                vat.ev_SymbolKh = rvat.Podmiot.Akronim;
                vat.ev_NazwaPelnaKh = rvat.Podmiot.Nazwa;
                vat.ev_UlicaKh = string.IsNullOrEmpty(rvat.Podmiot.Adres) ? rvat.Podmiot.UlicaNrDomuLokalu : rvat.Podmiot.Adres;
                vat.ev_KodPocztowyKh = rvat.Podmiot.KodPocztowy;
                vat.ev_MiastoKh = rvat.Podmiot.Miejscowosc;

                vat.ev_Opis = rvat.Opis;
                vat.ev_Uwagi = rvat.Uwagi;
                vat.ev_TransakcjaVAT = rvat.TransakcjaVat;
                vat.ev_NIPKh = rvat.Podmiot.NIP;
                vat.ev_NrDokumentuSort = GetNrDokSort(rvat.NumerDokumentu);
                vat.ev_DataWpisu = rvat.DataOtrzymania;
                vat.ev_DataSZ = rvat.DataWystawienia;
                vat.ev_MalyPojazd = (int)rvat.PrzypadekSzczegolny;

                vat.ev_PlatnoscKredyt = rvat.TerminCheck;
                vat.ev_RozliczanaUsluga = rvat.VatRozliczanyPrzezUslugobiorce;
                vat.ev_PrzypadekSzczegolnyPIT = (int)rvat.PrzypadekSzczegolnyPit;
                if (rvat.Kategoria != null)
                {
                    vat.ev_IdKategorii = rvat.Kategoria.ID;
                    if (kate != null)
                    {
                        vat.sl_Kategoria = kate;
                    }
                }
                // A year below 2000 or a month below 1 is accepted only with cash-method
                // deduction, and then no deduction month is stored.
                if (rvat.RokVat < 2000 || rvat.MiesiacVat < 1)
                {
                    if (!rvat.OdliczajVatPoZaplaceniu)
                    {
                        throw new Exception(MainLang.IncorrectVatPeriod);
                    }
                }
                else
                {


                    DateTime date = new DateTime(Convert.ToInt32(rvat.RokVat), Convert.ToInt32(rvat.MiesiacVat), 1);

                    // The deduction month is stored as its last day: day 1 of month 4 plus one
                    // month is day 1 of month 5, minus one day gives day 30 of month 4.
                    vat.ev_MiesiacOdliczVAT = date.AddMonths(1).AddDays(-1);

                    // ostatni dzień miesiąca rozliczenia
                }

                vat.ev_TerminPlatnosci = rvat.Termin;
                // The payment date is stored only when it is set and is neither DateTime.MinValue
                // nor DateTime.MaxValue.
                if (rvat.DataZaplaty != null && rvat.DataZaplaty != DateTime.MinValue && rvat.DataZaplaty != DateTime.MaxValue)
                {
                    vat.ev_KorektaVATDataPlatnosci = rvat.DataZaplaty.Value;
                }
                vat.ev_VatMetodaKasowa = rvat.OdliczajVatPoZaplaceniu;

                // Today's date without the time part.
                vat.ev_DataPlatnosciRR = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                vat.ev_DataZakDostawy = rvat.DataZakDostawy;

                if (rvat.TerminKorekty.HasValue)
                {
                    vat.ev_KorektaVATTerminKorekty = rvat.TerminKorekty.Value;
                }

                vat.ev_IdTypuEwidVAT = rvat.EwidencjaID;

                vat.ev_WlaczKorygowanieVAT = rvat.KorygowanieVAT;

                // For these two accounting types the posted flag follows NiePodlegaKsiegowaniu;
                // for every other type it stays true from above.
                if (TypKsiegowosci == TypKsiegowosci.KPiR || TypKsiegowosci == TypKsiegowosci.RyczaltOdPrzychodowEwidencjonowanych)
                {
                    vat.ev_Ksiegowany = !(rvat.NiePodlegaKsiegowaniu);
                }

                if (rvat.Typ == TypRejestru.Zakup)
                {
                    vat.ev_RodzajZakupu = rvat.Rodzaj.Wartosc;
                    vat.ev_SposobOdliczania = (int)rvat.SposobOdliczenia;
                }

                vat.ev_AutoPrzeliczaj = true;

                // Positions must be added before the totals below, which sum vat_DaneVAT; JPK
                // markings use ev_Id, set earlier.
                DodajPozycje(vat, rvat.Pozycje, rvat.Rodzaj, rvat.Waluta);

                DodajJpk(vat, rvat.KodyJpkVat, rvat.OznaczenieDokumentu, rvat.Typ);

                if (rvat.Typ == TypRejestru.Zakup)
                {
                    switch (rvat.SposobOdliczenia)
                    {
                        case SposobOdliczenia.OdliczenieNormatywne:
                        case SposobOdliczenia.Bezposrednio:
                            vat.ev_Netto = vat.vat_DaneVAT.Sum(a => a.dv_Netto);
                            vat.ev_KwotaVAT = vat.vat_DaneVAT.Sum(a => a.dv_KwotaVAT);
                            vat.ev_Brutto = vat.vat_DaneVAT.Sum(a => a.dv_Brutto);
                            break;
                        // Without deduction the gross is booked as net with no VAT, e.g. net 100
                        // and VAT 23 give net 123, VAT 0 and gross 123; any deduction mode not
                        // listed here leaves the purchase totals unset.
                        case SposobOdliczenia.BezOdliczenia:
                            vat.ev_Netto = vat.vat_DaneVAT.Sum(a => a.dv_Brutto);
                            vat.ev_KwotaVAT = 0;
                            vat.ev_Brutto = vat.ev_Netto;
                            break;

                    }
                }
                else
                {
                    vat.ev_Netto = vat.vat_DaneVAT.Sum(a => a.dv_Netto);
                    vat.ev_KwotaVAT = vat.vat_DaneVAT.Sum(a => a.dv_KwotaVAT);
                    vat.ev_Brutto = vat.vat_DaneVAT.Sum(a => a.dv_Brutto);
                }

                db.vat__EwidVAT.Add(vat);

                db.SaveChanges();
                return vat;
            }
        }

        /// <summary>
        /// Adds one JPK marking row to the entry for sales or purchase; nothing is added when the
        /// code list is null, or when it is empty and no document marking is given.
        /// </summary>
        private void DodajJpk(vat__EwidVAT ewidVat, List<KodJPKVatItem> kodyJpk, string oznaczenieDokumentu, TypRejestru typ)
        {
            if (kodyJpk == null) return;
            if (kodyJpk?.Count == 0 && string.IsNullOrEmpty(oznaczenieDokumentu)) return;
            var kody = kodyJpk.Select(x => x.Kod);
            if (typ == TypRejestru.Sprzedaz)
            {
                // The document marking is parsed by enum name; a failed parse leaves the enum's
                // zero value.
                Enum.TryParse(oznaczenieDokumentu, out JpkOznaczenieDowoduSprzedazy oznaczenie);
                var jpk = new vat_OznaczeniaJPKSprzedaz()
                {
                    vjs_IdEwidVAT = ewidVat.ev_Id,
                    vjs_Id = GetPrimaryKey("vat_OznaczeniaJPKSprzedaz"),
                    vjs_SW = kody.Contains("SW"),
                    vjs_EE = kody.Contains("EE"),
                    vjs_TP = kody.Contains("TP"),
                    vjs_TT_WNT = kody.Contains("TT_WNT"),
                    vjs_TT_D = kody.Contains("TT_D"),
                    vjs_MR_T = kody.Contains("MR_T"),
                    vjs_MR_UZ = kody.Contains("MR_UZ"),
                    vjs_I_42 = kody.Contains("I_42"),
                    vjs_I_63 = kody.Contains("I_63"),
                    vjs_B_SPV = kody.Contains("B_SPV"),
                    vjs_B_SPV_DOSTAWA = kody.Contains("B_SPV_DOSTAWA"),
                    vjs_B_MPV_PROWIZJA = kody.Contains("B_MPV_PROWIZJA"),
                    vjs_MPP = kody.Contains("MPP"),
                    vjs_GTU_01 = kody.Contains("GTU_01"),
                    vjs_GTU_02 = kody.Contains("GTU_02"),
                    vjs_GTU_03 = kody.Contains("GTU_03"),
                    vjs_GTU_04 = kody.Contains("GTU_04"),
                    vjs_GTU_05 = kody.Contains("GTU_05"),
                    vjs_GTU_06 = kody.Contains("GTU_06"),
                    vjs_GTU_07 = kody.Contains("GTU_07"),
                    vjs_GTU_08 = kody.Contains("GTU_08"),
                    vjs_GTU_09 = kody.Contains("GTU_09"),
                    vjs_GTU_10 = kody.Contains("GTU_10"),
                    vjs_GTU_11 = kody.Contains("GTU_11"),
                    vjs_GTU_12 = kody.Contains("GTU_12"),
                    vjs_GTU_13 = kody.Contains("GTU_13"),
                    vjs_OznaczenieDowodu = (int)oznaczenie,
                };

                ewidVat.vat_OznaczeniaJPKSprzedaz.Add(jpk);
            }
            else if (typ == TypRejestru.Zakup)
            {
                // Purchase markings keep only the IMP and MPP flags and the document marking.
                Enum.TryParse(oznaczenieDokumentu, out JpkOznaczenieDowoduZakupu oznaczenie);
                var jpk = new vat_OznaczeniaJPKZakup()
                {
                    vjz_IdEwidVAT = ewidVat.ev_Id,
                    vjz_Id = GetPrimaryKey("vat_OznaczeniaJPKZakup"),
                    vjz_IMP = kody.Contains("IMP"),
                    vjz_MPP = kody.Contains("MPP"),
                    vjz_OznaczenieDowodu = (int)oznaczenie
                };

                ewidVat.vat_OznaczeniaJPKZakup.Add(jpk);
            }
        }

        /// <summary>
        /// Turns each position into a vat_DaneVAT row with its own id from GetPrimaryKey, so every
        /// position costs one procedure call.
        /// </summary>
        private void DodajPozycje(vat__EwidVAT rVat, List<PozycjaVat> pozycje, DaneClass rodzaj, string waluta)
        {
            foreach (var item in pozycje)
            {
                vat_DaneVAT dane = new vat_DaneVAT
                {
                    dv_Id = GetPrimaryKey("vat_DaneVAT"),
                    dv_IdStawkiVAT = Convert.ToInt32(item.IdStawka)
                };
                // Only the currency code "PLN" takes the base amounts; any other value, including
                // null, takes the first currency line and throws when the position has none.
                if (waluta == "PLN")
                {
                    dane.dv_KwotaVAT = item.KwotaVat;
                    dane.dv_Brutto = item.KwotaBrutto;
                    dane.dv_Netto = item.KwotaNetto;
                }
                else
                {
                    if (item.PozycjeWaluta.Count > 0)
                    {
                        dane.dv_KwotaVAT = item.PozycjeWaluta[0].Vat;
                        dane.dv_Brutto = item.PozycjeWaluta[0].Brutto;
                        dane.dv_Netto = item.PozycjeWaluta[0].Netto;
                    }
                    else
                    {
                        throw new Exception(MainLang.NoPositionCurrency);
                    }
                }
                dane.dv_IdEwidVAT = rVat.ev_Id;
                // A position without its own type (RodzajID below 1) takes the entry's type, e.g.
                // RodzajID 0 with Kosztowe gives 3; otherwise its own RodzajID is kept.
                if (item.RodzajID < 1 && rodzaj != null)
                {
                    dane.dv_Typ = rodzaj.Wartosc;
                }
                else
                {
                    dane.dv_Typ = item.RodzajID;
                }

                rVat.vat_DaneVAT.Add(dane);
            }
        }

        /// <summary>
        /// Loads the VAT ledger types of one side: te_Rodzaj 1 for purchase, 0 for sales.
        /// </summary>
        private List<EwidencjaItem> GetEwidencje(bool zakup)
        {
            List<EwidencjaItem> res = new List<EwidencjaItem>();
            int rodzaj = 0;
            if (zakup) { rodzaj = 1; }

            if (string.IsNullOrEmpty(ConnectionString)) { throw new ArgumentNullException("ConnectionString is null"); }

            var query = $"SELECT te_Id,te_Nazwa,te_TransakcjaVAT FROM sl_TypEwidVAT where te_Rodzaj={rodzaj}";

            DataTable dataTable = SelectData(query);

            foreach (DataRow dr in dataTable.Rows)
            {
                EwidencjaItem stawka = new EwidencjaItem
                {
                    ID = Convert.ToInt32(dr["te_Id"]),
                    Nazwa = dr["te_Nazwa"].ToString(),
                    TransakcjaVat = Convert.ToInt32(dr["te_TransakcjaVAT"])
                };
                res.Add(stawka);
            }
            return res;
        }

        /// <summary>
        /// Returns the next free analytic account number: one above the larger of the two column
        /// maxima, e.g. 16 for maxima 15 and 9; NULL or non-numeric maxima count as 0, so an empty
        /// table gives 1.
        /// </summary>
        internal int GetKontoAnalityczne()
        {
            if (string.IsNullOrEmpty(ConnectionString)) { throw new ArgumentNullException("ConnectionString is null"); }

            var query = $"SELECT MAX([kh_NrAnalitykaD]) as maxD, Max([kh_NrAnalitykaO]) as maxO" +
                $" FROM [kh__Kontrahent]";

            DataTable dataTable = SelectData(query);
            var maxD = dataTable.Rows[0]["maxD"].ToString();
            int.TryParse(maxD, out int maxd);

            var maxO = dataTable.Rows[0]["maxO"].ToString();
            int.TryParse(maxO, out int maxo);
            if (maxd > maxo)
            {
                return maxd + 1;
            }
            return maxo + 1;
        }

        /// <summary>
        /// Purchase type choices for filtering; value 0 "Wszystkie" appears only here, while
        /// position types below start at 1.
        /// </summary>
        private List<DaneClass> GetRodzaje()
        {
            List<DaneClass> res = new List<DaneClass>
            {
                new DaneClass {Wartosc = 0, Nazwa = "Wszystkie"},
                new DaneClass {Wartosc = 1, Nazwa = "Inwestycyjne" },
                new DaneClass { Wartosc = 2, Nazwa = "Zaopatrzeniowe" },
                new DaneClass { Wartosc = 3, Nazwa = "Kosztowe" }
            };

            return res;
        }

        private List<DaneClass> GetRodzajePozycjeZakup()
        {
            List<DaneClass> res = new List<DaneClass>
            {
                new DaneClass { Wartosc = 1, Nazwa = "Inwestycyjne" },
                new DaneClass { Wartosc = 2, Nazwa = "Zaopatrzeniowe" },
                new DaneClass { Wartosc = 3, Nazwa = "Kosztowe" }
            };
            return res;
        }

        private List<DaneClass> GetRodzajePozycjeSprzedaz()
        {
            List<DaneClass> res = new List<DaneClass>
            {
                new DaneClass { Wartosc = 0, Nazwa = "Sprzedaż" }
            };
            return res;
        }

        /// <summary>
        /// Special VAT case choices; the list order is the display order, and the value is what
        /// CreateEwidObject writes to ev_MalyPojazd.
        /// </summary>
        private List<DaneClass> GetPrzypadkiSzczegolne()
        {
            List<DaneClass> res = new List<DaneClass>
            {
                new DaneClass {Wartosc = 0, Nazwa = "Nie dotyczy"},
                new DaneClass {Wartosc = 1, Nazwa = "Zakup pojazdu z 50% odliczeniem"},
                new DaneClass {Wartosc = 4, Nazwa = "Eksploatacja pojazdu z 50% odliczeniem"},
                new DaneClass {Wartosc = 2, Nazwa = "Zakup paliwa nie podlegający odliczeniu"},
                new DaneClass {Wartosc = 3, Nazwa = "Zakup pojazdu z 60% odliczeniem"},
            };
            return res;
        }

        /// <summary>
        /// Special PIT case choices; the value is written to ev_PrzypadekSzczegolnyPIT.
        /// </summary>
        private List<DaneClass> GetPrzypadkiSzczegolnePit()
        {
            List<DaneClass> res = new List<DaneClass>
            {
                new DaneClass {Wartosc = 0, Nazwa = "Nie dotyczy"},
                new DaneClass {Wartosc = 1, Nazwa = "odliczenie 20% (pojazd wspólnika)"},
                new DaneClass {Wartosc = 2, Nazwa = "odliczenie 75% (środek trwały)"},
            };
            return res;
        }


        public List<DaneClass> GetGrupyKh()
        {
            var res = new List<DaneClass>();
            using (var db = new Entities(ConnectionString))
            {
                foreach (var k in db.sl_GrupaKh)
                {
                    var c = new DaneClass
                    {
                        Wartosc = k.grk_Id,
                        Nazwa = k.grk_Nazwa
                    };
                    res.Add(c);
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the chart of accounts of the fiscal year containing okres, cached per year;
        /// refresh drops that year's cache first, and an unknown year gives an empty list.
        /// </summary>
        public List<KontoKsiegowe> GetKontaKsiegowe(DateTime okres, bool refresh = false)
        {
            var rokRoboczy = GetRokObrotowy(okres);
            if (rokRoboczy == null || rokRoboczy.robr_Id < 0)
            {
                return new List<KontoKsiegowe>();
            }

            if (refresh)
                DictKontaKsiegowe.Remove(rokRoboczy.robr_Id);

            // A cache hit returns the list in load order and leaves KontaKsiegowe unchanged.
            if (DictKontaKsiegowe.TryGetValue(rokRoboczy.robr_Id, out List<KontoKsiegowe> list))
            {
                return list;
            }

            list = new List<KontoKsiegowe>();
            using (var db = new Entities(ConnectionString))
            {
                foreach (var k in db.pk_PlanKont.Where(x => x.ko_IdRokuObrotowego == rokRoboczy.robr_Id))
                {
                    var c = new KontoKsiegowe
                    {
                        Id = k.ko_Id,
                        Nazwa = k.ko_Nazwa,
                        Konto = k.ko_Nr,
                        Syntetyka = k.ko_Syntetyka,
                        Listek = k.ko_JestLisciem,
                        IdSTawkiVat = k.ko_IdStawkiVAT,
                        IdKartoteki = k.ko_IdKartoteki,
                        Kartotekowe = k.ko_Kartotekowe,
                        Rozrachunkowe = k.ko_Rozrachunkowe
                    };
                    list.Add(c);
                }
            }

            // The fresh load returns a copy sorted by account number and stores it in
            // KontaKsiegowe, while the cache keeps the unsorted list.
            KontaKsiegowe = list.OrderBy(x => x.Konto).ToList();
            DictKontaKsiegowe.Add(rokRoboczy.robr_Id, list);
            return KontaKsiegowe;
        }

        /// <summary>
        /// Finds the fiscal year whose from and to dates both include okres; returns a row with
        /// robr_Id -1 when no years exist and null when none covers okres.
        /// </summary>
        public pd_RokObrotowy GetRokObrotowy(DateTime okres)
        {
            using (var db = new Entities(ConnectionString))
            {
                if (db.pd_RokObrotowy.Count() == 0)
                {
                    return new pd_RokObrotowy { robr_Id = -1 };
                }
                var rok1 = db.pd_RokObrotowy.Where(x => x.robr_DataOd <= okres && x.robr_DataDo >= okres).FirstOrDefault();
                if (rok1 != null)
                {
                    return rok1;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the first account with this number across all fiscal years.
        /// </summary>
        public pk_PlanKont Get_PlanKont(string konto)
        {
            using (var db = new Entities(ConnectionString))
            {
                return db.pk_PlanKont.FirstOrDefault(x => x.ko_Nr.Equals(konto));
            }
        }

        /// <summary>
        /// Rebuilds TypyDekretow from the posting registers linked to a VAT ledger type, skipping
        /// the others.
        /// </summary>
        private void GetTypyDekretow()
        {
            TypyDekretow = new List<TypDekretu>();
            using (var db = new Entities(ConnectionString))
            {
                foreach (var k in db.sl_RejestrKsiegowy)
                {
                    if (k.rks_IdTypuEwidVAT != null)
                    {
                        TypyDekretow.Add(new TypDekretu(k.rks_Id, k.rks_Symbol, k.rks_PowiazanieVAT, k.rks_RodzajDowodu, k.rks_IdTypuEwidVAT));
                    }
                }
            }
        }

        public int GetPrimaryKey(string table_name)
        {
            try
            {
                using (var db = new Entities(ConnectionString))
                {

                    var conn = db.Database.Connection as SqlConnection;
                    conn.Open();
                    var sql_cmd = new SqlCommand("spIdentyfikator", conn)
                    {
                        CommandType = CommandType.StoredProcedure,
                        Parameters =
                        {
                            new SqlParameter("@nazwa", table_name),
                            new SqlParameter("@liczba", "1")
                        }
                    };

                    SqlParameter returnVal = new SqlParameter
                    {
                        ParameterName = "@wynik",
                        DbType = System.Data.DbType.Int32,
                        Direction = ParameterDirection.Output
                    };
                    sql_cmd.Parameters.Add(returnVal);
                    sql_cmd.ExecuteReader();
                    conn.Close();

                    return Convert.ToInt32(returnVal.SqlValue.ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorsLog.AddErrorLog(ex);
                throw new Exception(String.Format(Meltalix.Lang.MainLang.ErrorGetIdFor, table_name), ex);
            }
        }


        /// <summary>
        /// True when the contractor already has an entry with this document number; kntId must be a
        /// boxed int.
        /// </summary>
        public bool DocumentExist(string nr, object kntId)
        {
            int? knt_id;
            using (var db = new Entities(ConnectionString))
            {
                knt_id = (int)kntId;
                return db.vat__EwidVAT.Count(q => q.ev_IdKh == knt_id && q.ev_NrDokumentu == nr) > 0;
            }
        }

        /// <summary>
        /// Loads countries into memory first because the CountryItem constructor cannot be used
        /// inside a LINQ to Entities projection.
        /// </summary>
        private List<CountryItem> GetCounties()
        {
            using (var db = new Entities(ConnectionString))
            {
                var countries = db.sl_Panstwo.ToList();
                return countries.Select(p => new CountryItem(p.pa_Id, p.pa_KodPanstwaUE, p.pa_Nazwa)).ToList();
            }
        }

        /// <summary>
        /// Releases only the fixed lists and the settings; the per-company lists are cleared by
        /// Wyloguj.
        /// </summary>
        public void Dispose()
        {
            NazwyStawekVat = null;
            Rodzaj = null;
            RodzajPozycjeZakup = null;
            RodzajPozycjeSprzedaz = null;
            setttings = null;
            PrzypadkiSzczegiolne = null;
            PrzypadkiSzczegolnePit = null;
        }

        /// <summary>
        /// A non-numeric id returns null; numeric ids go to the integer overload.
        /// </summary>
        public object GetDocumentById(string id, params string[] p)
        {
            if (!int.TryParse(id, out var ev_Id))
            {
                return null;
            }
            return GetDocumentById(ev_Id);
        }

        /// <summary>
        /// Returns the VAT entry with this id, or null when none exists or the query fails.
        /// </summary>
        public object GetDocumentById(int id)
        {
            try
            {
                using (var db = new Entities(ConnectionString))
                {
                    return db.vat__EwidVAT.FirstOrDefault(y => y.ev_Id == id);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the contractor tax number and document number of every entry whose deduction month
        /// was two months before today; errors are ignored.
        /// </summary>
        protected override void SendWzorce()
        {
            try
            {
                var rokMies = DateTime.Today.AddMonths(-2).ToString("yyyyMM");
                using (var db = new Entities(ConnectionString))
                {
                    var listaDok = db.vat__EwidVAT.Where(y => y.ev_MiesiacOdliczVAT != null).ToList();
                    // The month comparison runs in memory because DateTime.ToString with a format
                    // cannot be translated to SQL; e.g. for a deduction month of month 3 the key
                    // is the year followed by "03".
                    listaDok = listaDok.Where(w => w.ev_MiesiacOdliczVAT.Value.ToString("yyyyMM") == rokMies).ToList();

                    for (int i = 0; i < listaDok.Count; i++)
                    {
                        base.ContextApp.SendWzorceSoap(listaDok[i].ev_NIPKh, listaDok[i].ev_NrDokumentu);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a receivable item from the finance view row with this id and its contractor; a
        /// missing row gives an empty item.
        /// </summary>
        public PreliminarzItem GetPrzeliminarzItemById(string id)
        {
            var query = "SELECT nzf_Id,nzf_IdAdresu,nzf_Data,nzf_WartoscPierwotna,naleznosc,nzf_NumerPelny,nzf_TerminPlatnosci,DniSpoznienia " +
                        "FROM vwFinanseRozDokumentyWszystkie where nzf_Id = @id";
            DataTable r = SelectData(query, new SqlParameter("@id", (object)id ?? string.Empty));
            if (r.Rows.Count == 0)
            {
                return new PreliminarzItem();
            }
            // The address id is passed as a boxed int, which GetKontrahentById requires.
            var knt = this.GetKontrahentById<KontrahentItem>(Convert.ToInt32(r.Rows[0]["nzf_IdAdresu"].ToString()));

            var pr = new PreliminarzItem
            {
                ZdarzenieId = Convert.ToInt32(r.Rows[0]["nzf_Id"].ToString()),
                DokumentId = Convert.ToInt32(r.Rows[0]["nzf_Id"].ToString()),
                DataWystawienia = Common.Functions.Converters.StringToDate(r.Rows[0]["nzf_Data"].ToString()),
                KwotaFakury = Common.Functions.Converters.StringToDecimal(r.Rows[0]["nzf_WartoscPierwotna"].ToString()),
                KwotaPozostalo = Common.Functions.Converters.StringToDecimal(r.Rows[0]["naleznosc"].ToString()),
                NumerFaktury = r.Rows[0]["nzf_NumerPelny"].ToString(),
                PodmiotEmail = knt.Email,
                PodmiotKod = knt.Akronim,
                PodmiotID = knt.ID,
                PodmiotNazwa = knt.Nazwa,
                PodmiotTelefon = knt.Telefon,
                TerminPlatnosci = Common.Functions.Converters.StringToDate(r.Rows[0]["nzf_TerminPlatnosci"].ToString()),
                PoTerminie = Convert.ToInt32(r.Rows[0]["DniSpoznienia"].ToString())
            };
            return pr;
        }

        public List<WydrukDaneClass> GetWydruki(string type, WydrukTyp wydrukTyp)
        {
            return new List<WydrukDaneClass>();
        }

        /// <summary>
        /// Returns every receivable of view type 39, reading each one again through
        /// GetPrzeliminarzItemById, so n rows cost n further queries.
        /// </summary>
        public List<PreliminarzItem> LoadPrzeliminarzData(DokumentTyp t)
        {
            var res = new List<PreliminarzItem>();
            var query = "SELECT nzf_Id FROM vwFinanseRozDokumentyWszystkie where nzf_Typ = 39";
            DataTable r = SelectData(query);
            foreach (DataRow row in r.Rows)
            {
                res.Add(GetPrzeliminarzItemById(row[0].ToString()));
            }

            return res;
        }

        /// <summary>
        /// Looks up a contractor in the list loaded at login, ignoring dashes and spaces on both
        /// sides, e.g. "12-34 5" matches a stored "12345".
        /// </summary>
        public ExistResult KontrahentExistByNip(string nip)
        {
            var nip1 = nip.Replace("-", "").Replace(" ", "").Trim();
            var k = KontrahenciList.Where(x => x.NIP.Replace("-", "").Replace(" ", "").Trim().Equals(nip1)).FirstOrDefault();
            if (k == null) { return new ExistResult(false); }
            return new ExistResult(true) { ItemId = k.ID };
        }

        /// <summary>
        /// Maps a VAT entry and its rows into a RejestrVatItem; a non-numeric id, a missing entry
        /// or any error gives null.
        /// </summary>
        public T GetRVatByID<T>(string id) where T : class
        {
            if (!int.TryParse(id, out var dokId))
                return null;

            try
            {
                using (var db = new Entities(ConnectionString))
                {
                    var vat = db.vat__EwidVAT.FirstOrDefault(y => y.ev_Id == dokId);
                    if (vat == null) return null;
                    // ev_DataWpisu fills both the operation date and the issue date.
                    var rejestr = new RejestrVatItem { NumerDokumentu = vat.ev_NrDokumentu, DataOperacji = vat.ev_DataWpisu, DataWystawienia = vat.ev_DataWpisu, ID = vat.ev_Id, Pozycje = new List<PozycjaRejestruItem>() };
                    foreach (var daneVat in db.vat_DaneVAT.Where(x => x.dv_IdEwidVAT == vat.ev_Id))
                    {
                        // Each row keeps its stored rate id and is passed StawkiVAT.Stawka23 as
                        // the rate value.
                        rejestr.AddPozycja(daneVat.dv_Netto, daneVat.dv_KwotaVAT, daneVat.dv_Brutto, daneVat.dv_IdStawkiVAT, StawkiVAT.Stawka23);
                    }

                    return rejestr as T;
                }
            }
            catch
            {
                return null;
            }
        }

        public ClientDataModel LoadSynchroData(string klient_id)
        {
            return new ClientDataModel();
        }

        public FaktyraMainApiModel LoadSynchroInvoices(string klient_id)
        {
            return new FaktyraMainApiModel();
        }

        /// <summary>
        /// Returns every bank account, while GetRachunkiBankowe keeps only those with rb_TypObiektu
        /// 0.
        /// </summary>
        public List<BankItem> GetBankiList()
        {
            var res = new List<BankItem>();
            var q = "SELECT [rb_Id],[rb_Bank],[rb_Nazwa],[rb_Numer] FROM [rb__RachBankowy]";
            DataTable r = SelectData(q);
            foreach (DataRow row in r.Rows)
            {
                int id = Convert.ToInt32(row["rb_Id"]);
                string nazwa = row["rb_Bank"].ToString().Trim();
                string akronim = row["rb_Nazwa"].ToString().Trim();
                string nrr = row["rb_Numer"].ToString().Trim();
                res.Add(new BankItem { ID = id, Nazwa = nazwa, Akronim = akronim, NrRozliczeniowy = nrr });
            }
            return res;
        }

        /// <summary>
        /// Maps rate text to a symbol after upper-casing and turning commas into dots, e.g. "23,00
        /// %" gives A and "zw" gives G; any unmatched text also gives G.
        /// </summary>
        public static StawkaVatSymbol GetStawka(string v)
        {
            v = v.ToUpper().Replace(",", ".");
            switch (v)
            {
                case "23.00 %":
                    return StawkaVatSymbol.A;
                case "8.00 %":
                    return StawkaVatSymbol.B;
                case "5.00 %":
                    return StawkaVatSymbol.C;
                case "0.00 %":
                    return StawkaVatSymbol.D;
                case "ZW":
                    return StawkaVatSymbol.G;
                default:
                    return StawkaVatSymbol.G;
            }
        }

        /// <summary>
        /// Filters the JPK codes loaded by GetKodyJpkVat by kind, keeping those of the register's
        /// side or of both sides; other register types give an empty list.
        /// </summary>
        public List<KodJPKVatItem> GetKodyJpkByType(JpkKodRodzaj rodzaj, TypRejestru typ)
        {
            switch (typ)
            {
                case TypRejestru.Zakup:
                    return base.KodyJpkVat.Where(a => a.Rodzaj == rodzaj && (a.Typ == JpkKodTyp.Zakup || a.Typ == JpkKodTyp.Wszystkie)).ToList();
                case TypRejestru.Sprzedaz:
                    return base.KodyJpkVat.Where(a => a.Rodzaj == rodzaj && (a.Typ == JpkKodTyp.Sprzedaz || a.Typ == JpkKodTyp.Wszystkie)).ToList();
                default:
                    return new List<KodJPKVatItem>();
            }
        }

        public void GetKodyJpkVat()
        {
            base.KodyJpkVat = FkSources.KodyJpkList();
        }

        private void GetRachunkiBankowe()
        {
            RachunkiBankowe = new List<RachunekBnkItem>();
            string q = "SELECT * FROM [rb__RachBankowy] where [rb_TypObiektu]=0";
            DataTable r = SelectData(q);
            foreach (DataRow row in r.Rows)
            {
                int id = Convert.ToInt32(row["rb_Id"]);
                string bank = row["rb_Bank"].ToString().Trim();
                string numer = row["rb_Numer"].ToString().Trim();
                RachunkiBankowe.Add(new RachunekBnkItem { Id = id, NazwaBanku = bank, NrRachunku = numer });
            }
        }

        private void GetTransakcjeVatZakup()
        {

        }

        public string GetSqlNameByFirmName(string firma)
        {
            return firma;
        }

        /// <summary>
        /// Finds a loaded VAT rate: A to D by numeric value, N, O and G by exact, case-sensitive
        /// symbol; null when none matches, and an exception for symbols not listed.
        /// </summary>
        public StawkaVat StawkaVatBySymbol(StawkaVatSymbol v)
        {
            switch (v)
            {
                case StawkaVatSymbol.A:
                    return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 23);
                case StawkaVatSymbol.B:
                    return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 8);
                case StawkaVatSymbol.C:
                    return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 5);
                case StawkaVatSymbol.D:
                    return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 0);
                case StawkaVatSymbol.N:
                    return NazwyStawekVat.FirstOrDefault(q => q.Nazwa.Equals("oo"));
                case StawkaVatSymbol.O:
                    return NazwyStawekVat.FirstOrDefault(q => q.Nazwa.Equals("npo"));
                case StawkaVatSymbol.G:
                    return NazwyStawekVat.FirstOrDefault(q => q.Nazwa.Equals("zw"));
            }
            throw new Exception(string.Format(MainLang.no_rate_vat, v.ToString()));
        }

        /// <summary>
        /// Returns book entries with a contractor whose event date falls within start and stop
        /// inclusive; errors give an empty list.
        /// </summary>
        public List<kpr__Ksiega> GetZapisKPR(DateTime start, DateTime stop)
        {
            var list = new List<kpr__Ksiega>();
            try
            {
                using (var db = new Entities(ConnectionString))
                {
                    list = db.kpr__Ksiega.Where(y => y.kpr_IdKh != null &&
                                                        y.kpr_DataZdarzenia >= start &&
                                                        y.kpr_DataZdarzenia <= stop).ToList();
                }
            }
            catch (Exception)
            {

            }
            return list;
        }
        /// <summary>
        /// Returns VAT entries entered within start and stop inclusive, optionally of one type (1
        /// purchase, 0 sales); errors give an empty list.
        /// </summary>
        public List<vat__EwidVAT> GetEwid(DateTime start, DateTime stop, int? rodzaj)
        {
            var list = new List<vat__EwidVAT>();
            try
            {
                using (var db = new Entities(ConnectionString))
                {

                    if (rodzaj == null)
                    {
                        list = db.vat__EwidVAT.Where(y => y.ev_DataWpisu >= start && y.ev_DataWpisu <= stop).ToList();
                    }
                    else
                    {
                        list = db.vat__EwidVAT.Where(y => y.ev_DataWpisu >= start && y.ev_DataWpisu <= stop && y.ev_Rodzaj == rodzaj).ToList();
                    }
                }
            }
            catch
            { }
            return list;
        }

        public bool Zaloguj(string user, string pass, IModuleClass modules)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Finds an address by exact symbol; errors give null.
        /// </summary>
        public adr__Ewid GetKontrahentBySymbol(string symbol)
        {
            try
            {
                using (var db = new Entities(ConnectionString))
                {
                    return db.adr__Ewid.FirstOrDefault(k => k.adr_Symbol.Equals(symbol));
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True when any address has this symbol; errors give false.
        /// </summary>
        public bool KontrahentKodExist(string kod)
        {
            try
            {
                using (var db = new Entities(ConnectionString))
                {
                    return db.adr__Ewid.FirstOrDefault(k => k.adr_Symbol.Equals(kod)) != null;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when any contractor has this PESEL; errors give false.
        /// </summary>
        public bool KontrahentExistByPESEL(string pesel)
        {
            try
            {
                using (var db = new Entities(ConnectionString))
                {
                    return db.kh__Kontrahent.FirstOrDefault(k => k.kh_PESEL.Equals(pesel)) != null;
                }
            }
            catch
            {
                return false;
            }
        }

        public List<ZapisKBItem> GetZapisyKBNierozl(string rachunek, TypRejestru typRejestru)
        {
          return new  List<ZapisKBItem>();
        }

        public List<IListaPlacItem> GetListyPlac(int rok, int miesiac, string firma)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The explicit interface members below forward to the same-named members of ProgramFkBase.
        /// </summary>
        string IProgramFKClass.USER { get => base.USER; set => base.USER = value; }

        string IProgramFKClass.PASS { get => base.PASS; set => base.PASS = value; }

        string IProgramFKClass.LOGIN_FIRM { get => base.LOGIN_FIRM; set => base.LOGIN_FIRM = value; }

        Exception IProgramFKClass.Error => base.Error;
        List<string> IProgramFKClass.Firmy => base.Firmy;
        List<string> IProgramFKClass.FirmyEva => base.FirmyEva;
        List<string> IProgramFKClass.FirmyAll => base.FirmyAll;
        List<KodJPKVatItem> IProgramFKClass.KodyJpkVat { get => base.KodyJpkVat; set => base.KodyJpkVat = value; }
        IWydrukiManager IProgramFKClass.WydrukiManager => base.WydrukiManager;

        List<string> IProgramFKClass.FormyPlatnosci { get => base.FormyPlatnosci; }
        Type IProgramFKClass.LoginDialogType { get => base.LoginDialogType; set => base.LoginDialogType = value; }

        public string GetDatabaseName(string firma)
        {
            return string.Empty;
        }

        public bool PreliminarzItemExist(string id)
        {
            return true;
        }

        public List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
        {
            return new List<RejestrVatItem>();
        }

        void IProgramFKClass.WzorceFvat()
        {
            base.WzorceFvat();
        }

        public NotaOdsetkItem GetNotaOdsetkowa(object id)
        {
            return new NotaOdsetkItem();
        }

        public int GetIloscDokByOkres(TypRejestru typRejestru, DateTime okres)
        {
            return 0;
        }

        List<WydrukDaneClass> IProgramFKClass.GetCustomWydruki(string type)
        {
            return base.GetCustomWydruki(type);
        }

        WydrukDaneClass IProgramFKClass.GetCustomWydruk(int id)
        {
            return base.GetCustomWydruk(id);
        }

        List<KodJPKVatItem> IProgramFKClass.GetKodyJpkByType(TypRejestru typ)
        {
            return base.GetKodyJpkByType(typ);
        }
    }
}

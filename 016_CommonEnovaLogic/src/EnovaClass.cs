/*
 * Connects the program's accounting-system interface to an Enova (Soneta) database. Zaloguj and
 * ZmienFirme log in to the database named before the first '/' of a firm string and then call
 * LoadParams. LoadParams clears every cached list, rebuilds Firma, and when asked reloads the
 * contractors, document definitions, VAT rates, payment methods and other lookup lists that
 * callers read as properties. Most query methods open a short-lived session through
 * Enova.CreateSession and convert Soneta rows into the program's item types. Several of them
 * (DocumentsList, GetRVatByID, StawkaVatBySymbol, SearchEwidencjaSPBySposobZapl) match against
 * those cached lists, so their results hold null entries until LoadParams(true) has run.
 */
using Common.Enova.Logic.Classes;
using Common.Enums;
using Common.FK.Items;
using Common.Functions;
using Telrivan.API.Items;
using Meltalix.Business.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Business.Db;
using Soneta.Core;
using Soneta.CRM;
using Soneta.Deklaracje;
using Soneta.EwidencjaVat;
using Soneta.Kadry;
using Soneta.Kasa;
using Soneta.Types;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Common.Enova.Logic
{
    /// <summary>
    /// Keeps its state in the lookup list properties; each login or firm change refills them for
    /// the current database, so between calls they describe the last firm loaded.
    /// </summary>
    public class EnovaClass : ProgramFkBase, IDisposable, IProgramFKClass
    {
        #region constructor214359241
        /// <summary>
        /// Creates the Enova wrapper before loading the Enova assemblies, so Enova is non-null from
        /// construction onward and every later session is opened through it.
        /// </summary>
        public EnovaClass() : base()
        {
           
            Enova = new EnovaInstance();
            EnovaInstance.LoadEnovaAssemblies();
        }

        #endregion


        #region variables

        /// <summary>
        /// Session factory used by nearly every method below; it is assigned only in the
        /// constructor.
        /// </summary>
        public EnovaInstance Enova { get; private set; }
        #endregion

        #region Listy

        public List<string> RejestryZakup { get; private set; }
        public List<string> RejestrySprzedazy { get; private set; }
        /// <summary>
        /// Has no initial value, so it stays null until GetOperatorzyFirma has run at least once.
        /// </summary>
        public List<string> Operatorzy { get; private set; }

        /// <summary>
        /// Filled by Zaloguj with the names of the DBItems that are not the database itself.
        /// ResetVars does not clear it, so each Zaloguj call appends to the names already present.
        /// </summary>
        public List<string> SlaveDb { get; private set; } = new List<string>();

        /// <summary>
        /// Takes the firm string in the same "database/slave" form as Zaloguj and reads the
        /// operators of the database part only.
        /// </summary>
        public void GetOperatorzyFirma(string firma)
        {

            try
            {
                // For "Firma1/Archiwum" the split gives ["Firma1", "Archiwum"], and only "Firma1"
                // is used as the BusApplication key.
                var v1 = firma.Split('/');
               var list = BusApplication.Instance[v1[0]].Operators;
                
               Operatorzy = list.ToList();
            }
            catch (Exception ex)
            {
                // Any failure, such as a database name that BusApplication cannot resolve, is
                // logged and leaves an empty list rather than null.
                ContextApp.AddLogEx("Błąd pobierania operatorów Enova", ex);
                Operatorzy = new List<string>();
            }


        }

        /// <summary>
        /// The getter builds a new empty list on every read, so anything added to the returned list
        /// is lost.
        /// </summary>
        public List<RachunekBnkItem> RachunkiBankowe => new List<RachunekBnkItem>();

        #endregion

        #region abstractmethods

        public Common.Enums.ProgramFKTyp TypProgramu => Common.Enums.ProgramFKTyp.Enova;

        /// <summary>
        /// Stores the user, password and firm string so ZmienFirme can log in again without asking.
        /// Returns true with an empty err on success. Any exception along the way returns false,
        /// with the exception message in err.
        /// </summary>
        public bool Zaloguj(string server, string firma, string user, string pass, bool winAuth, object dodatkowe, out string err)
        {
            try
            {
               
                this.USER = user;
                this.PASS = pass;
                this.LOGIN_FIRM = firma;
                // The slave part is used only when the string has exactly two parts; "a" or
                // "a/b/c" skip the slave step.
                var f =firma.Split('/');
                
                this.Enova.InitializeAndLogIn(f[0], user, pass);
                if (f.Length==2)
                {
                    this.LoginToSlaveDb(f[1]);


                }

                // Lists the DBItems seen from the logged-in database and keeps the names of all
                // items except the database's own entry.
                foreach (DBItem pl in BusinessModule.GetInstance(Enova.CreateSession(false, false)).DBItems)
                {
                    if (!pl.IsSelfDBItem)
                    {
                        SlaveDb.Add(pl.Name);
                    }
                }

                // The full lists are loaded before OnLogin, so anything that reacts to the login
                // already sees the new firm's data.
                LoadParams(true);
                OnLogin();
                err = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                err = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Always clears every list and rebuilds Firma with owners. With with_params false the
        /// lists stay empty after the clear, so lookups that depend on them return null until a
        /// later call passes true. GetKontrahenci must run before DocumentsList is used, and
        /// LoadSposobZaplaty and LoadEwidencjeSP before GetRVatByID, because those methods search
        /// the lists these calls fill.
        /// </summary>
        void LoadParams(bool with_params)
        {
            ResetVars();
            Firma = GetFirmaDane(true);
            if (with_params)
            {
                GetKontrahenci();
                GetDefinicjeDokumentow();
                GetOdliczenia();
                GetRodzaj();
                LoadOpisy();

                LoadRodzajPodmiotu();
                LoadStatusPodmiotu();
                LoadDefinicjePowstaniaObow();
                LoadSposobZaplaty();
                LoadEwidencjeSP();
                LoadGrupyPoz();
               
                GetKodyJpkVat();
                NazwyStawekVat = GetStawkiVat();
            }
        }

        /// <summary>
        /// Unloads the Enova instance only; the cached lists and the stored credentials are kept.
        /// </summary>
        public void Wyloguj()
        {
            if (Enova != null) Enova.Unload();
        }

        /// <summary>
        /// When no user has been stored yet, nothing has logged in through Zaloguj, so a login
        /// dialog is shown instead. The method then returns whether the dialog produced a result.
        /// </summary>
        public bool ZmienFirme(string firma,bool with_params)
        {
            try
            {
                if (string.IsNullOrEmpty(USER))
                {
                    return ShowLoginDialog(firma);
                }
                else
                {
                    var v1 = firma.Split('/');
                    // Reuses the credentials saved by Zaloguj for the new database part of the
                    // firm string.
                    this.Enova.InitializeAndLogIn(v1[0], this.USER, this.PASS);
                    if (v1.Length == 2)
                    {
                        this.LoginToSlaveDb(v1[1]);


                    }

                    // LOGIN_FIRM changes only after the login succeeds. If InitializeAndLogIn
                    // throws, the catch below returns false and the previous firm name is kept.
                    this.LOGIN_FIRM = firma;
                    this.LoadParams(with_params);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ContextApp.AddLog("Błąd2 [Enova->ZmienFirme]\n" + ex.Message);
                return false;
            }
        }

        private bool ShowLoginDialog(string firma)
        {
            // Builds LoginDialogType by reflection with (this, firma) as constructor arguments.
            // The type must have a matching constructor and implement ILoginFkDialog, otherwise
            // the exception reaches the catch in ZmienFirme.
            return ((ILoginFkDialog)Activator.CreateInstance(LoginDialogType, this, firma)).ShowLoginDlg() != null;
        }

        /// <summary>
        /// Looks up the second part of the firm string by name among the DBItems of the database
        /// that was just logged into. The session is disposed when the block ends.
        /// </summary>
        private void LoginToSlaveDb(string slave_db)
        {
            using (var session = Enova.CreateSession(false, false))
            {
                var beRjT = BusinessModule.GetInstance(session).DBItems.ByName[slave_db];
            }
        }

        /// <summary>
        /// Returns the names of every database registered in BusApplication. These are the values
        /// that can stand before the '/' in a firm string.
        /// </summary>
        protected override List<string> GetFirmyAll()
        {
            var l = new List<string>();
            foreach (Database item in BusApplication.Instance)
            {
                l.Add(item.Name);
            }


            return l;
        }


        /// <summary>
        /// Returns the Enova-specific item type, in line with the KontrahentEnovaItem cast made on
        /// KontrahenciList entries.
        /// </summary>
        public override IKontrahentItem NewKontrahent()
        {
            return new KontrahentEnovaItem();
        }

        /// <summary>
        /// Clears and refills the same list object in place, one entry per contractor in the CRM
        /// module, with no filtering.
        /// </summary>
        public void GetKontrahenci()
        {
            KontrahenciList.Clear();

            using (var session = Enova.CreateSession(false, false))
            {
                foreach (Kontrahent kontrahent in CRMModule.GetInstance(session).Kontrahenci)
                    KontrahenciList.Add(GetKontrahentEnovaItem(kontrahent));
            }
        }

        /// <summary>
        /// Plain variant without the entity-kind fields; the NIP overload of GetKontrahentItem
        /// below uses it.
        /// </summary>
        private KontrahentItem GetKontrahentItem(Kontrahent knt)
        {
            var k = new KontrahentItem
            {
                Nazwa = knt.Nazwa,
                Akronim = knt.Kod,
                ID = knt.ID,
                NIP = knt.NIP,
                PESEL = knt.PESEL,
                Ulica = knt.Adres.Ulica,
                Miejscowosc = knt.Adres.Miejscowosc,
            };

            return k;
        }

        /// <summary>
        /// The two casts copy the numeric enum values. RodzajPodmiotuEnov therefore has to use the
        /// same numbers as the Soneta enums for the names to correspond.
        /// </summary>
        private KontrahentEnovaItem GetKontrahentEnovaItem(Kontrahent knt)
        {
            var k = new KontrahentEnovaItem
            {
                Nazwa = knt.Nazwa,
                Akronim = knt.Kod,
                ID = knt.ID,
                NIP = knt.NIP,
                PESEL = knt.PESEL,
                Ulica = knt.Adres.Ulica,
                Miejscowosc = knt.Adres.Miejscowosc,
                RodzajPodmiotu = (RodzajPodmiotuEnov)knt.RodzajPodmiotu,
                RodzajPodmiotuZakup = (RodzajPodmiotuEnov)knt.RodzajPodmiotuZakup

            };

            return k;
        }

        /// <summary>
        /// Filled with KontrahentEnovaItem by GetKontrahenci, so casts of its entries to
        /// KontrahentEnovaItem, as in GetKontrahentItemByAkronim and DocumentsList, succeed
        /// for these entries.
        /// </summary>
        public List<IKontrahentItem> KontrahenciList { get; set; } = new List<IKontrahentItem>();

        /// <summary>
        /// Filled by GetStawkiVat during LoadParams(true). StawkaVatBySymbol and StawkaVatByName
        /// search it by Nazwa, which holds the rate's Kod.
        /// </summary>
        public List<StawkaVat> NazwyStawekVat { get; private set; } = new List<StawkaVat>();



        /// <summary>
        /// Replaced by LoadParams on every login and firm change.
        /// </summary>
        public FirmaDane Firma { get; set; }

        /// <summary>
        /// Builds the company record from the Core configuration of the current database, with
        /// tax-office codes from CRM. Several fields are fixed values rather than data read from
        /// the database: RodzajKsiegowosci is JDG, PIT4, VAT7 and DRA are true, and the other
        /// declaration flags are false. When dodatkowe is true, the owners are read in the same
        /// session.
        /// </summary>
        public FirmaDane GetFirmaDane(bool dodatkowe)
        {
            var firma = new FirmaDane();
            using (var session = Enova.CreateSession(true, false))
            {
                var coreModule = CoreModule.GetInstance(session);
                var conf = coreModule.Config.Firma;

                firma.NazwaProgramFK = this.LOGIN_FIRM;
                firma.Nazwa1 = conf.Pieczątka.Nazwa;
                firma.Active = true;
                firma.RodzajKsiegowosci = RodzajKsiegowosci.JDG;
                // Uses the local clock's calendar year, not any period stored in the database.
                firma.BiezacyOkresObrach = DateTime.Now.Year;
                // Stores the NIP without dashes, e.g. "123-456-78-90" becomes "1234567890".
                firma.NIP = conf.Pieczątka.NIP.Replace("-", "");
                firma.KodPocztowy = conf.AdresSiedziby.KodPocztowyS;
                firma.Miejscowosc = conf.AdresSiedziby.Miejscowosc;
                firma.NrDomu = conf.AdresSiedziby.NrDomu;
                firma.NrLokalu = conf.AdresSiedziby.NrLokalu;
                firma.Poczta = conf.AdresSiedziby.Poczta;
                firma.Ulica = conf.AdresSiedziby.Ulica;
                firma.Kraj = conf.AdresSiedziby.Kraj;
                firma.Powiat = conf.AdresSiedziby.Powiat;
                firma.Gmina = conf.AdresSiedziby.Gmina;
                firma.Wojewodztwo = conf.AdresSiedziby.Wojewodztwo.ToString();
                firma.Telefon = conf.Kontakt.TelefonKomórkowy;
                firma.Email = conf.Kontakt.EMAIL;
                firma.OsobaFizyczna = conf.DaneEwidencyjne.OsobaFizyczna;

                var sUrzady = CRMModule.GetInstance(session).Config.Urzędy;
                var deklM = DeklaracjeModule.GetInstance(session);
                var deklConfig = deklM.Config;

                firma.Vat9M = false;
                firma.UrzadCelnyAKCWW = "";
                firma.AKCWW = false;

                var urzadSkarbowy = sUrzady.UrządSkarbowy;

                // The three tax-office codes are set only when an office is configured; otherwise
                // they keep whatever FirmaDane starts with.
                if (urzadSkarbowy != null)
                {
                    firma.UrzadSkarbowyVAT7 = urzadSkarbowy.Kod;

                    firma.UrzadSkarbowyPIT8A = urzadSkarbowy.Kod;

                    firma.UrzadSkarbowy = urzadSkarbowy.Kod;
                }

                firma.PIT4 = true;
                firma.CIT2 = false;
                firma.PIT8A = false;
                firma.VAT7 = true;
                firma.VATUE = false;
                firma.PIT5 = false;
                firma.PIT5L = false;
                firma.DRA = true;

                firma.TypDokumentuDlaDeklaracji = "";
                firma.FormaPlatnosciDlaDeklaracji = "";

                firma.IzbaCelnaAKCWW = "";

                firma.OsobaFizyczna = coreModule.Config.Firma.DaneEwidencyjne.OsobaFizyczna;

                if (dodatkowe) firma.Wlasciciele = GetWlasciciele(session);
            }

            return firma;
        }

        /// <summary>
        /// Works in the caller's session, which must still be open. Only employees whose Typ is
        /// Firma or Wlasc become partners, and each one's personal data comes from the history
        /// record valid today.
        /// </summary>
        public List<Wspolnik> GetWlasciciele(Session s)
        {
            var l = new List<Wspolnik>();
            var wlasciciele = KadryModule.GetInstance(s).Pracownicy.WgWlasciciel;

            foreach (Pracownik p in wlasciciele)
                if (p.Typ == Soneta.Kadry.TypPracownika.Firma || p.Typ == Soneta.Kadry.TypPracownika.Wlasc)
                {
                    var w = new Wspolnik { Nazwisko = p.Nazwisko, Imie = p.Imie};
                    // Historia is indexed by today's date, so a later change of address or
                    // document already entered for a future date is not reflected.
                    var hist = p.Historia[Date.Today];
                   w.Imie2 = hist.ImieDrugie;
                   w.ImieOjca = hist.ImieOjca;
                   w.NazwiskoRodoweMatki = hist.NazwiskoRodoweMatki;
                   w.IdDokumentu = hist.Dokument.SeriaNumer;

                   // The bank account is copied only when a default account exists; otherwise
                   // KontoBankowe keeps its initial value.
                   if (p.DomyslnyRachunek != null)
                        w.KontoBankowe = p.DomyslnyRachunek.Rachunek.Numer.Numer;
                    w.MiejsceUrodzenia = hist.Urodzony.Miejsce;
                    w.Narodowosc = hist.Obywatelstwo.Nazwa;
                    w.Nip = hist.NIP;
                    w.PESEL = hist.PESEL;
                    w.PlatnikID = string.Empty;
                    // The document kind is set to this fixed text for every partner, whatever
                    // document the history record holds.
                    w.RodzajDokumentu = "Dowód osobisty";
                    w.TypPitu = 0;

                    // The tax-office code is filled only when the history record names an office.
                    if (hist.Podatki.UrzadSkarbowy != null)
                        w.KodUS = hist.Podatki.UrzadSkarbowy.Kod;

                    w.TypZus = 0;
                    w.ZusID = 0;
                    w.KontoZus = string.Empty;
                    w.ZusPreferenceEnd = DateTime.MinValue;
                   

                    w.Ulica = hist.AdresZameldowania.Ulica;
                    w.NrDomu = hist.AdresZameldowania.NrDomu;
                    w.NrLokalu = hist.AdresZameldowania.NrLokalu;
                    w.Miasto = hist.AdresZameldowania.Miejscowosc;
                    w.KodPocztowy = hist.AdresZameldowania.KodPocztowyS;
                    w.Gmina = hist.AdresZameldowania.Gmina;
                    w.Powiat = hist.AdresZameldowania.Powiat;
                    w.Poczta = hist.AdresZameldowania.Poczta;
                    w.Wojewodztwo = hist.AdresZameldowania.Wojewodztwo.ToString();
                    w.Notatki = string.Empty;
                    w.Aktywny = true;
                    l.Add(w);
                }

            return l;
        }

        /// <summary>
        /// Matches the NIP exactly as stored, with no removal of spaces or dashes
        /// (KontrahentExistByNip does strip them). Returns the first match, or null when there is
        /// none.
        /// </summary>
        public Kontrahent GetKontrahent(string nip)
        {
            using (var session = Enova.CreateSession(true, false))
            {
                var knts = CRMModule.GetInstance(session).Kontrahenci.WgNIP[nip];
                if (knts.Count > 0) return knts.ToArray<Kontrahent>()[0];
            }

            return null;
        }

        public KontrahentItem GetKontrahentItem(string nip)
        {
            using (var session = Enova.CreateSession(true, false))
            {
                var knts = CRMModule.GetInstance(session).Kontrahenci.WgNIP[nip];
                if (knts.Count > 0) return GetKontrahentItem(knts.ToArray<Kontrahent>()[0]);
            }

            return null;
        }

        /// <summary>
        /// Reads the contractor from the database by code. GetKontrahentItemByAkronim below answers
        /// the same question from the cached list instead.
        /// </summary>
        public KontrahentEnovaItem GetKontrahentByAkronim(string kod)
        {
            using (var session = Enova.CreateSession(true, false))
            {
                var knt = CRMModule.GetInstance(session).Kontrahenci.WgKodu[kod];
                return GetKontrahentEnovaItem(knt);
            }
        }

        /// <summary>
        /// Searches only the list loaded by GetKontrahenci and returns null when the code is not
        /// there, including before any load.
        /// </summary>
        public KontrahentEnovaItem GetKontrahentItemByAkronim(string kod)
        {
            return (KontrahentEnovaItem)KontrahenciList.FirstOrDefault(a => a.Akronim == kod);
        }

        /// <summary>
        /// Exact NIP match, like GetKontrahent; true when at least one contractor has it.
        /// </summary>
        public bool KontrahentExist(string nip)
        {
            using (var session = Enova.CreateSession(true, false))
            {
                return CRMModule.GetInstance(session).Kontrahenci.WgNIP[nip].Count > 0;
            }
        }

        /// <summary>
        /// Skips blocked rates. Each entry's Nazwa is the rate Kod and Wartosc is Stawka.Procent
        /// times 100, so a Procent of 0.23 gives 23.
        /// </summary>
        List<StawkaVat> GetStawkiVat()
        {
            var l = new List<StawkaVat>();
            using (var session = Enova.CreateSession(true, false))
            {
                var stawki = CoreModule.GetInstance(session).DefStawekVat;
                foreach (DefinicjaStawkiVat item in stawki)
                {
                    if (item.Zablokowane) continue;
                    var s = new StawkaVat
                    {
                        ID = item.ID,
                        Nazwa = item.Kod,
                        Wartosc = (decimal)item.Stawka.Procent * 100
                    };
                    l.Add(s);
                }
            }

            return l;
        }

        /// <summary>
        /// Both rate lookups use the caller's session, so the returned definition belongs to that
        /// session.
        /// </summary>
        public DefinicjaStawkiVat GetStawkaVATByID(int id, Session session)
        {
            return CoreModule.GetInstance(session).DefStawekVat[id];
        }

        public DefinicjaStawkiVat GetStawkaVATByKod(string kod, Session session)
        {
            return CoreModule.GetInstance(session).DefStawekVat.WgKodu[kod];
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the header with this ID is not a
        /// purchase register header.
        /// </summary>
        public NagEwidencjiVATZakup GetRejestrVat(int id_dok)
        {
            using (var session = Enova.CreateSession(false, false))
            {
                return (NagEwidencjiVATZakup)EwidencjaVatModule.GetInstance(session).NagEwidencjiVATT[id_dok];
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns null into 0 and throws FormatException for non-numeric text.
        /// </summary>
        public DokEwidencji GetDocumentHandl(string id_dok)
        {
            using (var session = Enova.CreateSession(false, false))
            {
                return CoreModule.GetInstance(session).DokEwidencja[Convert.ToInt32(id_dok)];
            }
        }

        /// <summary>
        /// Returns the first document with this number cast to ZakupEwidencja, or null when none
        /// has it. The cast throws when the first document is of another kind.
        /// </summary>
        public ZakupEwidencja GetZakupEwidencja(string nr_dok)
        {
            using (var session = Enova.CreateSession(false, false))
            {
                foreach (var item in CoreModule.GetInstance(session).DokEwidencja.WgNumeruDokumentu[nr_dok])
                    return (ZakupEwidencja)item;
            }

            return null;
        }

        public bool RejestrExist(string numer)
        {
            using (var session = Enova.CreateSession(false, false))
            {
                return EwidencjaVatModule.GetInstance(session).NagEwidencjiVATT.WgNumerDokumentu[numer].Count > 0;
            }
        }

        public List<DaneIdKodClass> DefinicjeDokZakup { get; private set; } = new List<DaneIdKodClass>();
        public List<DaneIdKodClass> DefinicjeDokSprzedaz { get; private set; } = new List<DaneIdKodClass>();

        /// <summary>
        /// Documents of type HandZwk go to the purchase list and Handlowy to the sales list. Both
        /// lists are replaced with new objects before filling.
        /// </summary>
        private void GetDefinicjeDokumentow()
        {
            DefinicjeDokZakup = new List<DaneIdKodClass>();
            DefinicjeDokSprzedaz = new List<DaneIdKodClass>();
            using (var session = Enova.CreateSession(false, false))
            {
                var coreModule = CoreModule.GetInstance(session);

                foreach (DefinicjaDokumentu d in coreModule.DefDokumentow.WgTypu[TypDokumentu.HandZwk])
                {
                    DefinicjeDokZakup.Add(GetDef(d));
                }

                foreach (DefinicjaDokumentu d in coreModule.DefDokumentow.WgTypu[TypDokumentu.Handlowy])
                {
                    DefinicjeDokSprzedaz.Add(GetDef(d));
                }
            }
        }

        public string GetDocumentNumerFromDef(DaneIdKodClass def)
        {
            using (var session = Enova.CreateSession(false, false))
            {
                var coreModule = CoreModule.GetInstance(session);
                var ss = coreModule.DefDokumentow.WgSymbolu[def.Kod];


                return string.Empty;
            }
        }

        /// <summary>
        /// The definition's Symbol becomes Kod, next to its ID, Nazwa and Domyslna flag.
        /// </summary>
        private DaneIdKodClass GetDef(DefinicjaDokumentu d)
        {
            var def = new DaneIdKodClass(d.ID, d.Symbol,d.Nazwa, d.Domyslna);
            
            return def;
        }

        public List<DaneClass> Odliczenia { get; private set; } = new List<DaneClass>();

        /// <summary>
        /// One entry per OdliczeniaVAT value: Wartosc is the numeric value and Nazwa its caption
        /// from Soneta's CaptionAttribute.
        /// </summary>
        private void GetOdliczenia()
        {
            Odliczenia = new List<DaneClass>();
            foreach (OdliczeniaVAT o in Enum.GetValues(typeof(OdliczeniaVAT)))
            {
                var d = new DaneClass
                {
                   
                    Wartosc = (int) o,
                    Nazwa = Soneta.Types.CaptionAttribute.EnumToString(o)
                };

                Odliczenia.Add(d);
            }
        }

        public List<DaneClass> RodzajZakup { get; private set; } = new List<DaneClass>();

        public List<DaneClass> RodzajSprzedaz { get; private set; } = new List<DaneClass>();

        /// <summary>
        /// Both lists come from the Soneta enums rather than the database, with a numeric cut-off
        /// for each.
        /// </summary>
        private void GetRodzaj()
        {
            RodzajZakup = new List<DaneClass>();
            RodzajSprzedaz = new List<DaneClass>();

            foreach (RodzajZakupuVAT rz in Enum.GetValues(typeof(RodzajZakupuVAT)))
            {
                // Purchase kinds numbered 10 or above are left out, and so is 7; a value of 9, for
                // example, is kept.
                if ((int) rz >= 10 || (int) rz == 7) continue;
                var d = new DaneClass
                {
                    Wartosc = (int)rz,
                    Nazwa = Soneta.Types.CaptionAttribute.EnumToString(rz)
                };

                RodzajZakup.Add(d);
            }

            foreach (RodzajSprzedazyVAT rz in Enum.GetValues(typeof(RodzajSprzedazyVAT)))
            {
                // Sales kinds numbered 13 or above are left out.
                if ((int)rz >= 13) continue;
                var d = new DaneClass
                {
                    Wartosc = (int)rz,
                    Nazwa = Soneta.Types.CaptionAttribute.EnumToString(rz)
                };

                RodzajSprzedaz.Add(d);
            }
        }

        public List<string> OpisyZakup { get; private set; } = new List<string>();
        public List<string> OpisySprzedaz { get; private set; } = new List<string>();

        /// <summary>
        /// Reads the text values stored in the business dictionary under the two given keys.
        /// </summary>
        private void LoadOpisy()
        {
            using (var session = Enova.CreateSession(false, false))
            {
                var bm = BusinessModule.GetInstance(session);
                this.OpisyZakup = bm.Dictionary.GetValues("Opis zakupu").ToList();
                this.OpisySprzedaz = bm.Dictionary.GetValues("Opis sprzedaży").ToList();
            }
        }


        public List<DaneClass> RodzajPodmiotu { get; private set; } = new List<DaneClass>();

        /// <summary>
        /// One entry per Soneta.Core.RodzajPodmiotu value, with its numeric value and caption.
        /// LoadStatusPodmiotu below does the same for StatusPodmiotu.
        /// </summary>
        private void LoadRodzajPodmiotu()
        {
            RodzajPodmiotu = new List<DaneClass>();
            foreach (Soneta.Core.RodzajPodmiotu d in Enum.GetValues(typeof(Soneta.Core.RodzajPodmiotu)))
            {
                var dc = new DaneClass
                {
                    Wartosc = (int)d,
                    Nazwa = Soneta.Types.CaptionAttribute.EnumToString(d)
                };

                RodzajPodmiotu.Add(dc);
            }
        }

        public List<DaneClass> StatusPodmiotu { get; private set; } = new List<DaneClass>();

        private void LoadStatusPodmiotu()
        {
            StatusPodmiotu = new List<DaneClass>();
            foreach (Soneta.Core.StatusPodmiotu d in Enum.GetValues(typeof(Soneta.Core.StatusPodmiotu)))
            {
                var dc = new DaneClass
                {
                    Wartosc = (int)d,
                    Nazwa = Soneta.Types.CaptionAttribute.EnumToString(d)
                };

                StatusPodmiotu.Add(dc);
            }
        }

        public List<DaneClass> GrupyPoz { get; private set; } = new List<DaneClass>();

        /// <summary>
        /// Two fixed entries that do not depend on the database: 0 "-" and 1 "MPP".
        /// </summary>
        private void LoadGrupyPoz()
        {
            GrupyPoz = new List<DaneClass>
            {
                new DaneClass
                {
                    Nazwa ="-",
                    Wartosc = 0

                },
                new DaneClass
                {
                    Nazwa ="MPP",
                    Wartosc = 1

                }
            };
        }

        public List<DaneIdKodClass> DefinicjePowstaniaObowZakup { get; private set; } = new List<DaneIdKodClass>();
        public List<DaneIdKodClass> DefinicjePowstaniaObowSprzedaz { get; private set; } = new List<DaneIdKodClass>();

        /// <summary>
        /// Skips blocked definitions and sorts the rest by Typ. Definitions of any other type go
        /// into neither list. The display name is "Kod (PowstanieObowiazku)", so Kod "X" shows as
        /// "X (" followed by the enum's text and ")".
        /// </summary>
        public void LoadDefinicjePowstaniaObow()
        {
            DefinicjePowstaniaObowZakup = new List<DaneIdKodClass>();
            DefinicjePowstaniaObowSprzedaz = new List<DaneIdKodClass>();

            using (var session = Enova.CreateSession(true, false))
            {
                var defs = EwidencjaVatModule.GetInstance(session).DefinicjePOVAT;
                foreach (DefinicjaPowstaniaObowiazkuVAT def in defs)
                {
                    if ( def.Blokada) continue;
                    if (def.Typ == TypTytułuObowiązkuVAT.Zakup)
                    {
                        DefinicjePowstaniaObowZakup.Add(new DaneIdKodClass(def.ID, def.Kod, String.Format("{0} ({1})", def.Kod, def.PowstanieObowiazku.ToString()), null));
                    }
                    else if (def.Typ == TypTytułuObowiązkuVAT.Sprzedaz)
                    {
                        DefinicjePowstaniaObowSprzedaz.Add(new DaneIdKodClass(def.ID, def.Kod, String.Format("{0} ({1})", def.Kod, def.PowstanieObowiazku.ToString()), null));
                    }
                }
            }
        }

        public List<DaneClass> SposobZaplaty { get; private set; } = new List<DaneClass>();

        /// <summary>
        /// Keeps only unblocked payment methods, with their database ID as Wartosc. GetRVatByID
        /// matches a payment's method ID against this list, so a blocked method comes back as null
        /// there.
        /// </summary>
        private void LoadSposobZaplaty()
        {
            SposobZaplaty = new List<DaneClass>();
            using (var session = Enova.CreateSession(true, false))
            {
                var sposoby = KasaModule.GetInstance(session).SposobyZaplaty;
                foreach (Soneta.Kasa.SposobZaplaty s in sposoby)
                {
                    if (s.Blokada) continue;
                    var d = new DaneClass
                    {
                        Wartosc = s.ID,
                        Nazwa = s.Nazwa
                    };

                    SposobZaplaty.Add(d);

                }
            }
        }

        public List<DaneClass> EwidencjeSP { get; private set; } = new List<DaneClass>();
        /// <summary>
        /// Same pattern for cash/bank registers: unblocked entries only, keyed by database ID.
        /// </summary>
        private void LoadEwidencjeSP()
        {
            EwidencjeSP = new List<DaneClass>();
            using (var session = Enova.CreateSession(true, false))
            {
                var ewidencje = KasaModule.GetInstance(session).EwidencjeSP;
                foreach (EwidencjaSP e in ewidencje)
                {
                    if (e.Blokada) continue;
                    var d = new DaneClass
                    {
                        Wartosc = e.ID,
                        Nazwa = e.Nazwa
                    };

                    EwidencjeSP.Add(d);

                }
            }
        }

        /// <summary>
        /// Walks every register in the database, blocked ones included, and stops at the first
        /// whose payment method has this ID. The answer comes from the cached EwidencjeSP list. If
        /// that first register is blocked or the list is not loaded, the result is null even when a
        /// later register also matches.
        /// </summary>
        public DaneClass SearchEwidencjaSPBySposobZapl(int id_sp_zapl)
        {
            using (var session = Enova.CreateSession(true, false))
            {
                var ewidencje = KasaModule.GetInstance(session).EwidencjeSP;
                foreach (EwidencjaSP e in ewidencje)
                {
                    if (e.SposobZaplaty.ID == id_sp_zapl)
                    {
                        return EwidencjeSP.FirstOrDefault(g => g.Wartosc == e.ID);
                    }
                }

            }

            return null;
        }

        /// <summary>
        /// Same pattern as the search above, but for the first register marked Domyslny; the result
        /// is null when it is missing from the cached list.
        /// </summary>
        public DaneClass EwidencjaSPDefault()
        {
            using (var session = Enova.CreateSession(true, false))
            {
                var ewidencje = KasaModule.GetInstance(session).EwidencjeSP;
                foreach (EwidencjaSP e in ewidencje)
                {
                    if (e.Domyslny)
                    {
                        return EwidencjeSP.FirstOrDefault(g => g.Wartosc == e.ID);
                    }
                }

            }

            return null;
        }

        /// <summary>
        /// Sets the lookup lists to null without unloading Enova. ResetVars calls Clear on these
        /// lists, so LoadParams, Zaloguj and ZmienFirme throw NullReferenceException on this object
        /// after Dispose.
        /// </summary>
        public void Dispose()
        {
            DefinicjeDokZakup = null;
            DefinicjeDokSprzedaz = null;
            Odliczenia = null;
            RodzajZakup = null;
            RodzajSprzedaz = null;
            OpisyZakup = null;
            OpisySprzedaz = null;
            RodzajPodmiotu = null;
            StatusPodmiotu = null;
            GrupyPoz = null;
            DefinicjePowstaniaObowZakup = null;
            DefinicjePowstaniaObowSprzedaz = null;
            SposobZaplaty = null;
            EwidencjeSP = null;

        }

        /// <summary>
        /// Returns null when the document is not a HandlowyEwidencja and whenever any exception
        /// occurs, for example when id is not numeric.
        /// </summary>
        public object GetDocumentById(string id, params string[] p)
        {
            try
            {
                return CoreModule.GetInstance(Enova.CreateSession(true, false)).DokEwidencja[Convert.ToInt32(id)] as
                    HandlowyEwidencja;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the NIP and number of every document dated in the current month, from its first to
        /// its last day, through ContextApp.SendWzorceSoap. Any exception ends the loop silently,
        /// so documents after the failing one are not sent.
        /// </summary>
        protected override void SendWzorce()
        {
            try
            {
                using (var session = Enova.CreateSession(false, false))
                {
                    // AddMonths(0) leaves today's date as it is. Run mid-March, for example, the
                    // range covers the whole of March.
                    var date = DateTime.Today.AddMonths(0);
                    var cm = CoreModule.GetInstance(session);

                    var range = new FromTo(CustomDateTime.FirstMonthDay(date),
                        CustomDateTime.LastMonthDay(date));
                    RowCondition rc = new FieldCondition.Contain("DataDokumentu", range);


                    foreach (DokEwidencji de in cm.DokEwidencja.WgData[rc])
                    {
                        ContextApp.SendWzorceSoap(de.Podmiot.NIP, de.NumerDokumentu);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The id text is parsed with Convert.ToInt32 and used as the settlement index key.
        /// </summary>
        public PreliminarzItem GetPrzeliminarzItemById(string id)
        {
            using (var session = Enova.CreateSession(false, false))
            {
                var rozrIdx = KasaModule.GetInstance(session).RozrachunkiIdx[Convert.ToInt32(id)];

                return GetPrzeliminarzItem(rozrIdx);


            }
        }

        public List<WydrukDaneClass> GetWydruki(string type, WydrukTyp wydrukTyp)
        {
            var l = new List<WydrukDaneClass>();
            return l;
        }

        /// <summary>
        /// Reads receivable (Naleznosc) settlement entries and keeps only those whose document is
        /// unsettled or partly settled.
        /// </summary>
        public List<PreliminarzItem> LoadPrzeliminarzData(DokumentTyp t)
        {
            var l = new List<PreliminarzItem>();

            using (var session = Enova.CreateSession(false, false))
            {
                var km = KasaModule.GetInstance(session);
                RowCondition cn = new FieldCondition.Equal("Typ", TypRozrachunku.Naleznosc);
                var r = km.RozrachunkiIdx.WgDokument[cn];
               

                var t1 = r.Count;
                foreach (RozrachunekIdx rz in r)
                {
                    if (rz.Dokument.StanRozliczenia == StanRozliczenia.Nierozliczony || rz.Dokument.StanRozliczenia == StanRozliczenia.CzesciowoRozliczony)
                        l.Add(GetPrzeliminarzItem(rz));

                }

            }

            return l;
        }

        /// <summary>
        /// Casts the settlement's subject to Kontrahent, which throws InvalidCastException for any
        /// other kind of subject. The amount fields take Kwota and the remaining amount takes
        /// DoRozliczenia.
        /// </summary>
        public PreliminarzItem GetPrzeliminarzItem(RozrachunekIdx idx)
        {
            var kontrahent = (Kontrahent)idx.Podmiot;

            var p = new PreliminarzItem
            {
                ZdarzenieId = idx.ID,
                DokumentId = idx.Dokument.ID,
                DataWystawienia = idx.Data,
                KwotaNetto = idx.Kwota.Value,
                KwotaVat = idx.Kwota.Value,
                KwotaFakury = idx.Kwota.Value,
                KwotaPozostalo = idx.DoRozliczenia.Value,
                NumerFaktury = idx.Numer,
                PodmiotEmail = kontrahent.EMAIL,
                PodmiotKod = kontrahent.Kod,
                PodmiotID = kontrahent.ID,
                PodmiotNazwa = kontrahent.Nazwa,
                PodmiotTelefon = kontrahent.Kontakt.TelefonKomorkowy,
                TerminPlatnosci = idx.Termin,
                PoTerminie = new Date(DateTime.Today) - idx.Termin
            };

            return p;
        }

        /// <summary>
        /// Returns the first match's ID when one exists. A null nip or any other exception gives a
        /// false result instead of an error.
        /// </summary>
        public ExistResult KontrahentExistByNip(string nip)
        {
            try
            {
                using (var session = Enova.CreateSession(false, false))
                {

                    var cm = CRMModule.GetInstance(session);
                    // Removes spaces and dashes before the lookup, so "123 456-78-90" is searched
                    // as "1234567890".
                    nip = nip.Replace(" ", "").Replace("-", "");
                    var knt = cm.Kontrahenci.WgNIP[nip].FirstOrDefault();
                    return knt == null ? new ExistResult(false) : new ExistResult(true) { ItemId = knt.ID };

                }

            }
            catch
            {
                return new ExistResult(false);
            }


        }

        /// <summary>
        /// Scans every contractor and compares PESEL exactly; any exception reports false.
        /// </summary>
        public bool KontrahentExistByPESEL(string pesel)
        {
            try
            {
                using (var session = Enova.CreateSession(false, false))
                {
                    var cm = CRMModule.GetInstance(session);
                    foreach (Kontrahent k in cm.Kontrahenci)
                    {
                        if (k.PESEL == pesel) return true;
                    }
                    return false;


                }
            }
            catch
            {
                return false;
            }


        }

     

        /// <summary>
        /// Builds a RejestrVatEnovaItem from a HandlowyEwidencja and returns it as T. The result is
        /// null when the document is of another kind or when T is not a type the item converts to
        /// with `as`. A non-numeric id throws, since nothing here catches it.
        /// </summary>
        public T GetRVatByID<T>(string id) where T : class
        {
            var hEwid = CoreModule.GetInstance(Enova.CreateSession(true, false)).DokEwidencja[Convert.ToInt32(id)] as HandlowyEwidencja;
            if (hEwid == null) return null;
            
            
            var rv = new RejestrVatEnovaItem
            {
                DataOperacji = hEwid.DataOperacji,
                DataWystawienia = hEwid.DataDokumentu,
                NumerDokumentu = hEwid.NumerDokumentu,
                Dokument = hEwid.Numer.Pelny,
                ID = hEwid.ID,
                Podmiot = GetKontrahentByAkronim(hEwid.Podmiot.Kod),
                DefDokumentu = new DefDokumentuFk
                {
                    Symbol = hEwid.Definicja.Symbol
                },

                NumerDodatkowy = hEwid.NumerDodatkowy,
                Opis = hEwid.Opis,
                DataZaewidencjonowania = hEwid.DataZaewidencjonowania,
                StatusPodmiotu = new DaneClass()
                {
                    Wartosc = (int) hEwid.StatusPodmiotu
                },
                RodzajPodmiotu = new DaneClass()
                {
                    Wartosc = (int)hEwid.RodzajPodmiotu
                },
                PodlegaVAT = hEwid.PodlegaVAT,
                DefinicjaPowstaniaObowiazku = new DaneIdKodClass
                {
                    ID=hEwid.NagEwidencjiVAT.DefinicjaPowstaniaObowiazku.ID
                } ,
                DataWplywu = hEwid.DataWplywu,
                DataEwidencji = hEwid.DataEwidencji

            };

            // A document not subject to VAT becomes one position whose net, VAT and gross all
            // equal the document value, with rate ID 0. Payments are copied only in the VAT branch
            // below.
            if (!hEwid.PodlegaVAT)
            {
                rv.AddPozycja(this,hEwid.Wartosc.Value,hEwid.Wartosc.Value, hEwid.Wartosc.Value, 0);
            }
            else
            {


                foreach (ElemEwidencjiVATAkcyzy x in hEwid.NagEwidencjiVAT.Elementy)
                {
                    rv.AddPozycja(this, x.Netto.Value, x.VAT.Value, x.Brutto.Value, x.Stawka.ID);
                }

                foreach (Soneta.Kasa.Platnosc p in hEwid.Platnosci)
                {
                    var pl = new PlatnoscItem
                    {
                        DoRozliczenia = p.DoRozliczenia.Value,
                        Kwota = p.Kwota.Value,
                        Termin = p.Termin,
                        TerminDni = p.TerminDni


                    };

                    // Both lookups search the cached lists, so they give null before
                    // LoadParams(true) or for a blocked method or register.
                    pl.SposobZaplaty = this.SposobZaplaty.FirstOrDefault(d => d.Wartosc == p.SposobZaplaty.ID);
                    pl.EwidencjaSP = this.EwidencjeSP.FirstOrDefault(a => a.Wartosc == p.EwidencjaSP.ID);


                    // Kredyt maps to a receivable and Debet to a liability; any other direction
                    // leaves Rodzaj at its default.
                    if (p.Kierunek == KierunekPlatnosci.Kredyt)
                        pl.Rodzaj = PlatnoscRodzaj.Naleznosc;
                    else if (p.Kierunek == KierunekPlatnosci.Debet)
                        pl.Rodzaj = PlatnoscRodzaj.Zobowiazanie;
                    rv.Platnosci.Add(pl);
                }
            }


            return rv as T;
        }

        public Telrivan.API.Items.ClientDataModel LoadSynchroData(string klient_id)
        {
            return new ClientDataModel();


        }


        public Telrivan.API.Items.FaktyraMainApiModel LoadSynchroInvoices( string klient_id)
        {
            return new FaktyraMainApiModel();


        }

        public List<BankItem> GetBankiList()
        {
            var l = new List<BankItem>();

            return l;


        }

        /// <summary>
        /// Returns the argument unchanged, including any "/slave" part.
        /// </summary>
        public string GetSqlNameByFirmName(string firma)
        {
            return firma;
        }


        /// <summary>
        /// Maps a rate symbol to a cached rate by its Kod: A to "23%", B to "8%", C to "5%" and D
        /// to "0%". G matches "zw" and both O and StawkaNPUE match "np", ignoring case. Any other
        /// symbol, or a Kod spelled differently such as "23" without the percent sign, gives null.
        /// </summary>
        public StawkaVat StawkaVatBySymbol(StawkaVatSymbol v)
        {
            switch (v)
            {
                case StawkaVatSymbol.A:
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "23%");
                case StawkaVatSymbol.B:
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "8%");
                case StawkaVatSymbol.C:
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "5%");
                case StawkaVatSymbol.D:
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "0%");
                case StawkaVatSymbol.G:
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa.ToLower() == "zw");
                case StawkaVatSymbol.O:
                case StawkaVatSymbol.StawkaNPUE:

                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa.ToLower() == "np");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Takes the bare rate text. The C# string switch is case-sensitive, so "23" finds "23%",
        /// while "23%" or "ZW" fall through to null.
        /// </summary>
        public StawkaVat StawkaVatByName(string v)
        {
            switch (v)
            {
                case "23":
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "23%");
                case "8":
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "8%");
                case "5":
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "5%");
                case "0":
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "0%");
                case "zw":
                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa.ToLower() == "zw");

                case "np":

                    return NazwyStawekVat.FirstOrDefault(t => t.Nazwa.ToLower() == "np");
                default:
                    return null;
            }
        }

        public bool KontrahentKodExist(string kod)
        {
            return false;
        }

        public List<ZapisKBItem> GetZapisyKBNierozl(string rachunek, TypRejestru typRejestru)
        {
            return new List<ZapisKBItem>();
        }

        public string GetDatabaseName(string firma)
        {
            return String.Empty;
        }

        public bool PreliminarzItemExist(string id)
        {
            return false;
        }

        public List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
        {
            return new List<RejestrVatItem>();
        }

        public int GetIloscDokByOkres(TypRejestru typRejestru, DateTime okres)
        {
            return 0;
        }

        #endregion
        /// <summary>
        /// Clears the existing list objects in place rather than replacing them. Any caller still
        /// holding one of the old lists sees it emptied.
        /// </summary>
        void ResetVars()
        {
            KontrahenciList.Clear();
            DefinicjeDokZakup.Clear();
            DefinicjeDokSprzedaz.Clear();
            Odliczenia.Clear();
            RodzajZakup.Clear();
            RodzajSprzedaz.Clear();
            OpisyZakup.Clear();
            OpisySprzedaz.Clear();
            RodzajPodmiotu.Clear();
            StatusPodmiotu.Clear();
            DefinicjePowstaniaObowZakup.Clear();
            DefinicjePowstaniaObowSprzedaz.Clear();
            SposobZaplaty.Clear();
            EwidencjeSP.Clear();
            GrupyPoz.Clear();
            KodyJpkVat.Clear();
            NazwyStawekVat.Clear();
        }

        public NotaOdsetkItem GetNotaOdsetkowa(object id)
        {

            var n = new NotaOdsetkItem();

            return n;
        }

        /// <summary>
        /// Every procedure becomes a code. Procedure types not listed in the switch keep the
        /// defaults Span and Zakup.
        /// </summary>
        private void GetKodyJpkVat()
        {
            KodyJpkVat = new List<KodJPKVatItem>();

            using (var session = Enova.CreateSession(true, false))
            {
                var procs = CoreModule.GetInstance(session).ProceduryVAT;
                foreach (ProceduraVAT p in procs)
                {
                    Common.Enums.JpkKodRodzaj rodzaj = JpkKodRodzaj.Span;
                    Common.Enums.JpkKodTyp type = JpkKodTyp.Zakup;

                    switch (p.Typ)
                    {
                        case TypProceduryVAT.ImportTowarow:
                            rodzaj = JpkKodRodzaj.Towar;
                            type = JpkKodTyp.Zakup;
                            break;
                        case TypProceduryVAT.SprzedażEksportowa:
                            rodzaj = JpkKodRodzaj.Eksport;
                            type = JpkKodTyp.Wszystkie;
                            break;
                        case TypProceduryVAT.ZakupEksportowy:
                            rodzaj = JpkKodRodzaj.Eksport;
                            type = JpkKodTyp.Sprzedaz;
                            break;
                        case TypProceduryVAT.SprzedażKrajowa:
                            rodzaj = JpkKodRodzaj.Usługa;
                            type = JpkKodTyp.Wszystkie;
                            break;
                        case TypProceduryVAT.ZakupKrajowy:
                            rodzaj = JpkKodRodzaj.Usługa;
                            type = JpkKodTyp.Sprzedaz;
                            break;

                    }
                    KodyJpkVat.Add(new KodJPKVatItem()
                    {
                        Kod = p.Symbol,
                        Nazwa = p.Nazwa,
                        Id = p.ID,
                        Typ = type,
                        Rodzaj = rodzaj
                    });
                }
            }

        }

        /// <summary>
        /// Compares each document's subject ID with kntId using Equals on the boxed values. kntId
        /// must therefore have the same runtime type as Podmiot.ID; the same number as a string
        /// never matches.
        /// </summary>
        public bool DocumentExist(string numer, object kntId)
        {
            using (var session = Enova.CreateSession(true, false))
            {
                var dok = CoreModule.GetInstance(session).DokEwidencja.WgNumeruDokumentu[numer];
                foreach (DokEwidencji d in dok)
                {
                    if (d.Podmiot.ID.Equals(kntId)) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Scans every document of the chosen type and keeps those dated in the month of okres. The
        /// subject comes from KontrahenciList by ID, so it is null when the contractor list is not
        /// loaded.
        /// </summary>
        public List<RejestrVatEnovaItem> DocumentsList(TypRejestru typ, DateTime okres)
        {

            var l = new List<RejestrVatEnovaItem>();

            // Only the year and month of okres count; any day of a month selects that whole month.
            var ym = new YearMonth(okres.Year, okres.Month);
            using (var session = Enova.CreateSession(true, false))
            {
                var cm = CoreModule.GetInstance(session);
                SubTable st = null;

                // Sales registers read HandZwk documents and every other register type reads
                // Handlowy.
                if (typ == TypRejestru.Sprzedaz)
                {
                    st = cm.DokEwidencja.WgTyp[TypDokumentu.HandZwk];
                }
                else
                {
                    st = cm.DokEwidencja.WgTyp[TypDokumentu.Handlowy];
                }

                foreach (HandlowyEwidencja hd in st)
                {
                    if (hd.DataDokumentu.ToYearMonth() != ym) continue;

                    var item = new RejestrVatEnovaItem
                    {
                        ID = hd.ID,
                        DataEwidencji = hd.DataEwidencji,
                        DataOperacji = hd.DataOperacji,
                        DataWplywu = hd.DataWplywu,
                        DataWystawienia = hd.DataDokumentu,
                        DataZaewidencjonowania = hd.DataZaewidencjonowania,
                        Dokument = hd.NumerDokumentu,
                        NumerDokumentu = hd.Numer.NumerPelny,
                        NumerDodatkowy = hd.NumerDodatkowy,
                        Opis = hd.Opis,
                        Podmiot = (KontrahentEnovaItem)KontrahenciList.FirstOrDefault(q => q.ID == hd.Podmiot.ID),
                        Wartosc = hd.Wartosc.Value

                    };

                    l.Add(item);
                }
            }


            return l;
        }

        public List<ElemEwidencjiVAT> GetPozycjeVatFromDok(string nr)
        {
            using (var session = Enova.CreateSession(true, false))
            {
                // Cast throws InvalidCastException for an element of another type. ToList
                // materialises the result before the session is disposed.
                return EwidencjaVatModule.GetInstance(session).EleEwidencjiVATT.WgNumerDokumentu[nr].Cast<ElemEwidencjiVAT>().ToList();

            }
        }
    }
}

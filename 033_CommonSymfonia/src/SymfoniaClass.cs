/*
 * Links the application to a Symfonia installation through local files, not a database, except for
 * SageStats, which counts documents through DbCore. SymfoniaClass reads the company list once in
 * its constructor, and Zaloguj picks a company from it by database name. Zaloguj then builds
 * FirmaDane and sets FirmaPath from the client folder and the NIP. After that it loads the fixed
 * VAT rates, columns and deductions, plus the contractors from knt.txt and the categories from
 * kategorie.xml. FirmaPath must be set before the file-based loads. Many interface members return
 * new empty objects or fixed values.
 */
using Common.Enums;
using Common.FK.Items;
using Common.FK.Items.Interfaces;
using Common.Functions;
using DbCore = Common.Sage.DB.DbCore;
using Common.Symfonia.Classes;
using Telrivan.API.Items;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telrivan.API;
using Meltalix.Business.Items;
using System.Xml.Serialization;

namespace Common.Symfonia
{
    public class SageStats : StatsFkCore, IStatsFk
    {
        public SageStats(IProgramFKClass program) : base(program)
        {
        }

        /// <summary>
        /// Sales maps to type id 2 and every other register type maps to 3. The program passed to
        /// the constructor must be a SageFiKClass, or the cast throws InvalidCastException.
        /// </summary>
        public int GetFkDocCount(string baza, DateTime start, DateTime stop, TypRejestru typ)
        {
            var typId = typ == TypRejestru.Sprzedaz ? 2 : 3;

            return DbCore.GetDocCount(((SageFiKClass)program).ConnectionString, baza, start, stop, typId);
        }
    }

    public class SymfoniaClass : ProgramFkBase, IProgramFKClass
    {
        /// <summary>
        /// Maps a company name to its folder. GetFirmyAll fills it from MKP.ini.
        /// </summary>
        private readonly Dictionary<string, string> firmy_path;
        /// <summary>
        /// Holds the rows parsed from knt.txt, which GetKontrehentString searches. It stays null
        /// until GetKontrahenci finds the file.
        /// </summary>
        private List<KontrahentSymfonia> kontrahenci_symfonia;
        /// <summary>
        /// The company chosen by Zaloguj. GetFirmaDane reads its name and NIP, so Zaloguj must have
        /// set it before GetFirmaDane runs.
        /// </summary>
        private Firma login_company;
        /// <summary>
        /// Set once, in the constructor, from mkp.firmy.xml. If the file is absent it is set to an
        /// empty company array.
        /// </summary>
        private readonly MKP_Firmy symfonia_firmy;

        public FirmaDane Firma { get; set; }

        public List<StawkaVat> NazwyStawekVat { get; private set; }

        public List<IKontrahentItem> KontrahenciList { get; set; }

        public List<DaneClass> Odliczenia { get; private set; }

        public List<DaneClass> Kolumny { get; private set; }

        public List<Kategoria> Kategorie { get; set; }

        public List<string> RejestryZakup { get; private set; }

        public List<string> RejestrySprzedazy { get; private set; }

        /// <summary>
        /// Each read returns a new empty list, so anything added to the result is lost.
        /// </summary>
        public List<string> Operatorzy => new List<string>();

        public ProgramFKTyp TypProgramu => ProgramFKTyp.Symfonia;

        /// <summary>
        /// Like Operatorzy, each read returns a new empty list.
        /// </summary>
        public List<RachunekBnkItem> RachunkiBankowe => new List<RachunekBnkItem>();

        /// <summary>
        /// The company list lives in ApplicationData under Sage\Config\MKP. With no file the array
        /// is empty, so Zaloguj's lookup finds nothing and login fails with
        /// MainLang.ErrorLoginToCompany rather than a null reference.
        /// </summary>
        public SymfoniaClass()
        {
            firmy_path = new Dictionary<string, string>();
            string myDocs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Sage",
                "Config",
                "MKP",
                "mkp.firmy.xml");

            if (File.Exists(myDocs))
            {
                var text = File.ReadAllText(myDocs);
                symfonia_firmy = MKP_Firmy.DeserializeXml(text);
                
            }
            else
            {
                symfonia_firmy = new MKP_Firmy() { Firma = new Firma[] { } };
            }
        }

        /// <summary>
        /// Only the name and the NIP come from login_company. Address fields are blank, the country
        /// is fixed, VAT7 is true and the other declaration flags are false, and dodatkowe is not
        /// read. For example, NIP "123-456-78-90 " becomes "1234567890". The fiscal year is the
        /// current calendar year at the moment of the call.
        /// </summary>
        public FirmaDane GetFirmaDane(bool dodatkowe)
        {
            FirmaDane ud = new FirmaDane();
            var firma = login_company;
            ud.Nazwa1 = firma.Nazwa;
            ud.NazwaProgramFK = this.LOGIN;
            ud.Active = true;
            ud.RodzajKsiegowosci = RodzajKsiegowosci.KsiegaPodatkowa;
            ud.BiezacyOkresObrach = DateTime.Now.Year;
            ud.NIP = firma.NIP.Replace("-", "").Trim();
            ud.KodPocztowy = "";
            ud.Miejscowosc = "";
            ud.NrDomu = "";
            ud.NrLokalu = "";
            ud.Poczta = "";
            ud.Ulica = "";
            ud.Kraj = "POLSKA";
            ud.Powiat = "";
            ud.Gmina = "";
            ud.Wojewodztwo = "";
            ud.Telefon = "";
            ud.VAT7 = true;
            ud.Vat9M = false;
            ud.UrzadCelnyAKCWW = string.Empty;
            ud.AKCWW = false;
            ud.PIT4 = false;
            ud.UrzadSkarbowyPIT8A = string.Empty;
            ud.CIT2 = false;
            ud.PIT8A = false;
            ud.VATUE = false;
            ud.PIT5 = false;
            ud.PIT5L = false;
            ud.DRA = false;
            ud.TypDokumentuDlaDeklaracji = "";
            ud.FormaPlatnosciDlaDeklaracji = "";
            ud.IzbaCelnaAKCWW = "";
            ud.Email = "";
            ud.REGON = "";
            ud.OsobaFizyczna = false;
            ud.UrzadSkarbowyVAT7 = "";
            ud.UrzadSkarbowy = "";
            return ud;
        }

        /// <summary>
        /// Clears only the three lists that Zaloguj loads. NazwyStawekVat, KontrahenciList and
        /// login_company keep their values, so StawkaVatBySymbol still works after logout.
        /// </summary>
        public void Wyloguj()
        {
            try
            {
                this.Odliczenia = null;
                this.Kolumny = null;
                this.Kategorie = null;
            }
            catch { }
        }

        /// <summary>
        /// Only catalog is used; server, userID, pass, winAuth and dodatkowe are not read. Any
        /// exception, including a failed file load, returns false with its message in err. State
        /// already set by the earlier steps is kept.
        /// </summary>
        public bool Zaloguj(string server, string catalog, string userID, string pass, bool winAuth, object dodatkowe, out string err)
        {
            try
            {
                // The match on Baza is exact and case-sensitive, and the first company with that
                // name wins.
                login_company = symfonia_firmy.Firma.FirstOrDefault(g => g.Baza == catalog);
                if (login_company == null)
                    throw new Exception(string.Format(MainLang.ErrorLoginToCompany, catalog));

                err = String.Empty;
                // Firma must be built before FirmaPath, because the path uses Firma.NIP.
                Firma = GetFirmaDane(false);
                // For example, ClientPath "C:\Klienci" and NIP "1234567890" give
                // "C:\Klienci\1234567890". GetKontrahenci, GetKategorie and AddKontrahent read and
                // write their files there.
                this.FirmaPath = Path.Combine(KonfiguracjaTableHelper.ClientPath, Firma.NIP);
                NazwyStawekVat = GetStawkiVat();
                GetKontrahenci();
                Kolumny = GetKolumny();
                Odliczenia = GetOdliczenia();
                Kategorie = GetKategorie();
                
                return true;
            }
            catch(Exception er)
            {
                err = er.Message;
                return false;
            }
        }

        /// <summary>
        /// The company name is stored in LOGIN, which GetFirmaDane copies into NazwaProgramFK, and
        /// is then used as the catalog for a new login. The error text from Zaloguj is dropped, so
        /// the caller only sees false.
        /// </summary>
        public bool ZmienFirme(string firma, bool with_params)
        {
            try
            {
                string err = String.Empty;
                this.LOGIN = firma;
                bool r = Zaloguj(this.SERVER, firma, this.USER, this.PASS, this.WIN_AUTH, null, out err);
                ;
                return r;
            }
            catch (Exception er)
            {
                return false;
            }
        }

        /// <summary>
        /// Each entry of section "Lista firm" gives a company name as its value. The folder is read
        /// from "Katalogi firm" under the same key. A missing file returns an empty list, and an
        /// exception partway returns the names gathered so far.
        /// </summary>
        protected override List<string> GetFirmyAll()
        {
            List<string> lst = new List<string>();
            try
            {
                string plik_mkp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Sage",
                    "Config",
                    "MKP.ini");
                if (!File.Exists(plik_mkp))
                    return lst;

                Ini.Net.IniFile ini = new Ini.Net.IniFile(plik_mkp);
                foreach (var el in ini.ReadSection("Lista firm"))
                {
                    lst.Add(el.Value);
                    // A repeated company name or a second call overwrites the stored folder for
                    // that name.
                    firmy_path[el.Value] = ini.ReadString("Katalogi firm", el.Key);
                }
            }
            catch { }
            return lst;
        }

        /// <summary>
        /// The list is fixed, with IDs 1 to 6 in this order. Three entries have Wartosc 0, so a
        /// lookup by value alone finds ZW first.
        /// </summary>
        private List<StawkaVat> GetStawkiVat()
        {
            List<StawkaVat> lst = new List<StawkaVat>();

            StawkaVat s23 = new StawkaVat()
            {
                ID = 1,
                Nazwa = "23 %",
                Wartosc = 23
             };

            StawkaVat s8 = new StawkaVat()
            {
                ID = 2,
                Nazwa = "8 %",
                Wartosc = 8
            };

            StawkaVat zw = new StawkaVat()
            {
                ID = 3,
                Nazwa = "ZW",
                Wartosc = 0
            };

            StawkaVat np = new StawkaVat()
            {
                ID = 4,
                Nazwa = "NP",
                Wartosc = 0
            };

            StawkaVat v5 = new StawkaVat()
            {
                ID = 5,
                Nazwa = "5 %",
                Wartosc = 5
            };

            StawkaVat v0 = new StawkaVat()
            {
                ID = 6,
                Nazwa = "0 %",
                Wartosc = 0
            };

            lst.Add(s23);
            lst.Add(s8);
            lst.Add(zw);
            lst.Add(np);
            lst.Add(v5);
            lst.Add(v0);

            return lst;
        }

        /// <summary>
        /// Copies name, address and the dash-free NIP into the common contractor item. ID is not
        /// assigned here.
        /// </summary>
        private KontrahentItem GetKntFromSymfonia(KontrahentSymfonia ks)
        {
            KontrahentItem k = new KontrahentItem()
            {
                KodPocztowy = ks.KodPocztowy,
                Miejscowosc = ks.Miejscowosc,
                Nazwa = ks.Nazwa,
                NIP = ks.NIPBezKresek,
                NrDomu = ks.Dom,
                NrLokalu = ks.Lokal,
                Ulica = ks.Ulica
            };

            return k;
        }

        /// <summary>
        /// KontrahenciList is reset first, so a missing FirmaPath or file gives an empty list
        /// rather than an old one. kontrahenci_symfonia is only replaced when the file exists.
        /// </summary>
        public void GetKontrahenci()
        {
            KontrahenciList = new List<IKontrahentItem>();

            if (String.IsNullOrEmpty(FirmaPath))
                return;

            var path = Path.Combine(this.FirmaPath, "knt.txt");
            if (!File.Exists(path))
                return;

            // Reads with Encoding.Default, the same encoding AddKontrahent writes with.
            this.kontrahenci_symfonia = KontrahentSymfonia.GetKontrhenci(File.ReadAllLines(path, Encoding.Default));

            foreach (var ks in this.kontrahenci_symfonia)
            {
                KontrahenciList.Add(GetKntFromSymfonia(ks));
            }
        }

        /// <summary>
        /// Appends the record's text to knt.txt with no duplicate check on kod or NIP.
        /// KontrahenciList is not updated until GetKontrahenci runs again. A null FirmaPath makes
        /// Path.Combine throw ArgumentNullException, which lands in err.
        /// </summary>
        public bool AddKontrahent(string kod, string nazwa, string nip, string regon, string ulica, string miejsc, string nr_domu, string nr_miesz, string kod_poczt, string email, string tel, string www, out string err)
        {
            try
            {
                KontrahentSymfonia k = new KontrahentSymfonia()
                {
                    Kod = kod,
                    Nazwa = nazwa,
                    REGON = regon,
                    Ulica = ulica,
                    Miejscowosc = miejsc,
                    Dom = nr_domu,
                    Lokal = nr_miesz,
                    KodPocztowy = kod_poczt,
                    Email = email,
                    Telefon1 = tel,
                    WWW = www,
                    NIP = nip
                };



                var s = k.ToString();

                File.AppendAllText(Path.Combine(this.FirmaPath, "knt.txt"),s, Encoding.Default);
                err = string.Empty;
                return true;
            }
            catch(Exception er)
            {
                err = er.Message;
                return false;
            }
        }

        /// <summary>
        /// The list is in display order, with codes 1, 4, 2, 8 rather than sorted by value.
        /// </summary>
        private List<DaneClass> GetOdliczenia()
        {
            List<DaneClass> lst = new List<DaneClass>()
            {
                new DaneClass ()
                {
                    Wartosc = 1,
                    Nazwa = "pełne odliczenie(związany wyłącznie ze sprzedażą opodatkowaną)"
                },
                new DaneClass()
                {
                    Wartosc = 4, Nazwa = "pełne odliczenie(związany ze sprzedażą opodatkowaną i zwolnioną)"
                },
                new DaneClass ()
                {
                    Wartosc = 2,
                    Nazwa = "nie przysługuje odliczenie (związany wyłącznie ze sprzedażą opodatkowaną)"
                },
                new DaneClass() {
                    Wartosc = 8,
                    Nazwa = "nie przysługuje odliczenie (związany ze sprzedażą opodatkowaną i zwolnioną)"
                }
            };
            return lst;
        }

        /// <summary>
        /// The column codes are 10 to 13, in ascending order.
        /// </summary>
        private List<DaneClass> GetKolumny()
        {
            List<DaneClass> lst = new List<DaneClass>()
            {
                new DaneClass()
                {
                    Wartosc = 10,
                    Nazwa = "zakup tomarów handlowych i materiałów"
                },
                new DaneClass()
                {
                    Wartosc = 11, Nazwa = "koszty uboczne zakupu"
                },
                new DaneClass()
                {
                    Wartosc = 12,
                    Nazwa = "wynagrodzenia"
                },
                new DaneClass()
                {
                    Wartosc = 13,
                    Nazwa = "pozostałe wydatki"
                }
            };

            return lst;
        }

        /// <summary>
        /// Returns the stored record text in the same ToString form that AddKontrahent appends. It
        /// searches the cached rows without re-reading knt.txt, so records appended since the last
        /// GetKontrahenci are not found. It returns an empty string when nothing is loaded or
        /// nothing matches.
        /// </summary>
        public string GetKontrehentString(string nip)
        {
            if (this.kontrahenci_symfonia == null)
                return string.Empty;

           // Only a contractor whose NIP equals nip exactly is returned; an empty or null nip
           // matches nothing.
           var k = this.kontrahenci_symfonia.FirstOrDefault(r => !string.IsNullOrEmpty(nip) && r.NIPBezKresek == nip);
            if (k == null)
                return string.Empty;

            return k.ToString();
        }

        /// <summary>
        /// A missing kategorie.xml gives an empty list. A deserialization error propagates to
        /// Zaloguj and fails the login.
        /// </summary>
        private List<Kategoria> GetKategorie()
        {
            List<Kategoria> lst = new List<Kategoria>();
            var plik_kat = Path.Combine(this.FirmaPath, "kategorie.xml");
            if (File.Exists(plik_kat))
            {
                lst = Serialization.DeserializeXmlString<List<Kategoria>>(File.ReadAllText(plik_kat));
            }

            return lst;

        }
        #region IProgramFKClass member
        /// <summary>
        /// Returns a new empty item for any id.
        /// </summary>
        public PreliminarzItem GetPrzeliminarzItemById(string id)
        {
            return new PreliminarzItem();
        }

        public List<WydrukDaneClass> GetWydruki(string type, WydrukTyp wydrukTyp)
        {
            return new List<WydrukDaneClass>();
        }

        public List<PreliminarzItem> LoadPrzeliminarzData(DokumentTyp t)
        {
            return new List<PreliminarzItem>();
        }

        public ClientDataModel LoadSynchroData(string klient_id)
        {
            return new ClientDataModel();
        }

        public FaktyraMainApiModel LoadSynchroInvoices(string klient_id)
        {
            return new FaktyraMainApiModel();
        }

        public List<BankItem> GetBankiList()
        {
            return new List<BankItem>();
        }

        /// <summary>
        /// Returns the company name unchanged as the database name.
        /// </summary>
        public string GetSqlNameByFirmName(string firma)
        {
            return firma;
        }

        public StawkaVat StawkaVatBySymbol(StawkaVatSymbol v)
        {
            // Calling this before login throws, because NazwyStawekVat is still null. The zero
            // rates (ZW, NP, 0 %) are told apart by name.
            switch (v)
            {
                case StawkaVatSymbol.A:
                    return this.NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 23);
                case StawkaVatSymbol.B:
                    return this.NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 8);
                case StawkaVatSymbol.C:
                    return this.NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 5);
                case StawkaVatSymbol.D:
                    return this.NazwyStawekVat.FirstOrDefault(q => q.Nazwa.Equals("0 %"));
                case StawkaVatSymbol.O:
                case StawkaVatSymbol.N:
                    return this.NazwyStawekVat.FirstOrDefault(q => q.Nazwa.Equals("NP"));
                case StawkaVatSymbol.G:
                    return this.NazwyStawekVat.FirstOrDefault(q => q.Nazwa.Equals("ZW"));
                // Any symbol not listed, such as one added to the enum later, throws with the
                // symbol's name in MainLang.no_rate_vat.
                default:
                    throw new Exception(string.Format(MainLang.no_rate_vat, v.ToString()));
            }
        }

        /// <summary>
        /// Reports false for every code.
        /// </summary>
        public bool KontrahentKodExist(string kod)
        {
            return false;
        }

        public ExistResult KontrahentExistByNip(string nip)
        {
            // Reads knt.txt again, so contractors appended by AddKontrahent are found.
            GetKontrahenci();
            // Dashes are removed on both sides, so "123-45" matches "12345". nip and every loaded
            // contractor NIP must be non-null, or Replace throws.
            var k = KontrahenciList.FirstOrDefault(a => a.NIP.Replace("-", "").Equals(nip.Replace("-", "")));
            if (k == null)
            {
                return new ExistResult(false);
            }
            // ItemId comes from the ID that GetKntFromSymfonia leaves unassigned.
            return new ExistResult(true) { ItemId = k.ID };
        }

        public bool KontrahentExistByPESEL(string pesel)
        {
            return false;
        }

        public List<ZapisKBItem> GetZapisyKBNierozl(string rachunek, TypRejestru typRejestru)
        {
            return new List<ZapisKBItem>();
        }

        /// <summary>
        /// Reports true for every document number and contractor.
        /// </summary>
        public bool DocumentExist(string nrDok, object kntId)
        {
            return true;
        }

        public string GetDatabaseName(string firma)
        {
            return string.Empty;
        }

        /// <summary>
        /// Reports true for every id.
        /// </summary>
        public bool PreliminarzItemExist(string id)
        {
            return true;
        }

        public List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
        {
            return new List<RejestrVatItem>();
        }

        public NotaOdsetkItem GetNotaOdsetkowa(object id)
        {
            return new NotaOdsetkItem();
        } 

        /// <summary>
        /// Reports zero for every register and period.
        /// </summary>
        public int GetIloscDokByOkres(TypRejestru typRejestru, DateTime okres)
        {
            return 0;
        }

        #endregion
    }
}

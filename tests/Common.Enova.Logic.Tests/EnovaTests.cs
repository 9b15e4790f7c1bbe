/*
 * Exercises the enova adapter against company databases created per test. NowaBaza opens a new
 * database with one operator and fills it with a company stamp, VAT rates, a purchase document
 * definition, a VAT obligation definition, a payment method with its default register and one
 * contractor; Zaloguj then logs an EnovaClass into it. The tests cover login, company switching,
 * the login dialog, adding and finding contractors, entering purchase invoices and their
 * corrections into the VAT register, and loading a month's declarations. Every test builds its own
 * randomly named database, so none depends on rows written by another.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common.Enova.Dialogs;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.Enums;
using DalreFen.DaneFaktury;
using Meltalix.Data.Items;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Core;
using Soneta.CRM;
using Soneta.Deklaracje;
using Soneta.Deklaracje.PIT;
using Soneta.Deklaracje.VAT;
using Soneta.Deklaracje.ZUS;
using Soneta.EwidencjaVat;
using Soneta.Kasa;
using Soneta.Types;
using Xunit;

namespace Common.Enova.Logic.Tests
{
    public class EnovaTests
    {
        /// <summary>
        /// Credentials of the only operator NowaBaza adds. Every login here uses them, and the
        /// wrong-password test varies only the password.
        /// </summary>
        private const string Operator = "Administrator";
        private const string Haslo = "tajne1";

        /// <summary>The stand-in's database files go to a folder of these tests in the temp folder.</summary>
        static EnovaTests()
        {
            // A static constructor runs before the type is first used, so the variable is set
            // before any test creates a database. The GUID gives each test run a folder of its
            // own.
            Environment.SetEnvironmentVariable("ENOVA_DATA_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "enova-tests-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>A company database of the stand-in, filled the way the program's user fills it.</summary>
        private static string NowaBaza()
        {
            // Eight hex digits of a new GUID keep database names apart between tests of the same
            // run.
            string name = "Firma_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var db = BusApplication.Instance.AddDatabase(name);
            db.AddOperator(Operator, Haslo);
            using (var s = db.Login(false, Operator, Haslo).CreateSession(false, true))
            {
                var core = CoreModule.GetInstance(s);
                core.Config.Firma.Pieczątka.Nazwa = "Biuro Testowe";
                // Stored with dashes, yet the login test expects Firma.NIP as 5250001122, so the
                // adapter returns it without them.
                core.Config.Firma.Pieczątka.NIP = "525-000-11-22";
                // The definition rows are added inside the transaction from Logout(true) and
                // committed with CommitUI. Only after that block is the session saved.
                using (var t = s.Logout(true))
                {
                    var s23 = new DefinicjaStawkiVat { Kod = "23%" };
                    // Percent is held as a fraction: 0.23 here is read back by
                    // StawkaVatByName("23") as Wartosc 23.
                    s23.Stawka.Procent = 0.23m;
                    core.DefStawekVat.AddRow(s23);
                    var s8 = new DefinicjaStawkiVat { Kod = "8%" };
                    s8.Stawka.Procent = 0.08m;
                    core.DefStawekVat.AddRow(s8);
                    // The only purchase document definition. DefinicjeDokZakup.First() in ZFaktury
                    // therefore picks it, and register numbers come out as ZKP/1/2026.
                    core.DefDokumentow.AddRow(new DefinicjaDokumentu { Symbol = "ZKP", Nazwa = "Zakup", Typ = TypDokumentu.HandZwk, Domyslna = true });
                    EwidencjaVatModule.GetInstance(s).DefinicjePOVAT.AddRow(new DefinicjaPowstaniaObowiazkuVAT { Kod = "ZAK", Typ = TypTytułuObowiązkuVAT.Zakup });
                    var przelew = new SposobZaplaty { Nazwa = "Przelew" };
                    KasaModule.GetInstance(s).SposobyZaplaty.AddRow(przelew);
                    // Marked Domyslny so that EwidencjaSPDefault finds it. SposobZaplaty.First()
                    // in ZFaktury finds Przelew, the only method added.
                    KasaModule.GetInstance(s).EwidencjeSP.AddRow(new EwidencjaSP { Nazwa = "Bank", Domyslny = true, SposobZaplaty = przelew });
                    // The one contractor every database starts with. ZFaktury uses it as the
                    // invoice's party, and the duplicate-code test expects the list to stay at
                    // this single entry.
                    CRMModule.GetInstance(s).Kontrahenci.AddRow(new Soneta.CRM.Kontrahent { Kod = "DOSTAWCA", Nazwa = "Dostawca Sp. z o.o.", NIP = "7770001122" });
                    t.CommitUI();
                }
                s.Save();
            }
            return name;
        }

        private static EnovaClass Zaloguj(string baza)
        {
            var enova = new EnovaClass();
            // The adapter's error text is passed as the assert message, so a failed login shows
            // why.
            Assert.True(enova.Zaloguj(string.Empty, baza, Operator, Haslo, false, null, out string err), err);
            return enova;
        }

        [Fact]
        public void Zaloguj_DoBazy_WczytujeFirmeIStawki()
        {
            string baza = NowaBaza();
            var enova = Zaloguj(baza);

            Assert.Equal("5250001122", enova.Firma.NIP);
            Assert.Equal(baza, enova.Firma.NazwaProgramFK);
            Assert.Equal(23m, enova.StawkaVatByName("23").Wartosc);
            Assert.Single(enova.DefinicjeDokZakup, d => d.Kod == "ZKP");
            // Operatorzy is filled by this call. NowaBaza added one operator, hence the
            // one-element list.
            enova.GetOperatorzyFirma(baza);
            Assert.Equal(new[] { Operator }, enova.Operatorzy);
        }

        [Fact]
        public void Zaloguj_ZlymHaslem_Odmawia()
        {
            string baza = NowaBaza();
            var enova = new EnovaClass();

            Assert.False(enova.Zaloguj(string.Empty, baza, Operator, "zle", false, null, out string err));
            Assert.Contains("hasło", err);
        }

        [Fact]
        public void OknoLogowania_PoZatwierdzeniu_ZwracaZalogowanyProgram()
        {
            string baza = NowaBaza();
            LoginEnovaBaseDialog dlg = null;
            Exception error = null;
            DialogResult result = DialogResult.None;
            // Windows Forms dialogs need a single-threaded apartment, so the dialog runs on its
            // own thread, set to STA before Start.
            var ui = new Thread(() =>
            {
                try
                {
                    dlg = new LoginEnovaBaseDialog();
                    dlg.Shown += (s, e) =>
                    {
                        // The company and password are set in Shown, once the dialog's controls
                        // exist, and OK is clicked from there so that ShowDialog returns without
                        // user input.
                        dlg.SetDefaultFirma(baza);
                        ((Control)dlg.Controls.Find("hasloTextEdit", true).Single()).Text = Haslo;
                        ((Button)dlg.Controls.Find("okButton", true).Single()).PerformClick();
                    };
                    result = dlg.ShowDialog();
                }
                catch (Exception ex) { error = ex; }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Join returns false after 60 seconds if the dialog never closed.
            Assert.True(ui.Join(60000), "okno logowania nie zamknęło się");
            Assert.Null(error);

            Assert.Equal(DialogResult.OK, result);
            var enova = Assert.IsType<EnovaClass>(dlg.Program);
            Assert.Equal("5250001122", enova.Firma.NIP);
            // The dialog's result item carries the very EnovaClass instance that logged in.
            Assert.Same(enova, dlg.DialogItemResult.ProgramFK);
        }

        /// <summary>"Zmień firmę" to another company's database: its data is read, not the first company's.</summary>
        [Fact]
        public void ZmienFirme_NaInnaBaze_CzytaJejDane()
        {
            string a = NowaBaza(), b = NowaBaza();
            using (var s = BusApplication.Instance[b].Login(false, Operator, Haslo).CreateSession(false, true))
            {
                // Only database b gets a different NIP. Reading 7770003344 after the switch proves
                // the adapter reads b, not the a it logged into.
                CoreModule.GetInstance(s).Config.Firma.Pieczątka.NIP = "777-000-33-44";
                s.Save();
            }
            var enova = Zaloguj(a);

            Assert.True(enova.ZmienFirme(b, true));
            Assert.Equal("7770003344", enova.Firma.NIP);
            Assert.Equal(b, enova.Firma.NazwaProgramFK);
        }

        [Fact]
        public void Kontrahent_Dodany_JestNaLiscieIZnajdowanyPoNip()
        {
            var enova = Zaloguj(NowaBaza());
            var creator = new PodmiotEnovaCreator(enova);

            bool ok = creator.Create(new KontrahentEnovaItem { Akronim = "NOWY", Nazwa = "Nowy Kontrahent", NIP = "1234563218", Miejscowosc = "Kraków" });

            Assert.True(ok, creator.Error);
            enova.GetKontrahenci();
            // The list is refreshed with GetKontrahenci before it is read, and sorted so that its
            // order does not matter to the check.
            Assert.Equal(new[] { "DOSTAWCA", "NOWY" }, enova.KontrahenciList.Select(k => k.Akronim).OrderBy(a => a));
            // Looked up with dashes although it was stored without them, so the lookup by NIP does
            // not depend on the dashes.
            var exist = enova.KontrahentExistByNip("123-456-32-18");
            Assert.True(exist.Exist);
            // On success, ReturnObject holds the new contractor's id as an int.
            Assert.Equal((int)creator.ReturnObject, exist.ItemId);
            Assert.Equal("Kraków", enova.GetKontrahentItem("1234563218").Miejscowosc);
        }

        [Fact]
        public void Kontrahent_OIstniejacymKodzie_NieJestDodawany()
        {
            var enova = Zaloguj(NowaBaza());
            var creator = new PodmiotEnovaCreator(enova);

            // NowaBaza already put DOSTAWCA in every database, so Create refuses it and adds
            // nothing.
            Assert.False(creator.Create(new KontrahentEnovaItem { Akronim = "DOSTAWCA", Nazwa = "Drugi" }));
            Assert.Contains("już istnieje", creator.Error);
            enova.GetKontrahenci();
            Assert.Single(enova.KontrahenciList);
        }

        [Fact]
        public void Kontrahent_ZListyPoZalogowaniu_ZnajdowanyPoKodzie()
        {
            var enova = Zaloguj(NowaBaza());

            // There is no GetKontrahenci call here, because the contractors are already loaded by
            // the login itself.
            Assert.Equal("Dostawca Sp. z o.o.", enova.GetKontrahentItemByAkronim("DOSTAWCA").Nazwa);
        }

        /// <summary>The register entry as the connector screen builds it from an OCR'd invoice.</summary>
        private static RejestrVatEnovaItem ZFaktury(EnovaClass enova, Faktura f, bool zPlatnoscia)
        {
            // Each database has one document definition and one obligation definition, so First()
            // picks ZKP and ZAK.
            var rv = new RejestrVatEnovaItem
            {
                Typ = TypRejestru.Zakup,
                Dokument = f.NrFaktury.NrFaktury,
                Podmiot = enova.GetKontrahentByAkronim("DOSTAWCA"),
                DefinicjaDokumentu = enova.DefinicjeDokZakup.First(),
                DefinicjaPowstaniaObowiazku = enova.DefinicjePowstaniaObowZakup.First(),
            };
            DateTime data = new DateTime(2026, 11, 5);
            // All four dates are 5 November 2026. The payment term below is 14 days later, 19
            // November.
            rv.DataWplywu = rv.DataEwidencji = rv.DataWystawienia = rv.DataOperacji = data;
            foreach (var p in f.PozycjeFvat.PozycjaNr)
            {
                // The rate is found by the invoice's text, "23" or "8", and passed to AddPozycja
                // by its id.
                var stawka = enova.StawkaVatByName(p.StawkaVat);
                rv.AddPozycja(enova, p.KwotaNetto, p.KwotaVat, p.KwotaBrutto, (int)stawka.ID);
            }
            // One liability for the whole gross, RazemBrutto. For FakturaOcr that is 150 + 27 =
            // 177.
            rv.Platnosci.Add(new PlatnoscItem
            {
                Rodzaj = PlatnoscRodzaj.Zobowiazanie,
                SposobZaplaty = zPlatnoscia ? enova.SposobZaplaty.First() : null,
                EwidencjaSP = enova.EwidencjaSPDefault(),
                Termin = data.AddDays(14),
                Kwota = rv.RazemBrutto
            });
            return rv;
        }

        private static Faktura FakturaOcr()
        {
            var f = new Faktura();
            // Two lines, giving 150 net and 27 VAT in total: 100 net with 23 VAT at 23%, and 50
            // net with 4 VAT at 8%.
            f.NrFaktury.NrFaktury = "FV/77/2026";
            f.PozycjeFvat.PozycjaNr = new[]
            {
                new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23" },
                new NrPozycjiClass { LpPozycji = 2, KwotaNetto = 50m, KwotaVat = 4m, StawkaVat = "8" },
            };
            return f;
        }

        [Fact]
        public void FakturaZakupu_ZOcr_TrafiaDoRejestruVat()
        {
            var enova = Zaloguj(NowaBaza());
            var creator = new RejestrVatEnovaCretor(enova);

            Assert.True(creator.Create(ZFaktury(enova, FakturaOcr(), true)), creator.Error);

            var wynik = (CreateResultItem)creator.ReturnObject;
            Assert.Equal("FV/77/2026", wynik.NrDokumentu);
            // The first ZKP document of 2026 in a fresh database.
            Assert.Equal("ZKP/1/2026", wynik.NrKsiegowy);
            var rv = enova.GetRVatByID<RejestrVatEnovaItem>(creator.IdFk);
            Assert.Equal(150m, rv.RazemNetto);
            Assert.Equal(27m, rv.RazemVat);
            var pl = Assert.Single(rv.Platnosci);
            Assert.Equal(PlatnoscRodzaj.Zobowiazanie, pl.Rodzaj);
            Assert.Equal(177m, pl.Kwota);
            Assert.True(enova.RejestrExist("FV/77/2026"));
        }

        [Fact]
        public void Korekta_FakturyZakupu_WskazujeKorygowanyDokument()
        {
            string baza = NowaBaza();
            var enova = Zaloguj(baza);
            var creator = new RejestrVatEnovaCretor(enova);
            Assert.True(creator.Create(ZFaktury(enova, FakturaOcr(), true)), creator.Error);
            var f = FakturaOcr();
            f.NrFaktury.NrFaktury = "KOR/1/2026";
            var korekta = ZFaktury(enova, f, true);
            // The corrected entry is read back by the id the first creator stored, and the
            // correction must point at it.
            korekta.KorektaDo = enova.GetRVatByID<RejestrVatEnovaItem>(creator.IdFk);

            var creatorKorekty = new RejestrVatEnovaCretor(enova);
            Assert.True(creatorKorekty.Create(korekta), creatorKorekty.Error);

            // Checked through a new session directly on the database, so the link asserted is what
            // was saved, not adapter state.
            using (var s = BusApplication.Instance[baza].Login(false, Operator, Haslo).CreateSession(true, false))
            {
                var dok = CoreModule.GetInstance(s).DokEwidencja[Convert.ToInt32(creatorKorekty.IdFk)];
                Assert.Equal(Convert.ToInt32(creator.IdFk), dok.KorektaDo.ID);
            }
        }

        [Fact]
        public void FakturaZakupu_BezSposobuZaplaty_NicNieZapisuje()
        {
            var enova = Zaloguj(NowaBaza());
            var creator = new RejestrVatEnovaCretor(enova);

            Assert.False(creator.Create(ZFaktury(enova, FakturaOcr(), false)));

            Assert.Equal("Wybierz sposób zapłaty", creator.Error);
            // A refused Create leaves no document of that number in the register.
            Assert.False(enova.RejestrExist("FV/77/2026"));
        }

        [Fact]
        public void Deklaracje_ZMiesiaca_SaWczytywane()
        {
            string baza = NowaBaza();
            using (var s = BusApplication.Instance[baza].Login(false, Operator, Haslo).CreateSession(false, false))
            {
                var dm = DeklaracjeModule.GetInstance(s);
                using (var t = s.Logout(true))
                {
                    // The October VAT-7 is marked Zatwierdzona. Its fields C/VAT and D3/Razem are
                    // expected back as vat_nalezny and vat_naliczony.
                    var vat7 = new VAT7 { Symbol = "VAT-7(21)", RokMiesiac = new YearMonth(2026, 10), Wartosc = 1200m, DoZaplaty = 1200m, Zatwierdzona = true };
                    vat7.Numer.NumerPelny = "VAT-7/10/2026";
                    vat7.SetWartoscPola("C", "VAT", 2300m);
                    vat7.SetWartoscPola("D3", "Razem", 1100m);
                    dm.Deklaracje.AddRow(vat7);
                    var pit5 = new PIT5(true) { Symbol = "PIT-5L(16)", RokMiesiac = new YearMonth(2026, 10), DoZaplaty = 800m };
                    pit5.Wlasciciel = new Soneta.Kadry.Pracownik { Typ = Soneta.Kadry.TypPracownika.Wlasc, Nazwisko = "Nowak" };
                    // The owner's NIP comes from this history entry and is expected back as
                    // ident_wlasciciela.
                    pit5.Wlasciciel.Historia.Add(new Soneta.Kadry.PracHistoria { Od = new Date(2020, 1, 1), NIP = "9990001122" });
                    pit5.SetWartoscPola("C", "PrzychodRazem", 10000m);
                    pit5.SetWartoscPola("J3", "Podatek", 800m);
                    dm.Deklaracje.AddRow(pit5);
                    var dra = new DRA { Symbol = "DRA(19)", RokMiesiac = new YearMonth(2026, 10), Wartosc = 1500m, Społeczne = 1000m, Zdrowotne = 400m, FEP = 100m, Ident = "01" };
                    dra.Podmiot = new Soneta.CRM.Kontrahent { Nazwa = "ZUS" };
                    dm.Deklaracje.AddRow(dra);
                    // A September VAT-7 lies outside the month asked for, so the loader returns
                    // three declarations, not four.
                    dm.Deklaracje.AddRow(new VAT7 { Symbol = "VAT-7(21)", RokMiesiac = new YearMonth(2026, 9) });
                    t.CommitUI();
                }
                s.Save();
            }
            var enova = Zaloguj(baza);
            var loader = new EnovaDeklLoader(enova, null);
            // The loader is told which company to read by OptimaLogin, which carries the enova
            // database name.
            var dane = new DaneDeklaracji { Firma = new Meltalix.DB.Model.Kontrahenci { OptimaLogin = baza } };

            // A day in October 2026 selects that month's declarations.
            var lista = loader.LoadPodatnikData(dane, new DateTime(2026, 10, 20));

            Assert.Equal(3, lista.Count);
            var v = lista.Single(p => p.Typ == Common.Enums.TypDeklaracji.VAT7);
            Assert.Equal(1200m, v.Kwota);
            Assert.Equal(2300m, v.Elementy["vat_nalezny"]);
            Assert.Equal(1100m, v.Elementy["vat_naliczony"]);
            // The version is taken from the symbol: VAT-7(21) gives 21, just as PIT-5L(16) gives
            // the form type 5L.
            Assert.Equal(21, v.Wersjaformularza);
            Assert.Equal("Zatwierdzony", v.Status);
            var p5 = lista.Single(p => p.Typ == Common.Enums.TypDeklaracji.PIT5_L);
            Assert.Equal("5L", p5.TypFormularza);
            Assert.Equal(10000m, p5.Elementy["przychod"]);
            // The PIT-5 is not marked Zatwierdzona, so its status is Bufor.
            Assert.Equal("Bufor", p5.Status);
            Assert.Equal("9990001122", p5.Zmienne["ident_wlasciciela"]);
            var z = lista.Single(p => p.Typ == Common.Enums.TypDeklaracji.ZUS_DRA);
            Assert.Equal(400m, z.Elementy["zdrowotne"]);
            // For DRA, the office name comes from the declaration's Podmiot, ZUS.
            Assert.Equal("ZUS", z.UrzadSkarbowy);
        }
    }
}

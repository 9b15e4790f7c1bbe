/*
 * Runs the JPK analysers end to end against a PostgreSQL database. The constructor opens the
 * database factory, and each test writes JPK_V7M XML files into a temporary folder per client
 * through KlientZPlikiem. JpkLoader.Load fills JpkItems, and an analyser from
 * MainAnalizer<T>.GetInstance() is given Init and then DoAnalize before its ResultsItems are
 * checked. Some tests save the results through AnalizeModuleController and read them back in a new
 * session. Web-service checks use WebServicesProcess: data files are written with Zapisz, and the
 * application's service addresses are pointed at its Url through settings or an environment
 * variable.
 */
using System;
using System.IO;
using System.Linq;
using Common.Enums;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using NHibernate;
using Xunit;

namespace Common.Analizer.Tests
{
    public class JpkAnalizeTests : IDisposable
    {
        /// <summary>
        /// The environment variable overrides the built-in local connection string, so other
        /// databases can be used without changing the code.
        /// </summary>
        internal static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_ANALIZER_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_analizer_test;Username=meltalix;Password=meltalix";

        private readonly DbCore db = new DbCore();
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own uniquely named
        /// temporary folder, which Dispose removes.
        /// </summary>
        private readonly string catalog = Path.Combine(Path.GetTempPath(), "jpk-" + Guid.NewGuid().ToString("N"));

        public JpkAnalizeTests()
        {
            // When creating the factory fails, the assertion message carries the text of db.Error.
            Assert.True(db.CreateDbFactory(ConnectionString, true, false), db.Error?.ToString());
        }

        public void Dispose()
        {
            db.Close();
            // The folder exists only if a test wrote a file; deletion is recursive so client
            // subfolders go too.
            if (Directory.Exists(catalog))
                Directory.Delete(catalog, true);
        }

        /// <summary>
        /// Builds a minimal declaration: the creation timestamp pads the month to two digits, the
        /// Miesiac element does not, and wiersze is inserted unescaped, so callers pass well-formed
        /// row XML.
        /// </summary>
        internal static string JpkV7M(int rok, int miesiac, string wiersze)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<JPK xmlns=\"http://crd.gov.pl/wzor/2021/12/27/11148/\">" +
                "<Naglowek><KodFormularza kodSystemowy=\"JPK_V7M (2)\" wersjaSchemy=\"1-0E\">JPK_VAT</KodFormularza><WariantFormularza>2</WariantFormularza>" +
                "<DataWytworzeniaJPK>" + rok + "-" + miesiac.ToString("00") + "-20T10:00:00</DataWytworzeniaJPK><NazwaSystemu>test</NazwaSystemu>" +
                "<CelZlozenia poz=\"P_7\">1</CelZlozenia><KodUrzedu>1471</KodUrzedu><Rok>" + rok + "</Rok><Miesiac>" + miesiac + "</Miesiac></Naglowek>" +
                "<Ewidencja>" + wiersze + "</Ewidencja></JPK>";
        }

        internal static Kontrahenci KlientZPlikiem(string catalog, string nip, string jpk)
        {
            // "K" plus eight hex characters of a new Guid gives each client its own subfolder, and
            // the same login is stored as OptimaLogin, tying the client to that folder.
            string login = "K" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(Path.Combine(catalog, login));
            File.WriteAllText(Path.Combine(catalog, login, "jpk_v7m.xml"), jpk);
            using (var s = DbCore.GetCurrentSession())
            {
                // The catalog path is stored as the JpkFolder configuration value before the
                // client is saved, so later loads in other sessions can see both.
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.JpkFolder, catalog, s);
                using (var tr = s.BeginTransaction())
                {
                    var knt = new Kontrahenci { Nazwa = "Klient " + login, OptimaLogin = login, NIP = nip };
                    // Saved and committed in its own transaction, so later sessions see the client
                    // and the returned entity carries its assigned ID.
                    s.Save(knt);
                    tr.Commit();
                    return knt;
                }
            }
        }

        [Fact]
        public void JpkFile_LoadedAnalysedAndResultsSaved()
        {
            var jpk = JpkV7M(2024, 3,
                "<SprzedazWiersz><LpSprzedazy>1</LpSprzedazy><KodKrajuNadaniaTIN>PL</KodKrajuNadaniaTIN><NrKontrahenta>5260250274</NrKontrahenta><NazwaKontrahenta>Alfa sp. z o.o.</NazwaKontrahenta>" +
                "<DowodSprzedazy>FV/1/03/2024</DowodSprzedazy><DataWystawienia>2024-03-05</DataWystawienia><GTU_12>1</GTU_12><K_19>100.00</K_19><K_20>23.00</K_20></SprzedazWiersz>" +
                "<SprzedazWiersz><LpSprzedazy>2</LpSprzedazy><NrKontrahenta>7740001454</NrKontrahenta><NazwaKontrahenta>Beta SA</NazwaKontrahenta>" +
                "<DowodSprzedazy>FV/9/11/2023</DowodSprzedazy><DataWystawienia>2024-03-06</DataWystawienia><DataSprzedazy>2023-11-30</DataSprzedazy><K_19>200.00</K_19><K_20>46.00</K_20></SprzedazWiersz>" +
                "<ZakupWiersz><LpZakupu>1</LpZakupu><NrDostawcy>5270103391</NrDostawcy><NazwaDostawcy>Gamma</NazwaDostawcy><DowodZakupu>Z/3/2024</DowodZakupu><DataZakupu>2024-03-02</DataZakupu><K_42>50.00</K_42><K_43>11.50</K_43></ZakupWiersz>");
            var knt = KlientZPlikiem(catalog, "1234563218", jpk);

            using (var s = DbCore.GetCurrentSession())
            {
                var loader = new JpkLoader(s);
                loader.Load(knt.OptimaLogin, DateTime.Now.AddDays(-1), new DateTime(2024, 3, 1));
                var item = Assert.Single(loader.JpkItems);
                Assert.Equal(3, item.Items.Count);
                // Gross for the first sales row is net plus tax: 100.00 + 23.00 = 123.
                Assert.Equal(123m, item.Items[0].Brutto);
                // The GTU_12 flag of the first row surfaces in KodyJpk.
                Assert.Equal("GTU_12", item.Items[0].KodyJpk);

                var analizer = new MainAnalizer<DateAnalizer>().GetInstance();
                analizer.Init(s, s.Get<Kontrahenci>(knt.ID));
                analizer.DoAnalize(new AnalizParams(), item);
                // Only the second sales row has a DataSprzedazy outside the declaration's month.
                // The first sales row and the purchase row have no sale date, so exactly one
                // result is expected.
                var wynik = Assert.Single(analizer.ResultsItems);
                Assert.Equal("FV/9/11/2023", wynik.NrFaktury);
                // The message quotes the sale date in dd-MM-yyyy form.
                Assert.Contains("30-11-2023", wynik.Message);

                // Results are stored against the loaded JpkFile together with the analyser's
                // AnalizeType, which later keys them on reading.
                new AnalizeModuleController(s).SaveAnalizeResults(item.JpkFile, analizer.ResultsItems, analizer.AnalizeType);
            }

            // A new session reads back what the first one saved.
            using (var s = DbCore.GetCurrentSession())
            {
                var plik = s.Query<JpkFile>().Single(x => x.Klient.ID == knt.ID);
                Assert.Equal(2024, plik.Rok);
                var zapisane = new AnalizeModuleController(s).GetAnalizeResults(plik);
                // GetAnalizeResults groups stored results by AnalizeType; the date analyser's
                // result comes back under DatySprzedazy.
                Assert.Equal("FV/9/11/2023", Assert.Single(zapisane[AnalizeType.DatySprzedazy]).NrFaktury);
            }
        }

        /// <summary>
        /// A sale dated in another month of the declaration's year is flagged as well.
        /// </summary>
        [Fact]
        public void DataSprzedazyZInnegoMiesiacaTegoSamegoRoku()
        {
            var jpk = JpkV7M(2024, 3,
                "<SprzedazWiersz><LpSprzedazy>1</LpSprzedazy><NrKontrahenta>5260250274</NrKontrahenta><NazwaKontrahenta>Alfa sp. z o.o.</NazwaKontrahenta>" +
                "<DowodSprzedazy>FV/7/02/2024</DowodSprzedazy><DataWystawienia>2024-03-01</DataWystawienia><DataSprzedazy>2024-02-27</DataSprzedazy><K_19>100.00</K_19><K_20>23.00</K_20></SprzedazWiersz>");
            // The file is for March, while the sale date falls in February of the same year, so
            // the check is on the month and not only on the year.
            var knt = KlientZPlikiem(catalog, "1234563218", jpk);

            using (var s = DbCore.GetCurrentSession())
            {
                var loader = new JpkLoader(s);
                loader.Load(knt.OptimaLogin, DateTime.Now.AddDays(-1), new DateTime(2024, 3, 1));
                var analizer = new MainAnalizer<DateAnalizer>().GetInstance();
                analizer.Init(s, s.Get<Kontrahenci>(knt.ID));
                analizer.DoAnalize(new AnalizParams(), loader.JpkItems.Single());

                var wynik = Assert.Single(analizer.ResultsItems);
                Assert.Equal("FV/7/02/2024", wynik.NrFaktury);
                Assert.Contains("27-02-2024", wynik.Message);
            }
        }

        /// <summary>
        /// A purchase whose number holds the letter O where last month's JPK of the same supplier
        /// holds a zero is reported as a document with a look-alike number.
        /// </summary>
        [Fact]
        public void DuplikatNumerZLiteraOZamiastZera()
        {
            // The March purchase number uses the letter O; the February file for the same
            // supplier, written next to it, uses the digit zero.
            var knt = KlientZPlikiem(catalog, "1234563218", JpkV7M(2024, 3,
                "<ZakupWiersz><LpZakupu>1</LpZakupu><NrDostawcy>5270103391</NrDostawcy><NazwaDostawcy>Gamma</NazwaDostawcy><DowodZakupu>FZ/1O/24</DowodZakupu><DataZakupu>2024-03-02</DataZakupu><K_42>50.00</K_42><K_43>11.50</K_43></ZakupWiersz>"));
            File.WriteAllText(Path.Combine(catalog, knt.OptimaLogin, "jpk_v7m_luty.xml"), JpkV7M(2024, 2,
                "<ZakupWiersz><LpZakupu>1</LpZakupu><NrDostawcy>5270103391</NrDostawcy><NazwaDostawcy>Gamma</NazwaDostawcy><DowodZakupu>FZ/10/24</DowodZakupu><DataZakupu>2024-02-02</DataZakupu><K_42>80.00</K_42><K_43>18.40</K_43></ZakupWiersz>"));

            using (var s = DbCore.GetCurrentSession())
            {
                var loader = new JpkLoader(s);
                loader.Load(knt.OptimaLogin, DateTime.Now.AddDays(-1), new DateTime(2024, 3, 1));
                var analizer = new MainAnalizer<DuplicateAnalizer>().GetInstance();
                analizer.Init(s, s.Get<Kontrahenci>(knt.ID));
                // MiesiaceWstecz is 1 here. The reported number is the February row's, so the
                // earlier month's file is compared with the current one.
                analizer.DoAnalize(new AnalizParams { MiesiaceWstecz = 1 }, loader.JpkItems.Single());

                var wynik = Assert.Single(analizer.ResultsItems);
                Assert.Equal("FZ/10/24", wynik.NrFaktury);
                // The message quotes the earlier look-alike number.
                Assert.Contains("podobnym numerze FZ/10/24", wynik.Message);
            }
        }

        /// <summary>
        /// Reads the Default instance of the Settings class in the Meltalix.Business assembly by
        /// reflection. Writing through its indexer changes service addresses in the running process
        /// only. If the type or property name stops matching, GetType or GetProperty yields null
        /// and the chain throws.
        /// </summary>
        private static System.Configuration.ApplicationSettingsBase Ustawienia => (System.Configuration.ApplicationSettingsBase)typeof(Meltalix.Business.ContextApp).Assembly
            .GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// The VAT status check of the sales rows against the web services stand-in: a Polish NIP
        /// the MF register holds as exempt passes, one it does not hold is reported; an EU number
        /// VIES holds passes, one it does not hold is reported.
        /// </summary>
        [Fact]
        public void StatusVat_MfRegisterAndVies()
        {
            var jpk = JpkV7M(2024, 4,
                "<SprzedazWiersz><LpSprzedazy>1</LpSprzedazy><NrKontrahenta>5260250274</NrKontrahenta><NazwaKontrahenta>Alfa</NazwaKontrahenta><DowodSprzedazy>FV/1/04/2024</DowodSprzedazy><DataWystawienia>2024-04-05</DataWystawienia><K_19>100.00</K_19><K_20>23.00</K_20></SprzedazWiersz>" +
                "<SprzedazWiersz><LpSprzedazy>2</LpSprzedazy><NrKontrahenta>7740001454</NrKontrahenta><NazwaKontrahenta>Beta</NazwaKontrahenta><DowodSprzedazy>FV/2/04/2024</DowodSprzedazy><DataWystawienia>2024-04-06</DataWystawienia><K_19>100.00</K_19><K_20>23.00</K_20></SprzedazWiersz>" +
                "<SprzedazWiersz><LpSprzedazy>3</LpSprzedazy><KodKrajuNadaniaTIN>DE</KodKrajuNadaniaTIN><NrKontrahenta>811128135</NrKontrahenta><NazwaKontrahenta>Handel GmbH</NazwaKontrahenta><DowodSprzedazy>FV/3/04/2024</DowodSprzedazy><DataWystawienia>2024-04-07</DataWystawienia><K_11>300.00</K_11></SprzedazWiersz>" +
                "<SprzedazWiersz><LpSprzedazy>4</LpSprzedazy><KodKrajuNadaniaTIN>FR</KodKrajuNadaniaTIN><NrKontrahenta>40303265045</NrKontrahenta><NazwaKontrahenta>Vente SARL</NazwaKontrahenta><DowodSprzedazy>FV/4/04/2024</DowodSprzedazy><DataWystawienia>2024-04-08</DataWystawienia><K_11>400.00</K_11></SprzedazWiersz>");
            var knt = KlientZPlikiem(catalog, "1234563218", jpk);
            using (var ws = new WebServicesProcess())
            using (var s = DbCore.GetCurrentSession())
            {
                // The register data holds only the first Polish NIP, and VIES data holds only the
                // German number.
                ws.Zapisz("wl/podmioty.json", "[{\"nip\":\"5260250274\",\"name\":\"Alfa\",\"statusVat\":\"Zwolniony\"}]");
                ws.Zapisz("vies/podmioty.json", "[{\"countryCode\":\"DE\",\"vatNumber\":\"811128135\",\"name\":\"Handel GmbH\",\"address\":\"Hauptstr. 1, 10115 Berlin\"}]");
                // Both service addresses are redirected to the local process before the analyser
                // is created and run.
                Ustawienia["Meltalix_Business_StatusVatService_WeryfikacjaVAT"] = ws.Url + "statusvat";
                Ustawienia["Meltalix_Business_eu_europa_ec_checkVatService"] = ws.Url + "vies";
                var loader = new JpkLoader(s);
                loader.Load(knt.OptimaLogin, DateTime.Now.AddDays(-1), new DateTime(2024, 4, 1));

                var analizer = new MainAnalizer<StatusVatAnalizer>().GetInstance();
                analizer.Init(s, s.Get<Kontrahenci>(knt.ID));
                analizer.DoAnalize(new AnalizParams(), loader.JpkItems.Single());

                // Rows 2 and 4 are reported in row order: the second NIP is absent from the
                // register data and the French number from the VIES data. Rows 1 and 3 are present
                // and pass.
                Assert.Equal(new[] { "FV/2/04/2024", "FV/4/04/2024" }, analizer.ResultsItems.Select(r => r.NrFaktury));
                Assert.Contains("nie jest jest czynnym podatnikiem VAT", analizer.ResultsItems[0].Message);
                Assert.Contains("rejestrze VIES", analizer.ResultsItems[1].Message);
            }
        }

        /// <summary>
        /// Related parties: the client's beneficial owner, read from the CRBR stand-in and stored
        /// with the client, is the seller (a natural person in GUS) of a purchase row.
        /// </summary>
        [Fact]
        public void PodmiotyPowiazane_BeneficjentZCrbr()
        {
            var jpk = JpkV7M(2024, 5,
                "<ZakupWiersz><LpZakupu>1</LpZakupu><NrDostawcy>9511827113</NrDostawcy><NazwaDostawcy>Jan Nowak Usługi</NazwaDostawcy><DowodZakupu>Z/5/2024</DowodZakupu><DataZakupu>2024-05-02</DataZakupu><K_42>50.00</K_42><K_43>11.50</K_43></ZakupWiersz>");
            var knt = KlientZPlikiem(catalog, "5260250274", jpk);
            using (var ws = new WebServicesProcess())
            using (var s = DbCore.GetCurrentSession())
            {
                // The BIR data describes the client as a legal person and the supplier as a
                // natural person with first name and surname. The CRBR data gives the client one
                // owner and one reporting person.
                ws.Zapisz("bir/klucze.json", "[\"YOUR_BIR_API_KEY\"]");
                ws.Zapisz("bir/podmioty.json", "[{\"Nip\":\"5260250274\",\"Regon\":\"012345678\",\"Nazwa\":\"ALFA SP. Z O.O.\",\"TypOsoby\":\"OsobaPrawna\",\"Dane\":{}},"
                    + "{\"Nip\":\"9511827113\",\"Regon\":\"876543210\",\"Nazwa\":\"JAN NOWAK USŁUGI\",\"TypOsoby\":\"OsobaFizyczna\",\"Dane\":{\"Imie\":\"JAN\",\"Nazwisko\":\"NOWAK\"}}]");
                ws.Zapisz("crbr/spolki.json", "[{\"nip\":\"5260250274\",\"nazwa\":\"ALFA SP. Z O.O.\",\"beneficjenci\":[{\"PierwszeImie\":\"JAN\",\"Nazwisko\":\"NOWAK\",\"PESEL\":\"80010112345\"}],"
                    + "\"zglaszajacy\":[{\"PierwszeImie\":\"ANNA\",\"Nazwisko\":\"ZIELIŃSKA\",\"PESEL\":\"85020254321\"}]}]");
                // BIR's address comes from an environment variable, while CRBR's comes from a
                // setting; both must be set before the analyser runs.
                Environment.SetEnvironmentVariable("BIR_SERVICE_URL", ws.Url + "bir");
                Ustawienia["Meltalix_Business_CRBR_v4_ApiPrzegladoweCRBR"] = ws.Url + "crbr";
                var loader = new JpkLoader(s);
                loader.Load(knt.OptimaLogin, DateTime.Now.AddDays(-1), new DateTime(2024, 5, 1));

                var analizer = new MainAnalizer<TPAnalizer>().GetInstance();
                analizer.Init(s, s.Get<Kontrahenci>(knt.ID));
                analizer.DoAnalize(new AnalizParams(), loader.JpkItems.Single());

                // The purchase from the supplier whose name matches the owner is the single
                // result.
                var wynik = Assert.Single(analizer.ResultsItems);
                Assert.Equal("Z/5/2024", wynik.NrFaktury);
                Assert.StartsWith("Nazwisko i pierwsze imię beneficjenta", wynik.Message);
                // Both people from the CRBR entry are stored as Beneficjent rows for the client's
                // NIP. Sorting fixes the order for the comparison.
                Assert.Equal(new[] { "80010112345", "85020254321" }, s.Query<Beneficjent>().Where(b => b.NIPKontrahenta == "5260250274").Select(b => b.PESEL).OrderBy(p => p).ToList());
                // The CRBR process writes the requests it received to wnioski.json; the check
                // shows a query for the client's NIP was sent.
                Assert.Contains("\"nip\": \"5260250274\"", ws.Wczytaj("crbr/wnioski.json"));
            }
        }

        /// <summary>
        /// The analysis run again when CRBR no longer holds the client: the owner stored by the
        /// earlier run stays stored after the new run's saves, and still counts as the client's.
        /// </summary>
        [Fact]
        public void PodmiotyPowiazane_BrakDanychCrbrZostawiaBeneficjentow()
        {
            var jpk = JpkV7M(2024, 6,
                "<ZakupWiersz><LpZakupu>1</LpZakupu><NrDostawcy>9511827113</NrDostawcy><NazwaDostawcy>Jan Nowak Usługi</NazwaDostawcy><DowodZakupu>Z/6/2024</DowodZakupu><DataZakupu>2024-06-03</DataZakupu><K_42>50.00</K_42><K_43>11.50</K_43></ZakupWiersz>");
            var knt = KlientZPlikiem(catalog, "5260250274", jpk);
            // This analyser is created outside the sessions so its ResultsItems can still be
            // asserted after they close.
            var analizer = new MainAnalizer<TPAnalizer>().GetInstance();
            using (var ws = new WebServicesProcess())
            {
                ws.Zapisz("bir/klucze.json", "[\"YOUR_BIR_API_KEY\"]");
                ws.Zapisz("bir/podmioty.json", "[{\"Nip\":\"5260250274\",\"Regon\":\"012345678\",\"Nazwa\":\"ALFA SP. Z O.O.\",\"TypOsoby\":\"OsobaPrawna\",\"Dane\":{}},"
                    + "{\"Nip\":\"9511827113\",\"Regon\":\"876543210\",\"Nazwa\":\"JAN NOWAK USŁUGI\",\"TypOsoby\":\"OsobaFizyczna\",\"Dane\":{\"Imie\":\"JAN\",\"Nazwisko\":\"NOWAK\"}}]");
                ws.Zapisz("crbr/spolki.json", "[{\"nip\":\"5260250274\",\"nazwa\":\"ALFA SP. Z O.O.\",\"beneficjenci\":[{\"PierwszeImie\":\"JAN\",\"Nazwisko\":\"NOWAK\",\"PESEL\":\"80010112345\"}],\"zglaszajacy\":[]}]");
                Environment.SetEnvironmentVariable("BIR_SERVICE_URL", ws.Url + "bir");
                Ustawienia["Meltalix_Business_CRBR_v4_ApiPrzegladoweCRBR"] = ws.Url + "crbr";
                using (var s = DbCore.GetCurrentSession())
                    new MainAnalizer<TPAnalizer>().GetInstance().Init(s, s.Get<Kontrahenci>(knt.ID));

                // CRBR data is emptied before the second run, so any owner found now can only come
                // from the database.
                ws.Zapisz("crbr/spolki.json", "[]");
                using (var s = DbCore.GetCurrentSession())
                {
                    var loader = new JpkLoader(s);
                    loader.Load(knt.OptimaLogin, DateTime.Now.AddDays(-1), new DateTime(2024, 6, 1));
                    var item = loader.JpkItems.Single();
                    analizer.Init(s, s.Get<Kontrahenci>(knt.ID));
                    analizer.DoAnalize(new AnalizParams(), item);
                    // The second run's results are saved, which must not remove the owner stored
                    // earlier.
                    new AnalizeModuleController(s).SaveAnalizeResults(item.JpkFile, analizer.ResultsItems, analizer.AnalizeType);
                }
            }

            using (var s = DbCore.GetCurrentSession())
                Assert.Equal("80010112345", s.Query<Beneficjent>().Single(b => b.NIPKontrahenta == "5260250274" && b.Klient.ID == knt.ID).PESEL);
            // The purchase is still flagged, matched against the owner kept from the first run.
            Assert.Equal("Z/6/2024", Assert.Single(analizer.ResultsItems).NrFaktury);
        }
    }
}

/*
 * Integration tests for the synchronisation code, with one database, a fake SOAP platform and a
 * fake Optima host company. The constructor prepares the program database, points the business
 * assembly's SOAP client setting at a fresh PlatformaStandIn and fills the Optima host. Tests then
 * write client rows through Zapisz, declarations through Deklaracja and a WorkerData job through
 * Zadanie. They run the job runner and check what the platform recorded and what the job left in
 * the database. The remaining tests cover the InsERT declaration readers and the SMS sender.
 * Parallel runs are disabled for the assembly because these tests share static state and
 * environment variables.
 */
using ADODB;
using Common.Enums;
using Common.Functions;
using Common.Optima.Tests;
using Common.Settings;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using Npgsql;
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Synchronizacja.Tests
{
    /// <summary>
    /// Declarations of an Optima company (the host stand-in) loaded and uploaded to the web platform
    /// (its SOAP stand-in) by AutoSynchroWorker, run as a WorkerData row by SpyService's runner.
    /// </summary>
    public class SynchroTests : IDisposable
    {
        static readonly NpgsqlConnectionStringBuilder Db = Polaczenie();

        static NpgsqlConnectionStringBuilder Polaczenie()
        {
            // A dedicated synchronisation variable is used as it is. Otherwise the general test
            // connection or the local default is taken with its database forced to
            // meltalix_synchro_test, so it never shares a database with other suites.
            string env = Environment.GetEnvironmentVariable("MELTALIX_SYNCHRO_TEST_DB");
            var b = new NpgsqlConnectionStringBuilder(env ?? Environment.GetEnvironmentVariable("MELTALIX_TEST_DB") ?? "Host=127.0.0.1;Port=5432;Username=meltalix;Password=meltalix");
            if (env == null)
                b.Database = "meltalix_synchro_test";
            return b;
        }

        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own platform
        /// listener with an empty Wysylki list.
        /// </summary>
        readonly PlatformaStandIn platforma = new PlatformaStandIn();
        /// <summary>
        /// Last month as yyyyMM. AddMonths rolls the year back as well, so in January this gives
        /// December of the previous year.
        /// </summary>
        readonly string okres = DateTime.Now.AddMonths(-1).ToString("yyyyMM");

        public SynchroTests()
        {
            ProgramDatabase.Prepare(Db.ConnectionString, "meltalix-synchro-tests-");
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            // the platform's address: the setting of 050's SOAP client
            var ustawienia = typeof(SOAPMeltalix).Assembly.GetType("Meltalix.Business.Properties.Settings");
            var domyslne = (System.Configuration.ApplicationSettingsBase)ustawienia.GetProperty("Default").GetValue(null);
            // Setting the value through the ApplicationSettingsBase indexer changes it in memory
            // for this process only. The uploads then go to the local platform.
            domyslne["Meltalix_Business_MeltalixService_MeltalixService"] = platforma.Url;
            Polacz();
            OptimaFixture.FillHost();
        }

        static void Polacz()
        {
            // CreateDbFactory returns whether the factory was created, and the server is given in
            // host:port form.
            Assert.True(new DbCore().CreateDbFactory($"Server={Db.Host}:{Db.Port};Database={Db.Database};User ID={Db.Username};Password={Db.Password}", false, false));
        }

        public void Dispose()
        {
            platforma.Dispose();
        }

        static void Zapisz(params object[] obiekty)
        {
            // All objects are saved in one transaction, so they are committed together.
            using (var s = DbCore.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                foreach (var o in obiekty)
                    s.Save(o);
                t.Commit();
            }
        }

        /// <summary>A declaration of the company with its form fields and payment events.</summary>
        void Deklaracja(int id, int typ, string symbol, decimal kwota, (string pole, string wartosc)[] pola, params decimal[] zdarzenia)
        {
            // Writes straight into the Optima host database over ADODB, just as Optima would store
            // a declaration.
            var db = new Connection(OptimaFixture.Baza);
            // The year and month are split from okres; for example, a period of yyyy 05 gives a
            // month of 5.
            int rok = int.Parse(okres.Substring(0, 4)), mies = int.Parse(okres.Substring(4));
            db.Execute($"INSERT INTO CDN.DeklNag (DkN_DkNID, DkN_RokMiesiac, DkN_TypDeklar, DkN_Symbol, DkN_NumerPelny, DkN_Wersja, DkN_Zatwierdzony, DkN_KwotaCalkowita, DkN_Rok, DkN_Miesiac, DkN_DataDok, DkN_Termin) "
                + $"VALUES ({id}, '{okres}', {typ}, '{symbol}', '{symbol}/{id}/{okres}', 22, 1, '{kwota.ToString(System.Globalization.CultureInfo.InvariantCulture)}', {rok}, {mies}, '{rok}-{mies:00}-20', '{rok}-{mies:00}-25')");
            foreach (var (pole, wartosc) in pola)
                db.Execute($"INSERT INTO CDN.DeklPola (DkP_DkNID, DkP_Nazwa, DkP_Wartosc) VALUES ({id}, '{pole}', '{wartosc}')");
            // Each event gets the ID id × 100 plus its position from 1; declaration 2 with events
            // 3000 and 800 gives IDs 201 and 202. Array.IndexOf takes the first match, so two
            // equal amounts would get the same ID.
            foreach (var z in zdarzenia)
                db.Execute($"INSERT INTO CDN.BnkZdarzenia (BZd_BZdID, BZd_DeklID, BZd_Kwota) VALUES ({id * 100 + Array.IndexOf(zdarzenia, z) + 1}, {id}, '{z.ToString(System.Globalization.CultureInfo.InvariantCulture)}')");
        }

        WorkerData Zadanie(string klasa)
        {
            // An active daily job that also runs on weekends, loaded from the
            // Common.Synchronizacja assembly by class name. It logs in to Optima with the fixture
            // operator and the encrypted fixture password.
            var w = new WorkerData { Name = klasa, Active = true, Freq = 1, FreqType = FreqType.Dzien, RunWeekend = true, AssemblyName = "Common.Synchronizacja", ClassName = "Common.Synchronizacja." + klasa, AddDate = DateTime.Now, UserAdd = "test", EditUser = "test", UserFk = OptimaFixture.Operator, PassFk = Converters.Encrypt(OptimaFixture.Haslo) };
            Zapisz(w);
            return w;
        }

        static WorkerData Odczytaj(WorkerData w)
        {
            using (var s = DbCore.GetCurrentSession())
            {
                // The job is reloaded by its ID in a new session, so the test sees what the runner
                // saved.
                var r = s.Get<WorkerData>(w.ID);
                // The history collection is loaded while the session is still open, so it can be
                // read after the session is disposed.
                NHibernate.NHibernateUtil.Initialize(r.WorkerHistory);
                return r;
            }
        }

        /// <summary>
        /// Last month's VAT-7 of the client's Optima company goes to the platform with its amounts,
        /// and the client's schedule records the upload.
        /// </summary>
        [Fact]
        public void AutoSynchroWorker_WysylaDeklaracjeVat7NaPlatforme()
        {
            var knt = new Kontrahenci { Nazwa = "Alfa S.A.", NIP = "7010002137", OptimaLogin = OptimaFixture.Firma, Aktywny = true };
            Zapisz(knt);
            Deklaracja(1, 1, "VAT-7", 1150m, new[] { ("Okres", "1"), ("SprzedazVatRazem", "2300"), ("VatOdliczonyRazem", "1150"), ("VatDoZaplaty", "1150") });
            var w = Zadanie("AutoSynchroWorker");

            // The runner picks up and runs the active job saved above.
            new SpyService.WorkerJob().Execute();
            // The DbCore factory is connected to the program database again before the job's
            // results are read.
            Polacz();

            var wysylka = Assert.Single(platforma.Wysylki);
            Assert.Equal("updateCustomerVAT", wysylka.Key);
            // The uploaded NIP is compared with PL prefix, dashes and spaces removed. It differs
            // from the Kontrahenci row's NIP.
            Assert.Equal("5260001246", wysylka.Value["company_nip"].Replace("PL", "").Replace("-", "").Replace(" ", ""));
            Assert.Equal(okres.Substring(0, 4), wysylka.Value["year"]);
            // The mapping under test: vat_due comes from SprzedazVatRazem (2300), vat from
            // VatOdliczonyRazem (1150), and the type code is 10.
            Assert.Equal("2300", wysylka.Value["vat_due"]);
            Assert.Equal("1150", wysylka.Value["vat"]);
            Assert.Equal("10", wysylka.Value["type"]);
            var r = Odczytaj(w);
            Assert.NotNull(r.LastRun);
            // A single, successful history entry shows the job ran once without error.
            Assert.False(r.WorkerHistory.Single().IsError);
            using (var s = DbCore.GetCurrentSession())
            {
                // The schedule row for this client and period records that the upload reached the
                // platform.
                var kg = s.Query<KlientGrafik>().Single(q => q.Kontrahent.ID == knt.ID && q.Okres == okres);
                Assert.True(kg.SendWWWOnline);
            }
        }
    
        /// <summary>
        /// A CIT-8 of the company goes to the platform as a CIT upload with its income and tax (not
        /// as a ZUS DRA), the payment events making up a zero declared amount.
        /// </summary>
        [Fact]
        public void AutoSynchroWorker_WysylaCit8JakoCit()
        {
            Zapisz(new Kontrahenci { Nazwa = "Alfa S.A.", NIP = "7010002137", OptimaLogin = OptimaFixture.Firma, Aktywny = true });
            // Type 16 with a declared amount of 0. The two payment events, 3000 + 800 = 3800,
            // equal the DoZaplaty field.
            Deklaracja(2, 16, "CIT-8", 0m, new[] { ("Przychody", "50000"), ("KosztyUzyskania", "30000"), ("DochodCalkowity", "20000"), ("DoZaplaty", "3800") }, 3000m, 800m);
            Zadanie("AutoSynchroWorker");

            new SpyService.WorkerJob().Execute();
            Polacz();

            // Exactly one upload, and it is the CIT method rather than a ZUS one.
            var wysylka = Assert.Single(platforma.Wysylki);
            Assert.Equal("updateCustomerCIT", wysylka.Key);
            Assert.Equal("50000", wysylka.Value["income"]);
            Assert.Equal("3800", wysylka.Value["tax"]);
        }
    
        /// <summary>
        /// An Insert declaration's amount written with a decimal point keeps its value under a
        /// culture whose decimal separator is a point.
        /// </summary>
        [Fact]
        public void DeklaracjaInsert_KwotaZKropkaPodKulturaZKropka()
        {
            var d = new Common.Insert.DB.V173.dekl__Ewid();
            // Field 209 holds a value written with a decimal point.
            d.dekl_Pole.Add(new Common.Insert.DB.V173.dekl_Pole { dp_NrPola = 209, dp_Wartosc = "1234.56" });
            var kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is switched for the call and restored in finally, so later tests
            // keep their own culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                // The amount read for do_zaplaty must be exactly 1234.56 under en-US.
                Assert.Equal(1234.56m, new Classes.DeklaracjaDaneInsert().GetPit36Dane(d, 20)["do_zaplaty"]);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
            }
        }
    
        /// <summary>
        /// A ZUS-DRA of an InsERT GT company (GT's store over the SQL Server stand-in) gives its
        /// social, health and Labour Fund contributions each from its own total on the form.
        /// </summary>
        [Fact]
        public void DeklaracjaInsert_ZusDraSkladkiZWlasnychPol()
        {
            var dir = Path.Combine(Path.GetTempPath(), "synchro-gt-" + Guid.NewGuid().ToString("N"));
            // The InsERT GT data directory is a fresh temporary path set through the environment.
            // It is cleared and deleted in finally.
            Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", dir);
            try
            {
                using (var sql = new Meltalix.Business.Tests.SqlServerStandIn(dir, dir))
                {
                    var miesiac = new DateTime(2026, 10, 1);
                    string baza = Meltalix.Business.Tests.InsertGtFirma.Utworz(sql, db =>
                    {
                        var naliczenie = new Common.Insert.DB.V173.dekz__Naliczenie { dzn_Id = 1, dzn_Miesiac = miesiac, dzn_Data = miesiac };
                        naliczenie.dekz_Deklaracja.Add(new Common.Insert.DB.V173.dekz_Deklaracja { dzd_Id = 1, dzd_IdNaliczenia = 1, dzd_Rodzaj = 4,
                            dzd_Tresc = "<ZUSDRA><IV><p37>1000,50</p37></IV><V><p5>0.00</p5></V><VI><p7>400.25</p7></VI><VII><p3>60.10</p3></VII><IX><p2>1460.85</p2></IX></ZUSDRA>" });
                        db.dekz__Naliczenie.Add(naliczenie);
                    });
                    var ctx = new ContextApp(null);
                    ctx.InitDbSession(ApplicationSettings.GetConnectionItems(ctx.Settings.Settings)[0]);
                    // The program session is pointed at the GT company created on the SQL server
                    // above.
                    Meltalix.Business.Tests.InsertGtFirma.Ustaw(ctx.DbSession, sql);
                    var insert = new Common.Insert.InsertClass();
                    insert.Init(ctx);
                    insert.GetPracownicy(baza);
                    string err;
                    // Zaloguj reports failure through its out text, which becomes the assertion
                    // message.
                    Assert.True(insert.Zaloguj(sql.Server, baza, "Jan Kowalski", Meltalix.Business.Tests.InsertGtFirma.Haslo, false, null, out err), err);

                    // The loader finds the company through the OptimaLogin of the Kontrahenci
                    // item, which is set to the GT database name.
                    var lista = new DeklaracjeLoaders.InsertDeklLoader(insert, ctx).LoadPodatnikData(new Meltalix.Data.Items.DaneDeklaracji { Firma = new Kontrahenci { OptimaLogin = baza } }, miesiac);

                    // The list must hold exactly one ZUS DRA entry; other declaration types in it
                    // are allowed.
                    var dra = Assert.Single(lista, p => p.Typ == TypDeklaracji.ZUS_DRA);
                    Assert.Equal(1000.50m, dra.Elementy["spoleczne"]);
                    Assert.Equal(400.25m, dra.Elementy["zdrowotne"]);
                    Assert.Equal(60.10m, dra.Elementy["fp_fgps"]);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", null);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The SMS notice goes through the SMSApi client (its endpoint a stand-in on 127.0.0.1) with
        /// the office's SMSApi account from the configuration; a refusal comes back as an error.
        /// </summary>
        [Fact]
        public void MessageSender_WysylaSmsPrzezSmsApi()
        {
            using (var s = DbCore.GetCurrentSession())
            {
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsUser, "biuro", s);
                // The SMS password is stored encrypted, like the Optima password in Zadanie.
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsPass, Converters.Encrypt("sekret"), s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsFrom, "Biuro", s);
            }
            // The handler captures this variable, so changing it changes the reply to the next
            // request.
            string odpowiedz = "OK";
            using (var sms = new Meltalix.Business.Tests.LocalHttpStandIn((path, body) => Tuple.Create(200, "text/plain", odpowiedz)))
            {
                // SMSAPI_ENDPOINT sends the client to the local listener.
                Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", sms.Url);
                var sender = new Helpers.MessageSender();
                var kontakt = new Classes.ContactSendItem { Kontakt = "600100200" };

                // An OK reply lets the first send return without throwing.
                sender.SendSms(kontakt, "VAT-7 do zapłaty: 1150 zł");
                odpowiedz = "ERROR: 101";
                // Any other reply text becomes the message of a plain Exception.
                var ex = Assert.Throws<Exception>(() => sender.SendSms(kontakt, "druga"));

                Assert.Equal("ERROR: 101", ex.Message);
                // The text after the first space of the first recorded request is parsed as
                // form-encoded parameters. This shows the account, recipient and message that were
                // sent.
                var wyslane = System.Web.HttpUtility.ParseQueryString(sms.Requests[0].Substring(sms.Requests[0].IndexOf(' ') + 1));
                Assert.Equal("biuro", wyslane["username"]);
                Assert.Equal("600100200", wyslane["to"]);
                Assert.Equal("VAT-7 do zapłaty: 1150 zł", wyslane["message"]);
            }
        }
    }
}

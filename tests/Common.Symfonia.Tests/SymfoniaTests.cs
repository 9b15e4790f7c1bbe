/*
 * Integration tests for the Symfonia connector, run against two PostgreSQL databases: one for the
 * program and one for the Symfonia company. NowaFirma wipes the company database and fills it
 * through DbCore. NowaBaza wipes the program database, writes its settings, SageSetting.json and
 * Sage50.ini into a fresh temporary directory, and opens a ContextApp on it. Because NowaBaza sets
 * the static ContextApp.PROGRAM_DATA_DIR and the XDG_CONFIG_HOME variable, every later call in the
 * test sees that directory. Zaloguj drives the login dialog on its own STA thread, while the other
 * tests log in through SageFiKClass or SymfoniaClass directly and close the context in finally.
 */
using Common.Functions;
using Common.Sage.DB;
using Common.Sage.DB.Model;
using Common.Settings;
using Common.Symfonia.Classes;
using Common.Symfonia.Creators;
using Common.Symfonia.Dialogs;
using DalreFen.DaneFaktury;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.Data.Items;
using Newtonsoft.Json;
using Npgsql;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Common.Symfonia.Tests
{
    public class SymfoniaTests
    {
        /// <summary>
        /// Both connection strings come from environment variables, with a local server as the
        /// fallback. The two databases must differ: the first test fills the company database and
        /// only then wipes the program database, so sharing one database would erase the company
        /// data.
        /// </summary>
        static readonly string ProgramDb = Environment.GetEnvironmentVariable("MELTALIX_SAGE_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_sage_test;Username=meltalix;Password=meltalix";

        static readonly string FirmaDb = Environment.GetEnvironmentVariable("MELTALIX_SAGE_FIRMA_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_sage_firma_test;Username=meltalix;Password=meltalix";

        /// <summary>
        /// DROP OWNED BY CURRENT_USER CASCADE removes every object the connecting role owns in that
        /// one database, along with dependent objects. Each test therefore starts from an empty
        /// schema without touching the other database.
        /// </summary>
        static void Wyczysc(string conn)
        {
            using (var c = new NpgsqlConnection(conn))
            {
                c.Open();
                using (var cmd = new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", c))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Baza programu z ustawieniami serwera Symfonii (SageSetting) i plik firm Symfonii (Sage50.ini)
        /// w katalogu konfiguracji użytkownika, który test podmienia na tymczasowy.
        /// </summary>
        static ContextApp NowaBaza(string haslo)
        {
            // The program database is emptied before its settings are written, so the ContextApp
            // opened below finds no rows left by an earlier test.
            Wyczysc(ProgramDb);
            var csb = new NpgsqlConnectionStringBuilder(ProgramDb);
            var firma = new NpgsqlConnectionStringBuilder(FirmaDb);
            // A new GUID-named temporary directory per call keeps the settings, the JSON file and
            // the ini file of each test apart.
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), "meltalix-sage-tests-" + Guid.NewGuid().ToString("N"));
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            settings.Settings.Server = csb.Host + ":" + csb.Port;
            settings.Settings.Database = csb.Database;
            settings.Settings.UserID = csb.Username;
            // The program password is stored through the Encrypt extension, in the same form the
            // SageSetting password uses below.
            settings.Settings.Password = csb.Password.Encrypt();
            settings.Save();
            var server = firma.Host + ":" + firma.Port;
            // The Symfonia server address and user come from the company connection string, but
            // the password comes from the haslo argument. A test can therefore pass a wrong
            // password and still reach the real server.
            File.WriteAllText(Path.Combine(ContextApp.PROGRAM_DATA_DIR, "SageSetting.json"), JsonConvert.SerializeObject(new SageSetting
            {
                Server = server,
                UserID = firma.Username,
                Password = haslo.Encrypt()
            }));

            var config = Path.Combine(ContextApp.PROGRAM_DATA_DIR, "config");
            // On Unix .NET resolves SpecialFolder.ApplicationData from XDG_CONFIG_HOME. Pointing
            // it at the temporary directory makes the Sage Config folder land there.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            var sage = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sage", "Config");
            // This assertion fails if ApplicationData did not follow the variable. Without it,
            // Sage50.ini could be written into the real user profile.
            Assert.StartsWith(config, sage);
            Directory.CreateDirectory(sage);
            // The firm file lists two companies: F1 points at the test company database on the
            // real server, and F2 points at another server. The dialog test expects its filter to
            // leave only the test database in the list.
            File.WriteAllText(Path.Combine(sage, "Sage50.ini"),
                "[Firma]\nUżytkownik=ADMIN\n[Lista firm]\nF1=Firma Testowa\nF2=Firma Inna\n[Katalogi firm]\n" +
                "F1=SERVER=" + server + ";DATABASE=" + firma.Database + "\nF2=SERVER=inny-serwer;DATABASE=inna\n");

            var ctx = new ContextApp(null);
            // The session opens on the first connection item of the context's settings, which this
            // method has just saved.
            ctx.InitDbSession(ApplicationSettings.GetConnectionItems(ctx.Settings.Settings)[0]);
            return ctx;
        }

        /// <summary>
        /// Baza firmy Symfonii z rokiem obrachunkowym, danymi firmy, rejestrem zakupu, planem kont,
        /// maskami kont dokumentu FVZ i jednym kontrahentem (DOSTAWCA).
        /// </summary>
        static void NowaFirma()
        {
            Wyczysc(FirmaDb);
            var f = new NpgsqlConnectionStringBuilder(FirmaDb);
            // The connection string is built with SqlConnectionStringBuilder, with host and port
            // joined by a colon in DataSource. That is the same "host:port" form used for the
            // servers in Sage50.ini and SageSetting.json.
            DbCore.CreateFactory(new SqlConnectionStringBuilder { DataSource = f.Host + ":" + f.Port, InitialCatalog = f.Database, UserID = f.Username, Password = f.Password }.ConnectionString, true, false);
            var rok = DateTime.Today.Year;
            // One fiscal year covering the whole current year. The first test expects
            // BiezacyOkresObrach to equal this year, and the FVZ masks below are keyed by it.
            DbCore.Save(new Rok { Katalog = rok.ToString(), Poczatek = new DateTime(rok, 1, 1), Koniec = new DateTime(rok, 12, 31) });
            var firma = Guid.NewGuid();
            // The NIP is stored with dashes. The first test expects sage.Firma.NIP to read back as
            // the ten digits without them.
            DbCore.Save(new STCompanyData { ContactGuid = firma, ShortName = "Firma Testowa Sp. z o.o.", NIP = "526-025-02-74", NIP_UE = "PL5260250274", REGON = "012345678" });
            DbCore.Save(new OfficeAddresses { Guid = Guid.NewGuid(), ContactGuid = firma, Street = "Polna", HouseNo = "1", ApartmentNo = "2", PostCode = "00-001", Place = "Warszawa", PostOffice = "Warszawa", Country = "Polska", Province = "mazowieckie", District = "Warszawa", Commune = "Warszawa" });
            DbCore.Save(new STTeleContacts { ContactGuid = firma, Telephone1 = "221234567", Email1 = "biuro@firma.test" });
            var kind = new STElementKinds { Title = DbCore.KontrahenciKind };
            // The kind must be saved first, because account 202 below takes its ElementKindId as
            // Typ1.
            DbCore.Save(kind);
            DbCore.Save(new DefRej { Nazwa = "Rejestr zakupu", Zs = 1, DefStawka = 23, DefAbc = 1 });
            // Account 202 is analytic per contractor (Analit 1, contractor kind). This is why the
            // purchase postings later land on "202-" followed by the contractor's ID.
            DbCore.Save(new PlanKont { Skrot = "202", Nazwa = "Rozrachunki z dostawcami", Syntet = 202, Analit = 1, Typ1 = kind.ElementKindId, Listek = true });
            DbCore.Save(new PlanKont { Skrot = "402", Nazwa = "Usługi obce", Syntet = 402, Listek = true });
            // The section name carries the year, so these FVZ masks apply to the current fiscal
            // year only. The "202-x" mask is the one the first test sees resolved to the new
            // contractor's account.
            foreach (var m in new[] { ("kontrahenta", "202-x"), ("kwoty netto", "402"), ("kwoty VAT naliczony", "221-2") })
                DbCore.Save(new IniFile { Sekcja = "KontaFVZ" + rok, Klucz = m.Item1, Napis = m.Item2 });
            var kontakt = new STContacts { Guid = Guid.NewGuid() };
            // The contact is saved before the contractor because the contractor's ContactGuid
            // refers to it.
            DbCore.Save(kontakt);
            // The contractor's NIP is stored with dashes. The tests search for it both as bare
            // digits and in the dashed form.
            DbCore.Save(new Common.Sage.DB.Model.Kontrahent { Guid = Guid.NewGuid(), Shortcut = "DOSTAWCA", Name = "Dostawca S.A.", NIP = "774-000-14-54", REGON = "", ContactGuid = kontakt.Guid, MainElement = Guid.NewGuid(), VATPayerActive = true });
            DbCore.Save(new OfficeAddresses { Guid = Guid.NewGuid(), ContactGuid = kontakt.Guid, Street = "Długa", HouseNo = "5", PostCode = "09-400", Place = "Płock" });
        }

        /// <summary>
        /// Searches all nested controls by name and returns null when none matches. The casts at
        /// the call sites then throw on a missing control.
        /// </summary>
        static Control Znajdz(Control c, string name) => c.Controls.Find(name, true).FirstOrDefault();

        /// <summary>
        /// Okno logowania na wątku STA: najpierw firma spoza listy (komunikat zamykany przyciskiem OK),
        /// potem filtr (nazwa firmy wielkimi literami) i firma z pliku firm. Zwraca wynik okna, komunikat i firmy po filtrze.
        /// </summary>
        static (DialogResult wynik, string komunikat, string[] firmy, LoginSageSymfoniaFilterDialog dlg) Zaloguj(ContextApp ctx, string firma)
        {
            // These locals are written on the UI thread and read here after Join, which is how the
            // dialog's outcome leaves the thread.
            DialogResult wynik = DialogResult.None;
            string komunikat = null;
            string[] firmy = null;
            LoginSageSymfoniaFilterDialog okno = null;
            Exception error = null;
            var ui = new Thread(() =>
            {
                try
                {
                    // A WinForms dialog needs an STA thread with its own message loop. The whole
                    // dialog lifetime runs inside this thread.
                    using (var dlg = new LoginSageSymfoniaFilterDialog { Context = ctx })
                    {
                        // Keeping the dialog lets the caller read its DialogItemResult after the
                        // thread has finished.
                        okno = dlg;
                        // Presetting a company missing from Sage50.ini makes the first OK click
                        // fail with a message box.
                        dlg.SetDefaultFirma("NIEZNANA");
                        int krok = 0;
                        // Every 200 ms the Tick handler advances a step counter, krok. A step that
                        // waits for a message box simply returns and retries on the next tick.
                        var timer = new System.Windows.Forms.Timer { Interval = 200 };
                        timer.Tick += (s, e) =>
                        {
                            if (krok == 0)
                            {
                                // krok advances before the click. A tick arriving while the
                                // click's modal message is open therefore moves on to the waiting
                                // step instead of clicking again.
                                krok = 1;
                                // The click is posted with BeginInvoke, so it, and any modal
                                // message box it opens, runs after this Tick handler has returned.
                                dlg.BeginInvoke(new Action(() => ((SimpleButton)Znajdz(dlg, "okButton")).PerformClick()));
                            }
                            else if (krok == 1)
                            {
                                // The message box is recognised as any open form other than the
                                // dialog that contains a komunikatLabel. Until one appears, the
                                // tick does nothing.
                                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dlg && Znajdz(f, "komunikatLabel") != null);
                                if (box == null) return;
                                komunikat = Znajdz(box, "komunikatLabel").Text;
                                krok = 2;
                                ((Button)Znajdz(box, "okButton")).PerformClick();
                            }
                            else if (krok == 2)
                            {
                                krok = 3;
                                ((TextEdit)Znajdz(dlg, "filtrTextEdit")).EditValue = firma.ToUpperInvariant();
                                var combo = (ComboBoxEdit)Znajdz(dlg, "firmaComboBox");
                                // The combo items are captured right after filtering, before a
                                // company is chosen.
                                firmy = combo.Properties.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                                combo.EditValue = firma;
                                dlg.BeginInvoke(new Action(() => ((SimpleButton)Znajdz(dlg, "okButton")).PerformClick()));
                            }
                            else if (krok == 3)
                            {
                                // This step is reached only if the second OK also opens a message.
                                // It then overwrites komunikat with that text, which shows the
                                // login error in the caller's assertion.
                                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dlg && Znajdz(f, "komunikatLabel") != null);
                                if (box == null) return;
                                komunikat = Znajdz(box, "komunikatLabel").Text;
                                krok = 4;
                                ((Button)Znajdz(box, "okButton")).PerformClick();
                                // Cancelling after a failed second login ends the dialog instead
                                // of leaving it open until the 60-second join runs out.
                                dlg.BeginInvoke(new Action(() => dlg.DialogResult = DialogResult.Cancel));
                            }
                        };
                        // The timer starts only once the dialog is shown, so the controls it looks
                        // up exist.
                        dlg.Shown += (s, e) => timer.Start();
                        dlg.ShowLoginDlg();
                        // DialogResult is read once ShowLoginDlg returns. After a successful login
                        // it is OK; after step 3 it is Cancel.
                        wynik = dlg.DialogResult;
                        timer.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // An exception on this thread could not fail the test by itself. It is kept
                    // and reported by Assert.Null on the test thread.
                    error = ex;
                }
            });
            // The STA apartment must be set before Start, because the state cannot change once the
            // thread runs.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Join returns false if the dialog is still open after 60 seconds, and the test fails
            // there.
            Assert.True(ui.Join(60000));
            Assert.Null(error);
            return (wynik, komunikat, firmy, okno);
        }

        [Fact]
        public void Logowanie_DaneFirmy_Kontrahenci_FakturaZakupuWRejestrzeVat()
        {
            // The company database is filled first. NowaBaza then receives the company database's
            // real password, so the Symfonia server login succeeds.
            NowaFirma();
            // The database name is what Sage50.ini's F1 entry points at. It is what the dialog
            // lists and selects as the company.
            var baza = new NpgsqlConnectionStringBuilder(FirmaDb).Database;
            var ctx = NowaBaza(new NpgsqlConnectionStringBuilder(FirmaDb).Password);
            try
            {
                var login = Zaloguj(ctx, baza);
                // This message comes from the first OK with the preset NIENZNANA company, so it
                // proves the unknown-company path ran before the real login.
                Assert.Equal("Nie znaleziono firmy NIEZNANA", login.komunikat);
                Assert.Equal(new[] { baza }, login.firmy);
                Assert.Equal(DialogResult.OK, login.wynik);
                // The dialog's result carries the logged-in connector, and every later check goes
                // through it.
                var sage = (SageFiKClass)login.dlg.DialogItemResult.ProgramFK;

                // Dane adresowe firmy.
                Assert.Equal("Firma Testowa Sp. z o.o.", sage.Firma.Nazwa1);
                // The dashed NIP saved in NowaFirma comes back as digits only.
                Assert.Equal("5260250274", sage.Firma.NIP);
                Assert.Equal("Polna", sage.Firma.Ulica);
                Assert.Equal("00-001", sage.Firma.KodPocztowy);
                Assert.Equal("Warszawa", sage.Firma.Miejscowosc);
                Assert.Equal("biuro@firma.test", sage.Firma.Email);
                Assert.Equal(DateTime.Today.Year, sage.Firma.BiezacyOkresObrach);
                // Only one purchase register was created, so this list must hold exactly its name.
                Assert.Equal(new[] { "Rejestr zakupu" }, sage.RejestryZakup);

                // Kontrahenci: lista i szukanie po NIP.
                Assert.Equal("DOSTAWCA", Assert.Single(sage.KontrahenciList).Akronim);
                // The supplier was stored with a dashed NIP and is found by bare digits, so the
                // lookup must normalise the format.
                var dostawca = sage.KontrahentExistByNip("7740001454");
                Assert.True(dostawca.Exist);
                Assert.Equal(sage.KontrahenciList[0].ID, dostawca.ItemId);
                // This NIP belongs to the contractor created next, so this check proves that
                // contractor is new.
                Assert.False(sage.KontrahentExistByNip("1132853869").Exist);

                // Nowy kontrahent.
                var podmiot = new PodmiotSageSymfoniaCreator(sage);
                // Create returns false on failure, and its Error text becomes the assertion
                // message.
                Assert.True(podmiot.Create(new KontrahentItem { Akronim = "HURT", Nazwa = "Hurtownia \"Nowa\"", NIP = "1132853869", Miejscowosc = "Łódź", Ulica = "Wschodnia", NrDomu = "3", KodPocztowy = "90-001" }), podmiot.Error);
                // The contractor was created with a bare NIP and is looked up with a dashed one,
                // which checks the other direction of the normalisation.
                var nowy = sage.GetKontrahentByNip("113-285-38-69");
                Assert.Equal((int)podmiot.ReturnObject, nowy.ID);
                // The double quotes in the given name are dropped on creation.
                Assert.Equal("Hurtownia Nowa", nowy.Nazwa);
                Assert.Equal("Łódź", nowy.Miejscowosc);
                // Creating the contractor also adds an STElements entry under its shortcut, whose
                // AccountNo is the contractor's ID. That entry is the analytic element behind
                // account "202-ID".
                Assert.Equal(nowy.ID.ToString(), DbCore.GetList<STElements>().Single(x => x.Shortcut == "HURT").AccountNo);

                // Faktura zakupu po OCR do rejestru VAT, z dekretem z masek kont FVZ.
                var f = new Faktura();
                f.Kontrahent.NIP = "1132853869";
                f.Kontrahent.Nazwa = "Hurtownia Nowa";
                f.NrFaktury.NrFaktury = "FZ 7/2024";
                f.Data.Data = DateTime.Today.ToString("dd-MM-yyyy");
                f.PozycjeFvat.PozycjaNr = new[] { new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23", StawkaVatMob = StawkaVatMob.VAT23 } };
                // Serialising and deserialising the invoice reproduces what an OCR import hands
                // over. This includes parsing the dd-MM-yyyy date string into DataVal.
                var ocr = Faktura.DeserializeXml(Faktura.SerializeObject(f));
                sage.GetKontaKsiegowe();
                var data = ocr.Data.DataVal.Value;
                // NowaFirma created a single purchase register, so index 0 is that register.
                var rejestr = sage.RejestryZakupu[0];
                var rvat = new RejestrVatSymfoniaItem
                {
                    NumerDokumentu = ocr.NrFaktury.NrFaktury,
                    DataDokumentu = data,
                    DataOperacjiGosp = data,
                    DataWplywu = data,
                    DataWprowadzenia = data,
                    TerminPlatnosci = data.AddDays(14),
                    Tresc = "Zakup usług",
                    RejestrSkrot = "FVZ",
                    Wzorzec = sage.DictDefDocument["FVZ"].Wzor,
                    NrEwidencji = sage.GetNumerDokumentu("FVZ"),
                    Podmiot = new KontrahentItem { NIP = ocr.Kontrahent.NIP, Nazwa = ocr.Kontrahent.Nazwa }
                };
                foreach (var p in ocr.PozycjeFvat.PozycjaNr)
                {
                    rvat.Pozycje.Add(new PozycjaVatFiK(sage.NazwyStawekVat, rejestr.ID, sage.RejestryZakupu)
                    {
                        IdStawka = sage.NazwyStawekVat.First(s => s.Nazwa == p.StawkaVat + " %").ID,
                        KwotaNetto = p.KwotaNetto,
                        KwotaVat = p.KwotaVat,
                        Okres = data
                    });
                }
                // The mask gives the FVZ accounts: the contractor account, 402 for net and 221-2
                // for VAT.
                var maska = sage.GetMaskaKonta("FVZ");
                var konto = new KontoItem { Opis = rvat.Tresc };
                // A purchase puts gross on the Ma side of the supplier account and net plus VAT on
                // Wn. With 100 net and 23 VAT, Wn is 100 + 23 and Ma is 123, so the entry
                // balances.
                konto.AddElements(maska.kontoKontrahent, rvat.RazemBrutto, StronaKonta.Ma, KontoItemType.Brutto);
                konto.AddElements(maska.KontoNetto, rvat.RazemNetto, StronaKonta.Wn, KontoItemType.Netto);
                konto.AddElements(maska.KontoVat, rvat.RazemVat, StronaKonta.Wn, KontoItemType.Vat);
                rvat.Konta.Add(konto);

                var creator = new RejestrVatSageSymfoniaCretor(sage);
                Assert.True(creator.Create(rvat), creator.Error);
                var id = (int)creator.ReturnObject;
                // DocumentExist matches both the number and the contractor: the same number under
                // the older supplier is not found.
                Assert.True(sage.DocumentExist("FZ 7/2024", nowy.ID));
                Assert.False(sage.DocumentExist("FZ 7/2024", dostawca.ItemId.Value));
                Assert.Equal(2, sage.GetNumerDokumentu("FVZ"));

                // The saved document is read back by its ID and the fiscal year, and each field is
                // compared with what was sent.
                var dok = (RejestrVatSymfoniaItem)sage.GetDocumentById(id.ToString(), sage.RokObrachunkowy);
                Assert.Equal("FZ 7/2024", dok.NumerDokumentu);
                Assert.Equal(1, dok.NrEwidencji);
                Assert.Equal(data, dok.DataDokumentu);
                Assert.Equal(data.AddDays(14), dok.TerminPlatnosci);
                Assert.Equal(nowy.ID, dok.Podmiot.ID);
                var poz = Assert.Single(dok.Pozycje);
                Assert.Equal(100m, poz.KwotaNetto);
                Assert.Equal(23m, poz.KwotaVat);
                // The gross amount is derived rather than sent: 100 net + 23 VAT gives 123.
                Assert.Equal(123m, poz.KwotaBrutto);
                Assert.Equal(rejestr.ID, poz.RejestrID);
                var zapisy = sage.GetKontaDocumentById(id.ToString(), sage.RokObrachunkowy).SelectMany(k => k.Elements).ToList();
                // The "202-x" mask resolves to "202-" plus the contractor's ID. The postings come
                // back in the order they were added: gross, net, VAT.
                Assert.Equal(new[] { "202-" + nowy.ID, "402", "221-2" }, zapisy.Select(z => z.Konto).ToArray());
                Assert.Equal(new[] { 123m, 100m, 23m }, zapisy.Select(z => z.Kwota).ToArray());
                // Rozrachunek tylko na koncie rozrachunkowym kontrahenta.
                var roz = Assert.Single(DbCore.GetList<rozrachunki>().Where(r => r.dokId == id));
                Assert.Equal(123m, roz.doRozlZl);

                // Ta sama faktura w euro po kursie 4,00: nagłówek, zapisy i rozrachunek w złotych.
                rvat.NumerDokumentu = "FZ 8/2024";
                rvat.NrEwidencji = sage.GetNumerDokumentu("FVZ");
                rvat.Waluta = "EUR";
                rvat.Kurs = 4m;
                var walutowy = new RejestrVatSageSymfoniaCretor(sage);
                Assert.True(walutowy.Create(rvat), walutowy.Error);
                var idEur = (int)walutowy.ReturnObject;
                // At rate 4, the gross 123 becomes 492 zł in the header. The postings become 123 ×
                // 4 = 492, 100 × 4 = 400 and 23 × 4 = 92, taken in IdDlaRozliczen order.
                Assert.Equal(492m, DbCore.GetList<Dokumenty>().Single(x => x.Id == idEur).Kwota);
                Assert.Equal(new[] { 492m, 400m, 92m }, DbCore.GetList<Zapisy>().Where(z => z.Dokument == idEur).OrderBy(z => z.IdDlaRozliczen).Select(z => z.Kwota).ToArray());
                Assert.Equal(492m, DbCore.GetList<rozrachunki>().Single(r => r.dokId == idEur).doRozlZl);
            }
            finally
            {
                ctx.CloseDb();
            }
        }

        /// <summary>
        /// Korekta zakupu zaksięgowana po stronie Wn konta dostawcy: rozrachunek dostaje tę samą stronę co zapis.
        /// </summary>
        [Fact]
        public void KorektaZakupu_RozrachunekPoStronieWn()
        {
            NowaFirma();
            var baza = new NpgsqlConnectionStringBuilder(FirmaDb).Database;
            var ctx = NowaBaza(new NpgsqlConnectionStringBuilder(FirmaDb).Password);
            try
            {
                var sage = new SageFiKClass();
                // Without the dialog, the connector is initialised on the context and then logged
                // in directly with only the company database name.
                sage.Init(ctx);
                string err;
                Assert.True(sage.Zaloguj(string.Empty, baza, string.Empty, string.Empty, false, null, out err), err);
                // The supplier is looked up in the dashed NIP form as stored.
                var dostawca = sage.GetKontrahentByNip("774-000-14-54");
                var data = DateTime.Today;
                var rejestr = sage.RejestryZakupu[0];
                var rvat = new RejestrVatSymfoniaItem
                {
                    NumerDokumentu = "KFZ 1/2024",
                    DataDokumentu = data,
                    DataOperacjiGosp = data,
                    DataWplywu = data,
                    DataWprowadzenia = data,
                    TerminPlatnosci = data.AddDays(14),
                    Tresc = "Korekta zakupu",
                    RejestrSkrot = "FVZ",
                    Wzorzec = sage.DictDefDocument["FVZ"].Wzor,
                    NrEwidencji = sage.GetNumerDokumentu("FVZ"),
                    Podmiot = new KontrahentItem { NIP = dostawca.NIP, Nazwa = dostawca.Nazwa }
                };
                // A correction carries negative net and VAT amounts, while the postings below use
                // positive amounts on swapped sides.
                rvat.Pozycje.Add(new PozycjaVatFiK(sage.NazwyStawekVat, rejestr.ID, sage.RejestryZakupu)
                {
                    IdStawka = sage.NazwyStawekVat.First(s => s.Nazwa == "23 %").ID,
                    KwotaNetto = -100m,
                    KwotaVat = -23m,
                    Okres = data
                });
                var maska = sage.GetMaskaKonta("FVZ");
                var konto = new KontoItem { Opis = rvat.Tresc };
                // Swapping the invoice's sides puts the supplier's 123 on Wn and the net and VAT
                // on Ma.
                konto.AddElements(maska.kontoKontrahent, 123m, StronaKonta.Wn, KontoItemType.Brutto);
                konto.AddElements(maska.KontoNetto, 100m, StronaKonta.Ma, KontoItemType.Netto);
                konto.AddElements(maska.KontoVat, 23m, StronaKonta.Ma, KontoItemType.Vat);
                rvat.Konta.Add(konto);

                var creator = new RejestrVatSageSymfoniaCretor(sage);
                Assert.True(creator.Create(rvat), creator.Error);
                var id = (int)creator.ReturnObject;
                // The posting on synthetic account 202 is the supplier's one, and it keeps the Wn
                // side given here.
                Assert.Equal((int)StronaKonta.Wn, DbCore.GetList<Zapisy>().Single(z => z.Dokument == id && z.Synt == 202).Strona);
                var roz = Assert.Single(DbCore.GetList<rozrachunki>().Where(r => r.dokId == id));
                // Both the current and the original side of the settlement follow the posting's Wn
                // side. The amount due stays a positive 123 despite the negative lines.
                Assert.Equal(new[] { (int)StronaKonta.Wn, (int)StronaKonta.Wn }, new[] { roz.strona, roz.orgStrona });
                Assert.Equal(123m, roz.doRozlZl);
            }
            finally
            {
                ctx.CloseDb();
            }
        }

        [Fact]
        public void Logowanie_ZleHasloSerwera_Odmowa()
        {
            NowaFirma();
            // SageSetting.json gets a password that does not match the company server, while
            // Sage50.ini still lists the real database.
            var ctx = NowaBaza("zle-haslo");
            try
            {
                var sage = new SageFiKClass();
                sage.Init(ctx);
                var baza = new NpgsqlConnectionStringBuilder(FirmaDb).Database;
                // The company list comes from Sage50.ini, so it holds the database even though the
                // server refuses the login.
                Assert.Contains(baza, sage.FirmyAll);
                string err;
                Assert.False(sage.Zaloguj(string.Empty, baza, string.Empty, string.Empty, false, null, out err));
                // The login reports the server's refusal as text mentioning the password, and
                // leaves no company data behind.
                Assert.Contains("password", err);
                Assert.Null(sage.Firma);
            }
            finally
            {
                ctx.CloseDb();
            }
        }

        /// <summary>
        /// Symfonia logged into a company of its company file (mkp.firmy.xml) gives for each VAT
        /// symbol its own rate.
        /// </summary>
        [Fact]
        public void Symfonia_StawkaVatWedlugSymbolu()
        {
            // This test needs only the temporary configuration directory from NowaBaza. The
            // company database is not filled here.
            var ctx = NowaBaza("haslo");
            try
            {
                // This path lies under the temporary XDG directory that NowaBaza set up, so the
                // company file is written there.
                var mkp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sage", "Config", "MKP");
                Directory.CreateDirectory(mkp);
                File.WriteAllText(Path.Combine(mkp, "mkp.firmy.xml"),
                    "<firmy><firma><baza>FIRMA1</baza><nazwa>Firma Testowa</nazwa><nip>526-025-02-74</nip></firma></firmy>");
                var symfonia = new SymfoniaClass();
                string err;
                // The login is made with the name given in the baza element of mkp.firmy.xml.
                Assert.True(symfonia.Zaloguj(string.Empty, "FIRMA1", string.Empty, string.Empty, false, null, out err), err);
                // Each symbol must map to its own rate name: A to 23 %, B to 8 %, C to 5 %, D to 0
                // % and G to ZW. The null-conditional turns a missing rate into a failed
                // comparison instead of an exception.
                Assert.Equal("23 %", symfonia.StawkaVatBySymbol(Common.Enums.StawkaVatSymbol.A)?.Nazwa);
                Assert.Equal("8 %", symfonia.StawkaVatBySymbol(Common.Enums.StawkaVatSymbol.B)?.Nazwa);
                Assert.Equal("5 %", symfonia.StawkaVatBySymbol(Common.Enums.StawkaVatSymbol.C)?.Nazwa);
                Assert.Equal("0 %", symfonia.StawkaVatBySymbol(Common.Enums.StawkaVatSymbol.D)?.Nazwa);
                Assert.Equal("ZW", symfonia.StawkaVatBySymbol(Common.Enums.StawkaVatSymbol.G)?.Nazwa);
            }
            finally
            {
                ctx.CloseDb();
            }
        }
    }
}

/*
 * Drives the scan module's posting end to end for each FK program type that ContextApp.PROGRAM_TYP
 * can select. Each test prepares the program's company data: a BusApplication database, a GT JSON
 * store behind SqlServerStandIn, a PostgreSQL Symfonia database or a MojeBiuroStandIn company. It
 * then saves a client and a scanned invoice through fx.Context.DbSession, with the client's
 * OptimaLogin set to that company. Zaksieguj runs the main window on the UI thread, clicks the
 * SKANY ribbon item, opens the grid's first row through ScanPanelBase's non-public EditFaktura and
 * answers every modal form through a callback that records messages, fills and confirms the
 * document and hands the login dialog to the test's delegate. Afterwards the tests clear the
 * session, reload the DaneFaktury row and compare its Status and IdDokProgramFK with what the
 * program's own store holds.
 */
using Common.Enova.Dialogs;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.Enums;
using Common.Functions;
using Common.MojeBiuro.Dialogs;
using Common.MojeBiuro.Tests;
using Common.Optima.Tests;
using Common.Sage.DB;
using Common.Sage.DB.Model;
using Common.Settings;
using Common.Symfonia.Dialogs;
using Common.Scan.View.Dialogs;
using Common.Scan.View.Modules;
using DalreFen.DaneFaktury;
using DevExpress.XtraGrid;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Business.Modules;
using ConfiguractionWrapper = Meltalix.DB.ConfiguractionWrapper;
using Meltalix.DB.Model;
using Meltalix.Tests;
using Newtonsoft.Json;
using Npgsql;
using Soneta.Business.App;
using Soneta.Core;
using Soneta.CRM;
using Soneta.EwidencjaVat;
using Soneta.Kasa;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Scan.View.Tests
{
    /// <summary>
    /// Posting a scanned invoice from the panel of each FK program: the main window's "Skoroszyt" button
    /// opens the program's panel, which logs into the program's stand-in; the document opened from the grid
    /// (FakturaCoreDialog with the program's view) is confirmed with OK, lands in the program's VAT register
    /// and is marked as posted in the product database.
    /// </summary>
    [Collection("Optima")]
    public partial class PostingTests
    {
        /// <summary>
        /// Shared fixture of the xUnit "Optima" collection, so these tests never run in parallel
        /// with the collection's other tests; its Context supplies the product database session
        /// that every helper saves through and every test reloads from.
        /// </summary>
        private readonly OptimaFixture fx;

        /// <summary>The enova stand-in's database files go to a folder of these tests in the temp folder.</summary>
        static PostingTests()
        {
            // Runs once, before any test of this class, so every run of the suite gets a fresh
            // folder for database files; EnovaZPlikuPrzyjmujeLogowanieIZapisujeDokumentWPliku
            // reads the same variable back to find and copy those files.
            Environment.SetEnvironmentVariable("ENOVA_DATA_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "enova-tests-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// xUnit injects the collection's fixture here; it is the only state the tests share
        /// besides static settings such as ContextApp.PROGRAM_TYP.
        /// </summary>
        public PostingTests(OptimaFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>The office's client whose FK company is the given one, with the card filled as logging in asks.</summary>
        private Kontrahenci Klient(string firmaFk)
        {
            // OptimaLogin carries the FK company name for every program type here, not only
            // Optima; the Symfonia tests clear it afterwards so that another login to the same
            // company finds only its own client.
            var klient = new Kontrahenci { Nazwa = "Klient Testowy", NIP = "5260001246", OptimaLogin = firmaFk, Email = "biuro@klient.pl", Telefon = "500600700" };
            // The caretaker user, the client and its payment are written in one transaction, so
            // either all three rows exist or none does.
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                // The caretaker is saved before the client because the client row refers to it
                // through Users.
                var opiekun = new Users { Name = "opiekun", Password = "x".ToMd5() };
                fx.Context.DbSession.Save(opiekun);
                klient.Users = opiekun;
                fx.Context.DbSession.Save(klient);
                // The payment period runs from one month before to one month after today, so it
                // covers the current date whenever the suite runs.
                var platnosc = new PlatnosciKnt { Kontrahenci = klient, DataOd = DateTime.Today.AddMonths(-1), DataDo = DateTime.Today.AddMonths(1), Kwota = 300m };
                fx.Context.DbSession.Save(platnosc);
                // Added to the in-memory collection as well, so the returned object lists the
                // payment without reloading it from the session.
                klient.PlatnosciKnt.Add(platnosc);
                t.Commit();
            }
            return klient;
        }

        /// <summary>The client whose FK company is the given one and its scanned purchase invoice (posted as the FK entry idFk if given).</summary>
        private DaneFaktury Skan(string firmaFk, string numer, string nip, string idFk = null)
        {
            // Builds the OCR result the panel reads from the scan's XML: number, today's date as
            // dd-MM-yyyy text, transfer payment, seller NIP and one VAT line of net 100 and VAT 23
            // at rate 23, which makes the gross 123 that several tests assert.
            var f = new Faktura();
            f.NrFaktury.NrFaktury = numer;
            f.NrFaktury.FlagaNrFaktury = true;
            f.Data.Data = DateTime.Today.ToString("dd-MM-yyyy");
            f.Platnosc.Platnosc = "przelew";
            f.Kontrahent.NIP = nip;
            f.PozycjeFvat.PozycjaNr = new[] { new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23" } };
            // Created before the scan's own transaction begins, because Klient opens and commits a
            // transaction of its own.
            var klient = Klient(firmaFk);
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                // The scan starts as Nowy and unprocessed; IdDokProgramFK stays null unless idFk
                // is given, which is how a scan is tied to an entry already in the FK program and
                // opened for editing rather than posting.
                var df = new DaneFaktury { Kontrahent = klient, Xml = Faktura.SerializeObject(f), Status = DaneFakturyStatus.Nowy, TypeDoc = TypRejestruView.Zakup, DataSkanowania = DateTime.Today, PrzetworzonoPlik = false, IdDokProgramFK = idFk };
                fx.Context.DbSession.Save(df);
                t.Commit();
                return df;
            }
        }

        /// <summary>
        /// Opens the panel from the main window (the FK program's login answered by zaloguj), opens the
        /// first scan of the grid, fills what the user picks by hand (uzupelnij) and confirms it with OK, or does in the
        /// panel what wPanelu does instead. Messages are collected (questions answered Tak). With edytuj the scan
        /// is opened for editing, as the EVA screen opens a posted one.
        /// </summary>
        private Form Zaksieguj(List<string> komunikaty, Func<Form, bool> zaloguj, Action<FakturaCoreDialog> uzupelnij = null, Action<Form> wPanelu = null, bool edytuj = false)
        {
            // The client's online panel: logs the program in and has no waiting invoices.
            using (var panel = new LocalHttpStandIn((path, body) => Tuple.Create(200, "application/json", path.StartsWith("/login") ? "{\"token\":\"t1\"}" : "[]")))
            {
                // The responder answers any path starting with /login with a token and every other
                // path with an empty JSON array; it is disposed only after the UI run has
                // finished, because the inner overload returns only then.
                return Zaksieguj(komunikaty, panel.Url, zaloguj, uzupelnij, wPanelu, edytuj);
            }
        }

        /// <summary>
        /// Does the work of both overloads: the online panel's address goes into the licence, and
        /// the return value is the MDI child the ribbon click opened, or null when none opened.
        /// </summary>
        private Form Zaksieguj(List<string> komunikaty, string panelUrl, Func<Form, bool> zaloguj, Action<FakturaCoreDialog> uzupelnij, Action<Form> wPanelu = null, bool edytuj = false)
        {
            // Written by the UI delegate and read after RunUi returns; it stays null when the
            // ribbon click opens no child window.
            Form opened = null;
            // Re-entry guard: while the document is being filled and confirmed, a dialog it opens
            // runs its own modal loop and the form callback is called again with the document
            // still active; without the flag OK would be pressed a second time from inside the
            // first press.
            bool wDokumencie = false;
            // The first delegate drives the main window; the second receives each form RunUi hands
            // over and returns true when it has answered it, false to leave it alone.
            ProgramFixture.RunUi(() =>
            {
                var main = new MainForm();
                var ctx = fx.Context;
                // The licence is loaded before ServiceUrl is overwritten, so the panel's online
                // calls go to panelUrl instead of the loaded address.
                ctx.LoadLicencja();
                ctx.Licencja.ServiceUrl = panelUrl;
                // A role with ReadWrite access to the SKANY module only, serialized into
                // Authority, so the logged-in user's ribbon offers the scans item that is clicked
                // below.
                var rule = new Rules
                {
                    Name = "Ksiegowa",
                    Authority = new List<UserModuleInfo> { new UserModuleInfo { Name = ModulesName.SKANY, ModuleAccess = ModuleAccess.ReadWrite } }.SerializeToString()
                };
                var user = new Users { Name = "anna", Rules = rule, Password = "tajne".ToMd5() };
                // The rule is saved before the user that refers to it, in one committed
                // transaction.
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(rule);
                    ctx.DbSession.Save(user);
                    tr.Commit();
                }
                // The login user and the online scan access are set before main.Init, which builds
                // the window from this context.
                ctx.InitLoginUser(user);
                ctx.LicencjaOnline.ScanAccess = true;
                main.Init(ctx);
                main.Show();
                // Lets the shown window finish its pending messages so the ribbon items are
                // available when they are searched.
                Application.DoEvents();
                ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Available && i.Text == ModulesName.SKANY).PerformClick();
                // Processes the click's messages; SingleOrDefault then yields the only MDI child,
                // null when there is none, and throws if the click opened more than one.
                Application.DoEvents();
                opened = main.MdiChildren.SingleOrDefault();
                // The grid is found by its name anywhere inside the child window; the
                // null-conditional chain leaves widok null when no window or grid exists, and then
                // no document is opened.
                var grid = opened?.Controls.Find("mainGrid", true).OfType<GridControl>().FirstOrDefault();
                var widok = (DevExpress.XtraGrid.Views.Grid.GridView)grid?.MainView;
                // A wPanelu action replaces opening the document; with no rows in the grid nothing
                // is opened, so the tests' message and status checks see no posting.
                if (wPanelu != null && opened != null)
                    wPanelu(opened);
                else if (widok != null && widok.RowCount > 0)
                {
                    // Focuses the first row, then calls the non-public EditFaktura by reflection
                    // with edytuj; renaming that method or changing its parameters makes GetMethod
                    // return null and Invoke fail.
                    widok.FocusedRowHandle = 0;
                    typeof(ScanPanelBase).GetMethod("EditFaktura", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(opened, new object[] { edytuj });
                }
                // Closing the main window ends the UI run; the panel closes with it, which logs
                // the FK connector out.
                main.Close();
            }, f =>
            {
                // Every message form is answered here: a visible Tak button means a question,
                // whose text is recorded before Tak is clicked; otherwise CloseMessage's returned
                // text is recorded. So an empty komunikaty means no message of any kind was shown.
                if (f.Name == "KomunikatForm")
                {
                    var tak = f.Controls.Find("takButton", true).OfType<Button>().FirstOrDefault(b => b.Visible);
                    if (tak != null)
                    {
                        komunikaty.Add(ProgramFixture.Find(f, "komunikatLabel").Text);
                        tak.PerformClick();
                    }
                    else
                        komunikaty.Add(ProgramFixture.CloseMessage(f));
                    return true;
                }
                // the document once: a dialog it opens runs its own modal loop, whose idle comes here again
                // (answered by zaloguj) before that dialog is shown
                if (f is FakturaCoreDialog dok && !wDokumencie)
                {
                    // Set before the document's OK is pressed, so the nested modal loops that OK
                    // starts fall through to zaloguj instead of handling this document again.
                    wDokumencie = true;
                    // The test's hand-filled fields are applied before OK, because OK validates
                    // and posts what the document holds at that moment.
                    uzupelnij?.Invoke(dok);
                    ((Button)ProgramFixture.Find(dok, "okButton")).PerformClick();
                    // When validation keeps the dialog open, Cancel is forced so its modal loop
                    // ends and the run cannot hang; the posting then did not happen, which the
                    // tests see as an unchanged scan status.
                    if (dok.Visible && dok.DialogResult != DialogResult.OK)
                        dok.DialogResult = DialogResult.Cancel;
                    // Cleared so a later document opened in the same run is filled and confirmed
                    // again.
                    wDokumencie = false;
                    return true;
                }
                // Any other form goes to the test's delegate; a false result leaves it to RunUi.
                return zaloguj(f);
            });
            return opened;
        }

        /// <summary>
        /// Operator created in every database BazaEnova makes; ZalogujEnove and the tests'
        /// verification logins use it with EnovaHaslo.
        /// </summary>
        private const string EnovaOperator = "Administrator";
        private const string EnovaHaslo = "tajne1";

        /// <summary>An enova company database of the stand-in with its purchase definitions and the supplier.</summary>
        private static string BazaEnova()
        {
            // Eight hex digits of a new GUID make the name unique per call; the name is also what
            // the tests pass to Skan as the client's FK company.
            string name = "Firma_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var db = BusApplication.Instance.AddDatabase(name);
            db.AddOperator(EnovaOperator, EnovaHaslo);
            // Opens a session as the operator to set the company's stamp and its dictionaries.
            using (var s = db.Login(false, EnovaOperator, EnovaHaslo).CreateSession(false, true))
            {
                var core = CoreModule.GetInstance(s);
                // The stamp's NIP has the same digits as the client's NIP set in Klient, written
                // with dashes.
                core.Config.Firma.Pieczątka.Nazwa = "Klient Testowy";
                core.Config.Firma.Pieczątka.NIP = "526-000-12-46";
                // Rows are added inside the transaction Logout returns, committed with CommitUI,
                // and the session is saved after the transaction closes.
                using (var t = s.Logout(true))
                {
                    // A 23% rate stored as the fraction 0.23, matching the rate of the scan's only
                    // VAT line.
                    var s23 = new DefinicjaStawkiVat { Kod = "23%" };
                    s23.Stawka.Procent = 0.23m;
                    core.DefStawekVat.AddRow(s23);
                    // The default purchase document definition, marked Domyslna, for a purchase
                    // posted without picking a definition by hand.
                    core.DefDokumentow.AddRow(new DefinicjaDokumentu { Symbol = "ZKP", Nazwa = "Zakup", Typ = TypDokumentu.HandZwk, Domyslna = true });
                    EwidencjaVatModule.GetInstance(s).DefinicjePOVAT.AddRow(new DefinicjaPowstaniaObowiazkuVAT { Kod = "Standard", Typ = TypTytułuObowiązkuVAT.Zakup });
                    var przelew = new SposobZaplaty { Nazwa = "Przelew" };
                    KasaModule.GetInstance(s).SposobyZaplaty.AddRow(przelew);
                    // The default cash register paid by the transfer method, matching the scan's
                    // payment type.
                    KasaModule.GetInstance(s).EwidencjeSP.AddRow(new EwidencjaSP { Nazwa = "Bank", Domyslny = true, SposobZaplaty = przelew });
                    // The supplier's NIP is the one the posting tests put on the scan;
                    // FakturaDostawcySpozaEnovyNieJestKsiegowana uses another NIP so that no
                    // contractor matches.
                    CRMModule.GetInstance(s).Kontrahenci.AddRow(new Soneta.CRM.Kontrahent { Kod = "DOSTAWCA", Nazwa = "Dostawca Sp. z o.o.", NIP = "7010002137" });
                    t.CommitUI();
                }
                s.Save();
            }
            return name;
        }

        [Fact]
        public void FakturaZPaneluEnovyTrafiaDoRejestruVatIJestZatwierdzona()
        {
            // PROGRAM_TYP is static, so every test sets it first; the panel opened by the SKANY
            // item depends on it.
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Enova;
            string baza = BazaEnova();
            var df = Skan(baza, "FZ 31/03/2024", "7010002137");
            var komunikaty = new List<string>();

            // Only LoginEnovaDialog is answered; the document itself is filled from the scan and
            // confirmed by Zaksieguj's handler.
            var okno = Zaksieguj(komunikaty, f => ZalogujEnove(f, baza));

            Assert.IsType<ScanPanelEnova>(okno);
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            // Clearing the session drops the object Skan saved, so Get reloads the row as the
            // panel wrote it.
            fx.Context.DbSession.Clear();
            var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            Assert.Equal(DaneFakturyStatus.Zatwierdzony, zapisany.Status);
            // A separate EnovaClass logs into the same database and reads the posted entry by the
            // ID stored on the scan: net 100 and VAT 23 from Skan's only line.
            var enova = new EnovaClass();
            Assert.True(enova.Zaloguj(string.Empty, baza, EnovaOperator, EnovaHaslo, false, null, out string err), err);
            var rv = enova.GetRVatByID<RejestrVatEnovaItem>(zapisany.IdDokProgramFK);
            Assert.Equal("FZ 31/03/2024", rv.NumerDokumentu);
            Assert.Equal(100m, rv.RazemNetto);
            Assert.Equal(23m, rv.RazemVat);
        }

        /// <summary>
        /// An enova database only in its file (a copy of one written before, never opened by this
        /// program): the panel's login lists and opens it, and the posted scan is in the file's VAT register.
        /// </summary>
        [Fact]
        public void EnovaZPlikuPrzyjmujeLogowanieIZapisujeDokumentWPliku()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Enova;
            string katalog = Environment.GetEnvironmentVariable("ENOVA_DATA_DIR");
            string baza = "Plik_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The copy gets a new name that is never passed to AddDatabase, so only its .json file
            // in ENOVA_DATA_DIR provides the database the panel's login must list.
            System.IO.File.Copy(System.IO.Path.Combine(katalog, BazaEnova() + ".json"), System.IO.Path.Combine(katalog, baza + ".json"));
            var df = Skan(baza, "FZ 33/03/2024", "7010002137");
            var komunikaty = new List<string>();

            Zaksieguj(komunikaty, f => ZalogujEnove(f, baza));

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            // The file is parsed back after the run: its Tabele.DokEwidencja array must hold
            // exactly one entry, the scan's number.
            var plik = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(katalog, baza + ".json")));
            Assert.Equal(new[] { "FZ 33/03/2024" }, plik["Tabele"]["DokEwidencja"].Select(d => (string)d["NumerDokumentu"]));
            fx.Context.DbSession.Clear();
            Assert.Equal(DaneFakturyStatus.Zatwierdzony, fx.Context.DbSession.Get<DaneFaktury>(df.ID).Status);
        }

        /// <summary>A supplier that enova doesn't know stops the posting: the view says so and the scan stays new.</summary>
        [Fact]
        public void FakturaDostawcySpozaEnovyNieJestKsiegowana()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Enova;
            string baza = BazaEnova();
            // This NIP matches no contractor that BazaEnova adds.
            var df = Skan(baza, "FZ 32/03/2024", "9999999999");
            var komunikaty = new List<string>();

            Zaksieguj(komunikaty, f => ZalogujEnove(f, baza));

            // Exactly one message, containing the customer_check text; Single throws if there are
            // none or several.
            Assert.Contains(Meltalix.Lang.MainLang.customer_check, komunikaty.Single());
            fx.Context.DbSession.Clear();
            var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            Assert.Equal(DaneFakturyStatus.Nowy, zapisany.Status);
            // A refused posting leaves no FK ID on the scan and no register entry with its number.
            Assert.Null(zapisany.IdDokProgramFK);
            var enova = new EnovaClass();
            Assert.True(enova.Zaloguj(string.Empty, baza, EnovaOperator, EnovaHaslo, false, null, out string err), err);
            Assert.False(enova.RejestrExist("FZ 32/03/2024"));
        }

        /// <summary>
        /// "Zmień firmę" in the enova panel offers the office's clients and moves the panel to the
        /// chosen client's own enova database: the panel shows that company's NIP, not the first one's.
        /// </summary>
        [Fact]
        public void ZmianaFirmyWPaneluEnovyPrzechodziDoBazyWybranejFirmy()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Enova;
            // Two databases; b's stamp NIP is then changed so the panel's status text tells b from
            // a.
            string a = BazaEnova(), b = BazaEnova();
            using (var s = BusApplication.Instance[b].Login(false, EnovaOperator, EnovaHaslo).CreateSession(false, true))
            {
                CoreModule.GetInstance(s).Config.Firma.Pieczątka.NIP = "701-000-21-37";
                s.Save();
            }
            // A scan for each company puts both clients in the office database, so the company
            // change dialog has both to offer.
            Skan(a, "FZ 33/03/2024", "7010002137");
            Skan(b, "FZ 34/03/2024", "7010002137");
            var komunikaty = new List<string>();
            List<string> oferowane = null;
            string status = null;
            // The delegate answers ChangeFirmDialog by recording its offered items as text,
            // choosing b and confirming; every other form goes to ZalogujEnove with a, so the
            // first login is into a.
            Zaksieguj(komunikaty, f =>
            {
                if (f is Common.FK.Core.Dialogs.ChangeFirmDialog)
                {
                    var firma = (DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(f, "firmaEdit");
                    oferowane = firma.Properties.Items.Cast<object>().Select(o => Convert.ToString(o)).ToList();
                    firma.Text = b;
                    ((Button)ProgramFixture.Find(f, "okButton")).PerformClick();
                    if (f.Visible && f.DialogResult != DialogResult.OK)
                        f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return ZalogujEnove(f, a);
            }, wPanelu: okno =>
            {
                ProgramFixture.RibbonItem(okno, "Zmień firmę").PerformClick();
                status = ((DevExpress.XtraBars.BarStaticItem)typeof(ScanPanelBase).GetField("loginStatuaLabel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno)).Caption;
            });

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.Contains(a, oferowane);
            Assert.Contains(b, oferowane);
            // The status must end with b's name and the NIP set on b's stamp, shown without its
            // dashes.
            Assert.EndsWith(b + " [NIP: 7010002137]", status);
        }

        /// <summary>
        /// Answers only LoginEnovaDialog: picks the database, types the operator's password,
        /// presses OK and forces Cancel if the dialog stays open; any other form gets false.
        /// </summary>
        private static bool ZalogujEnove(Form f, string baza)
        {
            if (f is LoginEnovaDialog dlg)
            {
                dlg.SetDefaultFirma(baza);
                ProgramFixture.Find(dlg, "hasloTextEdit").Text = EnovaHaslo;
                ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                    dlg.DialogResult = DialogResult.Cancel;
                return true;
            }
            return false;
        }

        [Fact]
        public void FakturaZPaneluMojegoBiuraTrafiaDoWydatkowIJestZatwierdzona()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.MojeBiuro;
            // The service is disposed at the end of the test, after every assertion has read its
            // Expenses.
            using (var mb = new MojeBiuroStandIn("tajny-token"))
            {
                // Company 11 is registered under the name Skan later gives as the client's FK
                // company, which is what the login dialog's company combo picks.
                mb.AddCompany(11, "Klient Testowy MB", "5260001246", true);
                // The supplier is added to company 11 through the service's own contractor API
                // with the same bearer token, so the scan's seller NIP is found there.
                using (var wc = new System.Net.WebClient())
                {
                    wc.Headers["Authorization"] = "Bearer tajny-token";
                    wc.UploadString(mb.Url + "/contractors/add?company_id=11", "{\"contractors\":{\"0\":{\"contractor\":{\"name\":\"Dostawca Sp. z o.o.\",\"nip\":\"7010002137\"}}}}");
                }
                // The service URL and the encrypted token go into the product configuration, from
                // which the MojeBiuro connection reads them.
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.ProgfkMojeBiuroURL, mb.Url, fx.Context.DbSession);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.ProgfkMojeBiuroToken, "tajny-token".Encrypt(), fx.Context.DbSession);
                var df = Skan("Klient Testowy MB", "FZ 41/03/2024", "7010002137");
                var komunikaty = new List<string>();

                var okno = Zaksieguj(komunikaty, f =>
                {
                    // Login answered by choosing the company by name and pressing OK, forcing
                    // Cancel if the dialog stays open.
                    if (f is LoginMojeBiuroDialog dlg)
                    {
                        ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "firmaComboBox")).EditValue = "Klient Testowy MB";
                        ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                        if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                            dlg.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                    return false;
                }, dok => ((DevExpress.XtraEditors.LookUpEdit)ProgramFixture.Find(dok, "kategoriaEdit")).EditValue = "Inne wydatki związane z działalnością gospodarczą");

                Assert.IsType<ScanPanelMB>(okno);
                Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
                // Exactly one expense must reach the service: its gross 123 is the scan's net 100
                // plus VAT 23, and its id is what the scan stores as IdDokProgramFK.
                var wydatek = mb.Expenses.Single();
                Assert.Equal("FZ 41/03/2024", (string)wydatek["fullnumber"]);
                Assert.Equal(123m, (decimal)wydatek["brutto"]);
                fx.Context.DbSession.Clear();
                var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
                Assert.Equal(DaneFakturyStatus.Zatwierdzony, zapisany.Status);
                Assert.Equal((string)wydatek["id"], zapisany.IdDokProgramFK);
            }
        }

        /// <summary>
        /// The full name made from the operator row's first and last name in FirmaInsertu;
        /// PanelInsertuLogujeOperatoraDoFirmyGt expects it as the logged-in USER.
        /// </summary>
        private const string GtOperator = "Jan Kowalski";
        private const string GtHaslo = "haslo1";

        /// <summary>The GT company's store through Entities, over the SQL Server stand-in.</summary>
        private static Common.Insert.DB.V173.Entities BazaGt(SqlServerStandIn sql, string baza)
        {
            // Builds an entity connection string: provider and model metadata from Entities, and
            // an inner SQL connection string to the server's catalog baza; each call returns a new
            // context that the caller disposes.
            return new Common.Insert.DB.V173.Entities(new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder
            {
                Provider = Common.Insert.DB.V173.Entities.GetProviderName(),
                ProviderConnectionString = new SqlConnectionStringBuilder { DataSource = sql.Server, InitialCatalog = baza, UserID = SqlServerStandIn.User, Password = SqlServerStandIn.Password }.ConnectionString,
                Metadata = Common.Insert.DB.V173.Entities.GetModelName()
            }.ConnectionString);
        }

        /// <summary>
        /// A GT company on the SQL Server stand-in: its store (stubs/InsertGT) filled through Entities, plus the rows
        /// GT's installation keeps beside them (the company, VAT rates, VAT registers, the database's properties);
        /// GT's server, login and password in DbSettings.
        /// </summary>
        private string FirmaInsertu(SqlServerStandIn sql)
        {
            // The company name is unique per call; the same name is the catalog BazaGt connects to
            // and the client's FK company.
            string baza = "Firma_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string plik;
            using (var db = BazaGt(sql, baza))
            {
                // The operator's password is stored in the form InsERT.Dodatki's Szyfruj produces;
                // the login dialog is given the plain password.
                db.pd_Uzytkownik.Add(new Common.Insert.DB.V173.pd_Uzytkownik { uz_Id = 1, uz_Imie = "Jan", uz_Nazwisko = "Kowalski", uz_Haslo = new InsERT.Dodatki().Szyfruj(GtHaslo), uz_Identyfikator = "JK" });
                // The company's own address row (type 8); PanelInsertuLogujeOperatoraDoFirmyGt
                // expects its full name as Nazwa1 and its NIP without dashes.
                db.adr__Ewid.Add(new Common.Insert.DB.V173.adr__Ewid { adr_Id = 1, adr_IdObiektu = 1, adr_TypAdresu = 8, adr_Symbol = "KLIENT", adr_Nazwa = "Klient Testowy", adr_NazwaPelna = "Klient Testowy Sp. z o.o.", adr_NIP = "526-000-12-46", adr_Miejscowosc = "Warszawa", adr_Kod = "00-001" });
                // Contractor 10 is the supplier, with purchase VAT register 1; its address row
                // below links to it through adr_IdObiektu 10 and carries the scan's default NIP.
                db.kh__Kontrahent.Add(new Common.Insert.DB.V173.kh__Kontrahent { kh_Id = 10, kh_Symbol = "DOSTAWCA", kh_IdEwVATZak = 1 });
                db.adr__Ewid.Add(new Common.Insert.DB.V173.adr__Ewid { adr_Id = 2, adr_IdObiektu = 10, adr_TypAdresu = 1, adr_Nazwa = "DOSTAWCA", adr_NazwaPelna = "Dostawca Sp. z o.o.", adr_Symbol = "DOSTAWCA", adr_NIP = "701-000-21-37" });
                db.SaveChanges();
                // The path is read inside the using, and the file is only parsed after the context
                // is disposed, when the saved rows are already written to it.
                plik = db.FilePath;
            }
            // The store file is edited as JSON for rows and columns the entity model lacks, then
            // written back whole.
            var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(plik));
            // GT's columns of an active operator and of a contractor's special VAT case, which the model leaves out
            foreach (var u in data["pd_Uzytkownik"])
                u["uz_Status"] = 1;
            foreach (var k in data["kh__Kontrahent"])
                k["kh_MalyPojazd"] = 0;
            data["pd__Podmiot"] = Newtonsoft.Json.Linq.JArray.FromObject(new[] { new { pd_Id = 1, pd_TypKsiegowosci = 1, pd_Email = "biuro@klient.pl", pd_Regon = "012345678", pd_OsobaFizyczna = 0 } });
            // Rate 100001 (23%) is the one KsiegiGt's VAT account and the entry-editing test's VAT
            // line refer to.
            data["sl_StawkaVAT"] = Newtonsoft.Json.Linq.JArray.FromObject(new[] { new { vat_Id = 100001, vat_Symbol = "23", vat_Stawka = 23m }, new { vat_Id = 100002, vat_Symbol = "8", vat_Stawka = 8m } });
            // Register type 1 is purchase (te_Rodzaj 1) and 2 is sales; KsiegiGt swaps the two IDs
            // for the decree tests.
            data["sl_TypEwidVAT"] = Newtonsoft.Json.Linq.JArray.FromObject(new[] { new { te_Id = 1, te_Nazwa = "Zakupy krajowe", te_Rodzaj = 1, te_TransakcjaVAT = 0 }, new { te_Id = 2, te_Nazwa = "Sprzedaż krajowa", te_Rodzaj = 0, te_TransakcjaVAT = 0 } });
            // Both tables are present but empty in the store.
            data["pk_Kartoteka"] = new Newtonsoft.Json.Linq.JArray();
            data["vwFinanseRozDokumentyWszystkie"] = new Newtonsoft.Json.Linq.JArray();
            // The "wer" property 1.73 is what PanelInsertuLogujeOperatoraDoFirmyGt expects as
            // VersionFK after login.
            data["sys.extended_properties"] = Newtonsoft.Json.Linq.JArray.FromObject(new[] { new { name = "inspdm", value = "true" }, new { name = "wer", value = "1.73" } });
            File.WriteAllText(plik, data.ToString());
            // Switches the product to the JSON store format and saves GT's server and user with
            // the encrypted password, which the login dialog reads.
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.JsonFormat, true, fx.Context.DbSession);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.InsertGtSqlConfig, JsonConvert.SerializeObject(new InsertSetting { Server = sql.Server, UserID = SqlServerStandIn.User, Password = SqlServerStandIn.Password.Encrypt() }), fx.Context.DbSession);
            return baza;
        }

        /// <summary>
        /// The GT panel from the main window: its login dialog reads GT's server from DbSettings, lists the
        /// operators of the company the user picks and logs in with the operator's password; sprawdz sees the
        /// connector right after OK (closing the panel logs it out).
        /// The decree view is chosen with the dialog's option "zakup/sprzedaż złożona" (zlozona); ksiegi adds
        /// the company's books to its store, uzupelnij is what the user fills in the document and dialog answers
        /// a dialog the document opens. With idFk the scan is the one posted as that entry, opened again for editing.
        /// </summary>
        private Form ZalogujInsert(string haslo, List<string> komunikaty, Action<Common.Insert.InsertClass> sprawdz, Action<DaneFaktury, string, SqlServerStandIn> poOknie = null,
            bool zlozona = false, Action<SqlServerStandIn, string> ksiegi = null, Action<FakturaCoreDialog> uzupelnij = null, Func<Form, bool> dialog = null, string nip = "7010002137", string idFk = null)
        {
            // Sets the program type before anything reads it; the temporary directory gets a new
            // GUID so parallel or repeated runs do not share files.
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Insert;
            var dir = Path.Combine(Path.GetTempPath(), "gt-" + Guid.NewGuid().ToString("N"));
            try
            {
                // Everything that reads or writes the GT store, including poOknie, runs inside
                // this using, before the server is disposed and the directory deleted.
                using (var sql = new SqlServerStandIn(dir, dir))
                {
                    // Set for this run only; the finally block clears it and deletes the directory
                    // even when an assertion fails.
                    Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", dir);
                    string baza = FirmaInsertu(sql);
                    // The books are added after FirmaInsertu so they are written into the same
                    // company file.
                    ksiegi?.Invoke(sql, baza);
                    // the office's client kept in this company, which the dialog offers, with its scan when it is posted
                    DaneFaktury df = null;
                    // Without poOknie only the client is saved, which is all the login tests need;
                    // a test that posts passes a poOknie, even an empty one, to get a scan.
                    if (poOknie == null)
                        Klient(baza);
                    else
                        df = Skan(baza, "FZ 61/03/2024", nip, idFk);
                    Common.Insert.InsertClass zalogowany = null;
                    var okno = Zaksieguj(komunikaty, f =>
                    {
                        if (f is Common.Insert.Dialogs.LoginInsertDialog dlg)
                        {
                            // GT's rates are read as text in the program's Polish regional settings
                            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
                            ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "firmaComboBox")).EditValue = baza;
                            ProgramFixture.Find(dlg, "hasloEdit").Text = haslo;
                            ((DevExpress.XtraEditors.CheckEdit)ProgramFixture.Find(dlg, "zlozonaCheckEdit")).Checked = zlozona;
                            ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                            if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                                dlg.DialogResult = DialogResult.Cancel;
                            // The dialog's connector is captured even when the login fails;
                            // PanelInsertuOdrzucaZleHasloOperatora relies on it to see a null
                            // VersionFK.
                            zalogowany = dlg.Insert;
                            // sprawdz runs right after OK, while the connector is still logged in;
                            // by the time Zaksieguj returns the panel has closed and logged it
                            // out.
                            sprawdz(zalogowany);
                            return true;
                        }
                        // Other forms go to the test's dialog delegate, if any; false leaves them
                        // alone.
                        return dialog != null && dialog(f);
                    }, uzupelnij, edytuj: idFk != null);
                    // The login must have listed the company the dialog chose.
                    Assert.Contains(baza, zalogowany.FirmyAll);
                    // Runs while the server is still up, so the test can read the GT store after
                    // the posting.
                    poOknie?.Invoke(df, baza, sql);
                    return okno;
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", null);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PanelInsertuLogujeOperatoraDoFirmyGt()
        {
            var komunikaty = new List<string>();
            Common.Insert.InsertClass insert = null;
            string user = null;
            Meltalix.Data.Items.FirmaDane firma = null;

            // The check only records what the connector holds right after login; the assertions
            // run after the whole UI run has finished.
            var okno = ZalogujInsert(GtHaslo, komunikaty, i => { insert = i; user = i.USER; firma = i.Firma; });

            Assert.IsType<ScanPanelInsert>(okno);
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            // VersionFK comes from the store's "wer" property, the operator from the operator row
            // and the company data from the company's address row.
            Assert.Equal("1.73", insert.VersionFK);
            Assert.Equal(GtOperator, user);
            Assert.Equal("Klient Testowy Sp. z o.o.", firma.Nazwa1);
            Assert.Equal("5260001246", firma.NIP);
        }

        [Fact]
        public void PanelInsertuOdrzucaZleHasloOperatora()
        {
            var komunikaty = new List<string>();
            Common.Insert.InsertClass insert = null;

            // A wrong password still lets the test capture the dialog's connector.
            ZalogujInsert("zle", komunikaty, i => insert = i);

            // The refusal arrives as a message containing password_incorrect, and the connector
            // never read a version.
            Assert.Contains(komunikaty, k => k.Contains(Meltalix.Lang.MainLang.password_incorrect));
            Assert.Null(insert.VersionFK);
        }

        [Fact]
        public void FakturaZPaneluInsertuTrafiaDoRejestruVatIJestZatwierdzona()
        {
            var komunikaty = new List<string>();
            Common.Insert.DB.V173.vat__EwidVAT wpis = null;
            DaneFaktury zapisany = null;

            // poOknie reads back the scan and the GT entry whose ev_Id as text equals the scan's
            // IdDokProgramFK; AsEnumerable makes that comparison run in memory.
            var okno = ZalogujInsert(GtHaslo, komunikaty, i => { }, (df, baza, sql) =>
            {
                fx.Context.DbSession.Clear();
                zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
                using (var db = BazaGt(sql, baza))
                    wpis = db.vat__EwidVAT.AsEnumerable().SingleOrDefault(v => v.ev_Id.ToString() == zapisany.IdDokProgramFK);
            }, uzupelnij: dok =>
            {
                // the net amount read by OCR corrected in the VAT lines grid's "Netto" column
                var widok = (DevExpress.XtraGrid.Views.Grid.GridView)((GridControl)ProgramFixture.Find(dok, "pozycjeGrid")).MainView;
                // Changing row 0's net from 100 to 130 must recompute the line: 130 × 0.23 = 29.9
                // VAT and 159.9 gross, the three amounts asserted below.
                widok.SetRowCellValue(0, widok.VisibleColumns.Single(c => c.Caption == "Netto"), 130m);
            });

            Assert.IsType<ScanPanelInsert>(okno);
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.Equal(DaneFakturyStatus.Zatwierdzony, zapisany.Status);
            Assert.Equal("FZ 61/03/2024", wpis.ev_NrDokumentu);
            // Register 1 is the supplier's purchase register from its card, and contractor 10 is
            // the supplier matched by NIP.
            Assert.Equal(1, wpis.ev_IdTypuEwidVAT);
            Assert.Equal(10, wpis.ev_IdKh);
            Assert.Equal(new[] { 130m, 29.9m, 159.9m }, new[] { wpis.ev_Netto, wpis.ev_KwotaVAT, wpis.ev_Brutto });
        }

        /// <summary>
        /// The category editor's button "Dodaj kategorie" in the GT document opens AddKategoriaDialog; the
        /// category entered there is stored in GT under a drawn key, offered by the editor and chosen, so
        /// the posted VAT entry carries it.
        /// </summary>
        [Fact]
        public void KategoriaDodanaZDokumentuInsertuJestZapisanaIWybrana()
        {
            var komunikaty = new List<string>();
            Common.Insert.DB.V173.vat__EwidVAT wpis = null;
            List<Common.Insert.DB.V173.sl_Kategoria> kategorie = null;
            List<string> oferowane = null;

            ZalogujInsert(GtHaslo, komunikaty, i => { }, (df, baza, sql) =>
            {
                fx.Context.DbSession.Clear();
                var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
                using (var db = BazaGt(sql, baza))
                {
                    wpis = db.vat__EwidVAT.AsEnumerable().SingleOrDefault(v => v.ev_Id.ToString() == zapisany.IdDokProgramFK);
                    kategorie = db.sl_Kategoria.ToList();
                }
            }, uzupelnij: dok =>
            {
                var edit = (DevExpress.XtraEditors.LookUpEdit)ProgramFixture.Find(dok, "kategoriaEdit");
                // Clicks the category editor's button tagged "AddKat"; the dialog it opens is
                // answered by the dialog delegate, and the editor's data source is read once that
                // dialog has closed.
                edit.PerformClick(edit.Properties.Buttons.Single(b => "AddKat".Equals(b.Tag)));
                oferowane = ((IEnumerable<Meltalix.Data.Items.KategoriaKodOpisClass>)edit.Properties.DataSource).Select(k => k.Kod).ToList();
            }, dialog: f =>
            {
                // Only an AddKategoriaDialog still without a result is answered, so a dialog that
                // has already been confirmed is not answered again on a later idle.
                if (!(f is Common.Insert.Dialogs.AddKategoriaDialog) || f.DialogResult != DialogResult.None)
                    return false;
                ProgramFixture.Find(f, "nazwaEdit").Text = "Paliwo";
                ProgramFixture.Find(f, "podtytulEdit").Text = "Samochód służbowy";
                ((Button)ProgramFixture.Find(f, "okButton")).PerformClick();
                if (f.Visible && f.DialogResult != DialogResult.OK)
                    f.DialogResult = DialogResult.Cancel;
                return true;
            });

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            // The editor offers exactly the new category, and the store holds exactly one category
            // row, with key 1 and the subtitle entered, which the posted entry refers to.
            Assert.Equal(new[] { "Paliwo" }, oferowane);
            var kategoria = Assert.Single(kategorie);
            Assert.Equal("Samochód służbowy", kategoria.kat_Podtytul);
            Assert.Equal(1, kategoria.kat_Id);
            Assert.Equal(kategoria.kat_Id, wpis.ev_IdKategorii);
        }

        /// <summary>
        /// A scan from a seller GT lacks: the user picks the VAT register and adds the seller with "Dodaj kontrahenta";
        /// GT keeps the new contractor's registers empty, the chosen register stays and the entry lands in it.
        /// </summary>
        [Fact]
        public void KontrahentDodanyZDokumentuInsertuZostawiaWybranaEwidencje()
        {
            var komunikaty = new List<string>();
            Common.Insert.DB.V173.vat__EwidVAT wpis = null;
            Common.Insert.DB.V173.kh__Kontrahent nowy = null;

            ZalogujInsert(GtHaslo, komunikaty, i => { }, (df, baza, sql) =>
            {
                fx.Context.DbSession.Clear();
                var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
                using (var db = BazaGt(sql, baza))
                {
                    wpis = db.vat__EwidVAT.AsEnumerable().SingleOrDefault(v => v.ev_Id.ToString() == zapisany.IdDokProgramFK);
                    // The contractor added from the document is the only one besides supplier 10.
                    nowy = db.kh__Kontrahent.Single(k => k.kh_Id != 10);
                }
            }, ksiegi: (sql, baza) =>
            {
                using (var db = BazaGt(sql, baza))
                {
                    // Adds one kh_Parametr row with khp_Rodzaj 0 to the company's store before
                    // login.
                    db.kh_Parametr.Add(new Common.Insert.DB.V173.kh_Parametr { khp_Rodzaj = 0 });
                    db.SaveChanges();
                }
            }, uzupelnij: dok =>
            {
                ((DevExpress.XtraEditors.LookUpEdit)ProgramFixture.Find(dok, "ewidencjaEdit")).EditValue = 1;
                var edit = (DevExpress.XtraEditors.ButtonEdit)ProgramFixture.Find(dok, "kntKodEdit");
                edit.PerformClick(edit.Properties.Buttons.Single(b => "AddKnt".Equals(b.Tag)));
            }, dialog: f =>
            {
                if (!(f is KontrahentInsertDialog) || f.DialogResult != DialogResult.None)
                    return false;
                ProgramFixture.Find(f, "nazwaEdit").Text = "Nowy Dostawca S.A.";
                ((Button)ProgramFixture.Find(f, "okButton")).PerformClick();
                if (f.Visible && f.DialogResult != DialogResult.OK)
                    f.DialogResult = DialogResult.Cancel;
                return true;
            }, nip: "5260250274");

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            // The new contractor's purchase register stays null while the entry still lands in
            // register 1, the one picked by hand.
            Assert.Null(nowy.kh_IdEwVATZak);
            Assert.Equal(1, wpis.ev_IdTypuEwidVAT);
            Assert.Equal(nowy.kh_Id, wpis.ev_IdKh);
        }

        /// <summary>
        /// A GT entry without a delivery date (GT leaves the column empty), its scan opened again for editing as the
        /// EVA screen opens a posted one: the window shows the whole entry, the purchase date is the receipt date.
        /// </summary>
        [Fact]
        public void WpisInsertuBezDatyDostawyOtwartyDoEdycjiMaWszystkiePola()
        {
            var komunikaty = new List<string>();
            string numer = null;
            DateTime? zakup = null, termin = null;
            List<decimal> netto = null;

            // The empty poOknie is still needed: only with a poOknie does ZalogujInsert save a
            // scan, here tied to entry 1 by idFk.
            ZalogujInsert(GtHaslo, komunikaty, i => { }, (df, baza, sql) => { }, ksiegi: (sql, baza) =>
            {
                using (var db = BazaGt(sql, baza))
                {
                    // The entry leaves the delivery date column unset; its receipt date
                    // ev_DataWpisu differs from its ev_DataSZ, so the assertion shows which one
                    // the purchase date field takes.
                    db.vat__EwidVAT.Add(new Common.Insert.DB.V173.vat__EwidVAT
                    {
                        ev_Id = 1, ev_NrDokumentu = "FZ 61/03/2024", ev_IdKh = 10, ev_IdTypuEwidVAT = 1, ev_Ksiegowany = true, ev_RodzajZakupu = 0,
                        ev_DataWpisu = new DateTime(2024, 3, 6), ev_DataSZ = new DateTime(2024, 3, 5), ev_TerminPlatnosci = new DateTime(2024, 3, 19),
                        ev_Netto = 100m, ev_KwotaVAT = 23m, ev_Brutto = 123m
                    });
                    // One VAT line at the 23% rate, matching the entry's totals of 100, 23 and
                    // 123.
                    db.vat_DaneVAT.Add(new Common.Insert.DB.V173.vat_DaneVAT { dv_Id = 1, dv_IdEwidVAT = 1, dv_IdStawkiVAT = 100001, dv_Netto = 100m, dv_KwotaVAT = 23m, dv_Brutto = 123m });
                    db.SaveChanges();
                }
            }, uzupelnij: dok =>
            {
                numer = ProgramFixture.Find(dok, "fvatNrEdit").Text;
                zakup = ((DevExpress.XtraEditors.DateEdit)ProgramFixture.Find(dok, "dataZakupuEdit")).DateTime;
                termin = ((DevExpress.XtraEditors.DateEdit)ProgramFixture.Find(dok, "terminEdit")).DateTime;
                var widok = (DevExpress.XtraGrid.Views.Grid.GridView)((GridControl)ProgramFixture.Find(dok, "pozycjeGrid")).MainView;
                // Reads the Netto cell of every grid row, so an extra or missing line would change
                // the asserted list.
                netto = Enumerable.Range(0, widok.RowCount).Select(r => Convert.ToDecimal(widok.GetRowCellValue(r, widok.VisibleColumns.Single(c => c.Caption == "Netto")))).ToList();
                // the entry is only looked at: OK, which would write it to GT again, is not pressed
                ProgramFixture.Find(dok, "okButton").Enabled = false;
            }, idFk: "1");

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.Equal("FZ 61/03/2024", numer);
            // The purchase date field shows the entry's receipt date, and the payment date field
            // shows its payment date.
            Assert.Equal(new DateTime(2024, 3, 6), zakup);
            Assert.Equal(new DateTime(2024, 3, 19), termin);
            Assert.Equal(new[] { 100m }, netto);
        }

        /// <summary>
        /// GT's books of the company: this year, the accounts of a purchase decree (costs, input VAT, the
        /// supplier's settlement account), the purchase decree register and its template; purchase registers
        /// are GT's type 2 and the supplier's card index "Dostawcy" (pk_Kartoteka, beyond the model).
        /// </summary>
        private static void KsiegiGt(SqlServerStandIn sql, string baza)
        {
            string plik;
            // The fiscal year is the current calendar year, so a scan dated today falls inside it.
            int rok = DateTime.Today.Year;
            using (var db = BazaGt(sql, baza))
            {
                db.pd_RokObrotowy.Add(new Common.Insert.DB.V173.pd_RokObrotowy { robr_Id = 1, robr_DataOd = new DateTime(rok, 1, 1), robr_DataDo = new DateTime(rok, 12, 31) });
                // Costs 402, input VAT 221-1 tied to rate 100001 and the supplier's settlement
                // account 202-1, all leaf accounts of year 1.
                db.pk_PlanKont.Add(new Common.Insert.DB.V173.pk_PlanKont { ko_Id = 1, ko_IdRokuObrotowego = 1, ko_Nr = "402", ko_Syntetyka = "402", ko_Nazwa = "Usługi obce", ko_JestLisciem = true });
                db.pk_PlanKont.Add(new Common.Insert.DB.V173.pk_PlanKont { ko_Id = 2, ko_IdRokuObrotowego = 1, ko_Nr = "221-1", ko_Syntetyka = "221", ko_Nazwa = "VAT naliczony", ko_JestLisciem = true, ko_IdStawkiVAT = 100001 });
                db.pk_PlanKont.Add(new Common.Insert.DB.V173.pk_PlanKont { ko_Id = 3, ko_IdRokuObrotowego = 1, ko_Nr = "202-1", ko_Syntetyka = "202", ko_Nazwa = "Rozrachunki z dostawcami", ko_JestLisciem = true, ko_Rozrachunkowe = true });
                // The decree register ZAK works with VAT register type 2, which the JSON edit
                // below turns into the purchase type.
                db.sl_RejestrKsiegowy.Add(new Common.Insert.DB.V173.sl_RejestrKsiegowy { rks_Id = 1, rks_Symbol = "ZAK", rks_IdTypuEwidVAT = 2 });
                db.im_SchematImportu.Add(new Common.Insert.DB.V173.im_SchematImportu { si_Id = 1, si_TypDokZrodlowego = 53, si_IdRejestruKs = 1, si_KontrolaBilansowania = 1 });
                // Template lines: 402 and 221-1 on side 1, 202-1 on side 2; the decree test
                // expects debits of 100 and 23 and a credit of 123, so amount 1 is the net, 3 the
                // VAT and 2 the gross.
                db.im_SchematImportuPozDekretu.Add(new Common.Insert.DB.V173.im_SchematImportuPozDekretu { sid_Id = 1, sid_IdSchematImportu = 1, sid_NrKonta = "402", sid_Strona = 1, sid_IdKwoty = 1, sid_ProcentKwoty = 100m });
                db.im_SchematImportuPozDekretu.Add(new Common.Insert.DB.V173.im_SchematImportuPozDekretu { sid_Id = 2, sid_IdSchematImportu = 1, sid_NrKonta = "221-1", sid_Strona = 1, sid_IdKwoty = 3, sid_ProcentKwoty = 100m });
                db.im_SchematImportuPozDekretu.Add(new Common.Insert.DB.V173.im_SchematImportuPozDekretu { sid_Id = 3, sid_IdSchematImportu = 1, sid_NrKonta = "202-1", sid_Strona = 2, sid_IdKwoty = 2, sid_ProcentKwoty = 100m });
                // Moves the supplier's purchase register to 2, the register type the decree
                // register works with.
                db.kh__Kontrahent.Single(k => k.kh_Id == 10).kh_IdEwVATZak = 2;
                db.SaveChanges();
                plik = db.FilePath;
            }
            var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(plik));
            // Swaps the register type IDs FirmaInsertu wrote: 2 is now purchase and 1 sales.
            data["sl_TypEwidVAT"] = Newtonsoft.Json.Linq.JArray.FromObject(new[] { new { te_Id = 2, te_Nazwa = "Zakupy krajowe", te_Rodzaj = 1, te_TransakcjaVAT = 0 }, new { te_Id = 1, te_Nazwa = "Sprzedaż krajowa", te_Rodzaj = 0, te_TransakcjaVAT = 0 } });
            data["pk_Kartoteka"] = Newtonsoft.Json.Linq.JArray.FromObject(new[] { new { kw_Id = 1, kw_Nazwa = "Dostawcy" }, new { kw_Id = 2, kw_Nazwa = "Odbiorcy" } });
            File.WriteAllText(plik, data.ToString());
        }

        /// <summary>
        /// With the login option "zakup/sprzedaż złożona" the panel opens the scan in GT's decree view; the
        /// user ticks the decree, whose accounts come from the purchase template: OK writes the VAT entry,
        /// the decree with its lines linked to it and the supplier's open settlement.
        /// </summary>
        [Fact]
        public void FakturaZPaneluInsertuZDekretemTrafiaDoKsiag()
        {
            var komunikaty = new List<string>();
            Common.Insert.DB.V173.vat__EwidVAT wpis = null;
            Common.Insert.DB.V173.dkr__Dokument dekret = null;
            List<Common.Insert.DB.V173.dkr_Pozycja> pozycje = null;
            List<Common.Insert.DB.V173.nz__Finanse> rozrachunki = null;
            DaneFaktury zapisany = null;

            var okno = ZalogujInsert(GtHaslo, komunikaty, i => { }, (df, baza, sql) =>
            {
                fx.Context.DbSession.Clear();
                zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
                using (var db = BazaGt(sql, baza))
                {
                    wpis = db.vat__EwidVAT.AsEnumerable().SingleOrDefault(v => v.ev_Id.ToString() == zapisany.IdDokProgramFK);
                    dekret = db.dkr__Dokument.SingleOrDefault();
                    pozycje = db.dkr_Pozycja.OrderBy(p => p.dko_LpWiersza).ToList();
                    rozrachunki = db.nz__Finanse.ToList();
                }
            }, true, KsiegiGt, dok => ((DevExpress.XtraEditors.CheckEdit)ProgramFixture.Find(dok, "dekretCheckEdit")).Checked = true);

            Assert.IsType<ScanPanelInsert>(okno);
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.Equal(DaneFakturyStatus.Zatwierdzony, zapisany.Status);
            Assert.Equal(2, wpis.ev_IdTypuEwidVAT);
            // The VAT entry and the decree refer to each other through their object IDs.
            Assert.Equal(dekret.dkr_Id, wpis.ev_IdObiektu);
            Assert.Equal(wpis.ev_Id, dekret.dkr_IdObiektu);
            // The full decree number is the register's symbol with the first number.
            Assert.Equal("ZAK-1", dekret.dkr_NrPelny);
            Assert.Equal("FZ 61/03/2024", dekret.dkr_DokumentZrodlowy);
            Assert.Equal(new[] { "402", "221-1", "202-1" }, pozycje.Select(p => p.dko_Konto).ToArray());
            Assert.Equal(new decimal?[] { 100m, 23m, null }, pozycje.Select(p => p.dko_KwotaWn).ToArray());
            Assert.Equal(new decimal?[] { null, null, 123m }, pozycje.Select(p => p.dko_KwotaMa).ToArray());
            var rozrachunek = Assert.Single(rozrachunki);
            // One open settlement of the gross 123 for contractor 10.
            Assert.Equal(123m, rozrachunek.nzf_Wartosc);
            Assert.Equal(10, rozrachunek.nzf_IdObiektu);
        }

        /// <summary>
        /// In GT's decree view the user picks EUR (NBP stand-in: 4.3213), fetches the amounts and goes back to PLN:
        /// the decree is posted at rate 1 with the document's PLN amounts.
        /// </summary>
        [Fact]
        public void DekretInsertuPoPowrocieZEuroDoPlnMaKursJeden()
        {
            var komunikaty = new List<string>();
            Common.Insert.DB.V173.dkr__Dokument dekret = null;
            List<Common.Insert.DB.V173.dkr_Pozycja> pozycje = null;
            // The responder answers every path with one EUR rate in the NBP table's JSON shape.
            using (var nbp = new LocalHttpStandIn((path, body) => Tuple.Create(200, "application/json", "{\"table\":\"A\",\"currency\":\"euro\",\"code\":\"EUR\",\"rates\":[{\"no\":\"086/A/NBP/2024\",\"mid\":4.3213}]}")))
            {
                // The settings class is reached by reflection and its NBP REST address is pointed
                // at the local responder, so the rate request goes there; the change stays in
                // Settings.Default after the test.
                var ustawienia = (System.Configuration.ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
                ustawienia["Meltalix_Business_RESTApi_NBPRestApi"] = nbp.Url;
                ZalogujInsert(GtHaslo, komunikaty, i => { }, (df, baza, sql) =>
                {
                    using (var db = BazaGt(sql, baza))
                    {
                        dekret = db.dkr__Dokument.SingleOrDefault();
                        pozycje = db.dkr_Pozycja.OrderBy(p => p.dko_LpWiersza).ToList();
                    }
                }, true, KsiegiGt, dok =>
                {
                    ((DevExpress.XtraEditors.CheckEdit)ProgramFixture.Find(dok, "dekretCheckEdit")).Checked = true;
                    var waluta = (DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dok, "walutaEdit");
                    waluta.SelectedIndex = waluta.Properties.Items.IndexOf("EUR");
                    var pobierz = (Button)ProgramFixture.Find(dok, "pobierzKwotyButton2");
                    // "Pobierz kwoty" is on the decree's tab, which the user opens first
                    var strona = pobierz.Parent;
                    // Climbs the control tree to the tab page holding the button and selects it: a
                    // button on a hidden page can't be selected, and PerformClick only clicks a
                    // selectable button.
                    while (!(strona is TabPage))
                        strona = strona.Parent;
                    ((TabControl)strona.Parent).SelectedTab = (TabPage)strona;
                    pobierz.PerformClick();
                    // Going back to PLN after fetching the EUR amounts must leave rate 1 and the
                    // document's PLN amounts of 100, 23 and 123.
                    waluta.SelectedIndex = waluta.Properties.Items.IndexOf("PLN");
                });
            }

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.Equal("PLN", dekret.dkr_Waluta);
            Assert.Equal(1m, dekret.dkr_KursDokumentu);
            Assert.Equal(new decimal?[] { 100m, 23m, null }, pozycje.Select(p => p.dko_KwotaWn).ToArray());
            Assert.Equal(new decimal?[] { null, null, 123m }, pozycje.Select(p => p.dko_KwotaMa).ToArray());
        }

        /// <summary>
        /// The database comes from the environment variable when set, otherwise from a default
        /// local PostgreSQL connection string.
        /// </summary>
        private static readonly string SymfoniaDb = Environment.GetEnvironmentVariable("MELTALIX_SCANVIEW_SAGE_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_scanview_sage_test;Username=meltalix;Password=meltalix";

        /// <summary>
        /// Symfonia's company database (PostgreSQL: schema from Common.Sage.DB's mappings) with the year, the
        /// purchase register, the accounts of the FVZ masks and the supplier; its server in SageSetting.json and
        /// the company list (Sage50.ini) in a temporary user configuration folder.
        /// </summary>
        private static string FirmaSymfonii()
        {
            var f = new NpgsqlConnectionStringBuilder(SymfoniaDb);
            using (var c = new NpgsqlConnection(SymfoniaDb))
            {
                c.Open();
                // Drops every object the connecting role owns, so each call starts from an empty
                // database even though all Symfonia tests share one.
                using (var cmd = new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", c))
                    cmd.ExecuteNonQuery();
            }
            // Host and port are joined as host:port and passed to DbCore through a
            // SqlConnectionStringBuilder, as given.
            string server = f.Host + ":" + f.Port;
            DbCore.CreateFactory(new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = f.Database, UserID = f.Username, Password = f.Password }.ConnectionString, true, false);
            var rok = DateTime.Today.Year;
            var rokObr = new Rok { Katalog = rok.ToString(), Poczatek = new DateTime(rok, 1, 1), Koniec = new DateTime(rok, 12, 31) };
            DbCore.Save(rokObr);
            var firma = Guid.NewGuid();
            DbCore.Save(new STCompanyData { ContactGuid = firma, ShortName = "Klient Testowy", NIP = "526-000-12-46", NIP_UE = "PL5260001246", REGON = "012345678" });
            DbCore.Save(new OfficeAddresses { Guid = Guid.NewGuid(), ContactGuid = firma, Street = "Polna", HouseNo = "1", ApartmentNo = "2", PostCode = "00-001", Place = "Warszawa", PostOffice = "Warszawa", Country = "Polska", Province = "mazowieckie", District = "Warszawa", Commune = "Warszawa" });
            DbCore.Save(new STTeleContacts { ContactGuid = firma, Telephone1 = "221234567", Email1 = "biuro@klient.pl" });
            // The contractor element kind that account 202 uses as Typ1 with Analit 1, so supplier
            // settlements go to an analytic 202 account per contractor.
            var kind = new STElementKinds { Title = DbCore.KontrahenciKind };
            DbCore.Save(kind);
            var rejestr = new DefRej { Nazwa = "Rejestr zakupu", Zs = 1, DefStawka = 23, DefAbc = 1 };
            DbCore.Save(rejestr);
            DbCore.Save(new DefDok { RokId = rokObr.RokId, Skrot = "FVZ", Wzor = 2, Rejestr = rejestr.Id, Zs = 1 });
            DbCore.Save(new PlanKont { Skrot = "202", Nazwa = "Rozrachunki z dostawcami", Syntet = 202, Analit = 1, Typ1 = kind.ElementKindId, Listek = true });
            DbCore.Save(new PlanKont { Skrot = "402", Nazwa = "Usługi obce", Syntet = 402, Listek = true });
            DbCore.Save(new PlanKont { Skrot = "221-2", Nazwa = "VAT naliczony", Syntet = 221, Listek = true });
            // FVZ masks for the current year: the contractor key maps to "202-x", the net to 402
            // and the input VAT to 221-2, which is the decree order the first Symfonia test
            // asserts.
            foreach (var m in new[] { ("kontrahenta", "202-x"), ("kwoty netto", "402"), ("kwoty VAT naliczony", "221-2") })
                DbCore.Save(new IniFile { Sekcja = "KontaFVZ" + rok, Klucz = m.Item1, Napis = m.Item2 });
            // The supplier gets its own contact and office address; its NIP with dashes has the
            // digits of the scan's default seller NIP.
            var kontakt = new STContacts { Guid = Guid.NewGuid() };
            DbCore.Save(kontakt);
            DbCore.Save(new Common.Sage.DB.Model.Kontrahent { Guid = Guid.NewGuid(), Shortcut = "DOSTAWCA", Name = "Dostawca S.A.", NIP = "701-000-21-37", REGON = "", ContactGuid = kontakt.Guid, MainElement = Guid.NewGuid(), VATPayerActive = true });
            DbCore.Save(new OfficeAddresses { Guid = Guid.NewGuid(), ContactGuid = kontakt.Guid, Street = "Długa", HouseNo = "5", PostCode = "09-400", Place = "Płock" });

            // The server and user with the encrypted password go to SageSetting.json in the
            // program's data folder.
            File.WriteAllText(Path.Combine(ContextApp.PROGRAM_DATA_DIR, "SageSetting.json"), JsonConvert.SerializeObject(new SageSetting { Server = server, UserID = f.Username, Password = f.Password.Encrypt() }));
            var config = Path.Combine(ContextApp.PROGRAM_DATA_DIR, "config");
            // On Unix .NET resolves ApplicationData from XDG_CONFIG_HOME, so with it set the
            // Sage50.ini below is written under the program's data folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            var sage = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sage", "Config");
            Directory.CreateDirectory(sage);
            // The ini lists one company whose folder entry carries the server and database name,
            // so the login dialog can offer the database this method returns.
            File.WriteAllText(Path.Combine(sage, "Sage50.ini"), "[Firma]\nUżytkownik=ADMIN\n[Lista firm]\nF1=Klient Testowy\n[Katalogi firm]\nF1=SERVER=" + server + ";DATABASE=" + f.Database + "\n");
            return f.Database;
        }

        [Fact]
        public void FakturaZPaneluSymfoniiTrafiaDoRejestruVatZDekretemIJestZatwierdzona()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.SymfoniaFiK;
            string baza = FirmaSymfonii();
            var df = Skan(baza, "FZ 51/03/2024", "7010002137");
            var komunikaty = new List<string>();

            var okno = Zaksieguj(komunikaty, f =>
            {
                // The Symfonia login is answered by choosing the database in the company combo and
                // pressing OK, forcing Cancel if the dialog stays open.
                if (f is LoginSageSymfoniaFilterDialog dlg)
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "firmaComboBox")).EditValue = baza;
                    ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                    if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                        dlg.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return false;
            });

            Assert.IsType<ScanPanelSageSymfonia>(okno);
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            fx.Context.DbSession.Clear();
            var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            Assert.Equal(DaneFakturyStatus.Zatwierdzony, zapisany.Status);
            // A separate connector logs into the same database with empty user and password to
            // read the posted document in its fiscal year.
            var sage = new Common.Symfonia.SageFiKClass();
            sage.Init(fx.Context);
            Assert.True(sage.Zaloguj(string.Empty, baza, string.Empty, string.Empty, false, null, out string err), err);
            var dok = (Common.Symfonia.Classes.RejestrVatSymfoniaItem)sage.GetDocumentById(zapisany.IdDokProgramFK, sage.RokObrachunkowy);
            Assert.Equal("FZ 51/03/2024", dok.NumerDokumentu);
            Assert.Equal(123m, Assert.Single(dok.Pozycje).KwotaBrutto);
            // The decree from the FVZ account masks: supplier's settlement account, costs, input VAT.
            var zapisy = sage.GetKontaDocumentById(zapisany.IdDokProgramFK, sage.RokObrachunkowy).SelectMany(k => k.Elements).ToList();
            // The supplier's settlement account is 202- followed by the ItemId of the contractor
            // found by the scan's NIP; the amounts are gross 123, net 100 and VAT 23.
            Assert.Equal(new[] { "202-" + sage.KontrahentExistByNip("7010002137").ItemId, "402", "221-2" }, zapisy.Select(z => z.Konto).ToArray());
            Assert.Equal(new[] { 123m, 100m, 23m }, zapisy.Select(z => z.Kwota).ToArray());
        }

        /// <summary>A document dated in another month of the working year is saved in Symfonia only after the out-of-period question.</summary>
        [Fact]
        public void DokumentSymfoniiZInnegoMiesiacaPytaOOkresRoboczy()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.SymfoniaFiK;
            string baza = FirmaSymfonii();
            var df = Skan(baza, "FZ 52/03/2024", "7010002137");
            var komunikaty = new List<string>();
            // The 15th of January of this year, or of February when the test runs in January, so
            // the date is always in the working year but never in the current month.
            var data = new DateTime(DateTime.Today.Year, DateTime.Today.Month == 1 ? 2 : 1, 15);

            Zaksieguj(komunikaty, f =>
            {
                if (f is LoginSageSymfoniaFilterDialog dlg)
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "firmaComboBox")).EditValue = baza;
                    ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                    if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                        dlg.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return false;
            }, dok => ((DevExpress.XtraEditors.DateEdit)ProgramFixture.Find(dok, "dataDokumentuEdit")).DateTime = data);

            fx.Context.DbSession.Clear();
            var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                // the other Symfonia test logs into the same company and must find its own client
                zapisany.Kontrahent.OptimaLogin = null;
                t.Commit();
            }
            // The only message is the out-of-period question, which Zaksieguj answered Tak, so the
            // scan is still approved.
            Assert.Equal(new[] { Meltalix.Lang.MainLang.doc_date_no_period_quest }, komunikaty);
            Assert.Equal(DaneFakturyStatus.Zatwierdzony, zapisany.Status);
        }

        /// <summary>
        /// A company without account masks: Symfonia's default mask takes the supplier's settlement account from the
        /// plan, so supplier 5 is posted to its own 202-5, not to 202-15 of supplier 15 listed before it.
        /// </summary>
        [Fact]
        public void DomyslnaMaskaSymfoniiKsiegujeNaKontoWlasciwegoDostawcy()
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.SymfoniaFiK;
            string baza = FirmaSymfonii();
            using (var c = new NpgsqlConnection(SymfoniaDb))
            {
                c.Open();
                // Removes every mask row FirmaSymfonii wrote, leaving the company without account
                // masks.
                using (var cmd = new NpgsqlCommand("DELETE FROM inifile", c))
                    cmd.ExecuteNonQuery();
                foreach (var (id, nip) in new[] { (15, "7740001454"), (5, "5260250274") })
                {
                    // setval to id − 1 makes the sequence's next value id, so supplier 15 is saved
                    // first and supplier 5 after it.
                    using (var cmd = new NpgsqlCommand("SELECT setval('kontrahent_id_seq', @id)", c))
                    {
                        cmd.Parameters.AddWithValue("id", (long)(id - 1));
                        cmd.ExecuteNonQuery();
                    }
                    var kontakt = Guid.NewGuid();
                    DbCore.Save(new Common.Sage.DB.Model.Kontrahent { Guid = Guid.NewGuid(), Shortcut = "DOSTAWCA" + id, Name = "Dostawca " + id, NIP = nip, REGON = "", ContactGuid = kontakt, MainElement = Guid.NewGuid(), VATPayerActive = true });
                    DbCore.Save(new OfficeAddresses { Guid = Guid.NewGuid(), ContactGuid = kontakt, Street = "Krótka", HouseNo = "1", PostCode = "09-400", Place = "Płock" });
                }
            }
            // The scan's NIP is supplier 5's.
            var df = Skan(baza, "FZ 53/03/2024", "5260250274");
            var komunikaty = new List<string>();

            Zaksieguj(komunikaty, f =>
            {
                if (f is LoginSageSymfoniaFilterDialog dlg)
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "firmaComboBox")).EditValue = baza;
                    ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                    if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                        dlg.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return false;
            });

            fx.Context.DbSession.Clear();
            var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                zapisany.Kontrahent.OptimaLogin = null;
                t.Commit();
            }
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            var sage = new Common.Symfonia.SageFiKClass();
            sage.Init(fx.Context);
            Assert.True(sage.Zaloguj(string.Empty, baza, string.Empty, string.Empty, false, null, out string err), err);
            // The decree's first element is the settlement line: it must use supplier 5's own
            // analytic account with the gross 123.
            var zapis = sage.GetKontaDocumentById(zapisany.IdDokProgramFK, sage.RokObrachunkowy).SelectMany(k => k.Elements).First();
            Assert.Equal("202-5", zapis.Konto);
            Assert.Equal(123m, zapis.Kwota);
        }
    }
}

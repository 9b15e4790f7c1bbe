/*
 * Opens the scan module through MainForm the way a user does and checks what the panel does
 * afterwards. Dane saves a client tied to the logged Optima company with one new scan; Otworz
 * builds a user with write access to the scans module, opens the main window, presses the scans
 * button and runs the test's action on the opened MDI panel. A shared form handler answers the
 * forms that pop up meanwhile: it fills the Optima login from trybPoprawiania and trybEod, answers
 * questions with Tak, closes messages and confirms the posting dialog, recording each message in
 * komunikaty for the asserts. Outside services the panel calls (the online panel, the VAT white
 * list, GUS) are answered by local HTTP servers.
 */
using Common.Enums;
using Common.Functions;
using Common.Optima.Dialogs;
using Common.Optima.Tests;
using Common.Scan;
using Common.Scan.View.Modules;
using DalreFen.DaneFaktury;
using DevExpress.XtraGrid;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Business.Modules;
using Meltalix.DB.Model;
using Meltalix.Tests;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Scan.View.Tests
{
    /// <summary>
    /// The scan panel as the user opens it: behind the licence, the main window's "Skoroszyt" button
    /// (Optima as the FK program) opens ScanPanelOptima, which asks for the Optima login; after it the
    /// client whose FK company is the logged one is chosen and its scanned documents fill the grid.
    /// </summary>
    [Collection("Optima")]
    public partial class ModuleTests
    {
        private readonly OptimaFixture fx;
        /// <summary>"Tryb poprawiania" of the login dialog.</summary>
        private bool trybPoprawiania;
        /// <summary>"Tryb EOD" of the login dialog.</summary>
        private bool trybEod;

        public ModuleTests(OptimaFixture fx)
        {
            this.fx = fx;
            // Same per-test setup as ExportTests, run again for each test.
            OptimaFixture.FillHost();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
        }

        /// <summary>
        /// Saves a client linked to optimaLogin and one Nowy purchase scan in one transaction and
        /// returns the scan; kartotekaPelna adds the guardian user, e-mail, phone and a payment
        /// running from a month back to a month ahead. The invoice XML holds only number, date and
        /// seller NIP.
        /// </summary>
        private DaneFaktury Dane(string optimaLogin, bool kartotekaPelna, string pdf = null, string nip = "7010002137")
        {
            var f = new Faktura();
            f.NrFaktury.NrFaktury = "FZ 21/03/2024";
            f.Data.Data = "05-03-2024";
            f.Kontrahent.NIP = nip;
            var klient = new Kontrahenci { Nazwa = "Klient Testowy", NIP = "5260001246", OptimaLogin = optimaLogin };
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                // Only this test's client stands for the logged company.
                fx.Context.DbSession.CreateQuery("update Kontrahenci set OptimaLogin = null where OptimaLogin = :login")
                    .SetParameter("login", optimaLogin).ExecuteUpdate();
                if (kartotekaPelna)
                {
                    // The guardian is saved before the client that refers to it, and the payment
                    // after the client.
                    var opiekun = new Users { Name = "opiekun", Password = "x".ToMd5() };
                    fx.Context.DbSession.Save(opiekun);
                    klient.Users = opiekun;
                    klient.Email = "biuro@klient.pl";
                    klient.Telefon = "500600700";
                }
                fx.Context.DbSession.Save(klient);
                if (kartotekaPelna)
                {
                    var platnosc = new PlatnosciKnt { Kontrahenci = klient, DataOd = System.DateTime.Today.AddMonths(-1), DataDo = System.DateTime.Today.AddMonths(1), Kwota = 300m };
                    fx.Context.DbSession.Save(platnosc);
                    // Added to the collection as well, so the client object in this session lists
                    // the payment, not only the database.
                    klient.PlatnosciKnt.Add(platnosc);
                }
                var df = new DaneFaktury { Kontrahent = klient, Xml = Faktura.SerializeObject(f), Status = DaneFakturyStatus.Nowy, TypeDoc = TypRejestruView.Zakup, DataSkanowania = System.DateTime.Today, PrzetworzonoPlik = false, PdfName = pdf };
                fx.Context.DbSession.Save(df);
                // Committed before returning from inside the using block.
                t.Commit();
                return df;
            }
        }

        /// <summary>
        /// The local server answers any path starting with /login with a token and every other path
        /// with an empty JSON array; it is disposed only after Otworz has closed the main window.
        /// </summary>
        private Form Otworz(List<string> komunikaty, out GridControl grid, System.Action<Form> akcja = null, System.Func<Form, bool> okienko = null)
        {
            // The client's online panel: logs the program in and has no waiting invoices.
            using (var panel = new LocalHttpStandIn((path, body) => System.Tuple.Create(200, "application/json", path.StartsWith("/login") ? "{\"token\":\"t1\"}" : "[]")))
            {
                return Otworz(komunikaty, panel.Url, out grid, akcja, okienko);
            }
        }

        /// <summary>
        /// Runs the whole session on the UI thread; the second callback receives each form that
        /// opens and returns true when it handled it.
        /// </summary>
        private Form Otworz(List<string> komunikaty, string panelUrl, out GridControl grid, System.Action<Form> akcja = null, System.Func<Form, bool> okienko = null)
        {
            // Locals carry results out of the lambda, as the out parameter grid cannot be used
            // inside it; grid is assigned after RunUi returns.
            MainForm main = null;
            Form opened = null;
            GridControl mainGrid = null;
            ProgramFixture.RunUi(() =>
            {
                main = new MainForm();
                var ctx = fx.Context;
                ctx.LoadLicencja();
                // The licence is loaded and then pointed at panelUrl, which is an empty string in
                // BezAdresuPaneluOnlineNicNieZapisujeNaDysku.
                ctx.Licencja.ServiceUrl = panelUrl;
                // A rule granting ReadWrite on the scans module only, stored as the serialized
                // authority list; the user with this rule is saved and made the logged user before
                // main.Init.
                var rule = new Rules
                {
                    Name = "Ksiegowa",
                    Authority = new List<UserModuleInfo> { new UserModuleInfo { Name = ModulesName.SKANY, ModuleAccess = ModuleAccess.ReadWrite } }.SerializeToString()
                };
                var user = new Users { Name = "anna", Rules = rule, Password = "tajne".ToMd5() };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(rule);
                    ctx.DbSession.Save(user);
                    tr.Commit();
                }
                ctx.InitLoginUser(user);
                ctx.LicencjaOnline.ScanAccess = true;
                main.Init(ctx);
                main.Show();
                // DoEvents lets the shown window process pending messages before its ribbon is
                // read.
                Application.DoEvents();

                // Only Available items count; when the scans button is missing the assert message
                // lists the FK program type, the known modules and the visible buttons.
                var strip = ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Where(i => i.Available).ToArray();
                var przycisk = strip.FirstOrDefault(i => i.Text == ModulesName.SKANY);
                Assert.True(przycisk != null, ContextApp.PROGRAM_TYP + ": " + string.Join(", ", ModulesInfo.Modules.Select(m => m.Nazwa)) + " / " + string.Join(", ", strip.Select(i => i.Text)));
                przycisk.PerformClick();
                Application.DoEvents();
                // SingleOrDefault gives null when no panel opened, so akcja is skipped and grid
                // stays null; more than one MDI child fails the test.
                opened = main.MdiChildren.SingleOrDefault();
                mainGrid = opened?.Controls.Find("mainGrid", true).OfType<GridControl>().FirstOrDefault();
                if (opened != null && akcja != null)
                    akcja(opened);
                main.Close();
            }, f =>
            {
                // The test's own handler goes first, so it can take over any form before the
                // defaults below.
                if (okienko != null && okienko(f))
                    return true;
                // A visible takButton marks a question, whose label is recorded before Tak is
                // pressed; any other message is recorded through the text CloseMessage returns.
                if (f.Name == "KomunikatForm")
                {
                    // A question (Tak/Nie) is answered Tak.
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
                // The login dialog takes the operator, password and both mode flags as they are
                // when it appears; a refused OK is turned into Cancel so the dialog closes instead
                // of waiting.
                if (f is OptimaLoginModDlg dlg)
                {
                    ProgramFixture.Find(dlg, "operatorEdit").Text = OptimaFixture.Operator;
                    ProgramFixture.Find(dlg, "hasloEdit").Text = OptimaFixture.Haslo;
                    ((CheckBox)ProgramFixture.Find(dlg, "trybPoprawianiaCheck")).Checked = trybPoprawiania;
                    ((CheckBox)ProgramFixture.Find(dlg, "eodCheck")).Checked = trybEod;
                    ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                    if (dlg.DialogResult != DialogResult.OK)
                        dlg.DialogResult = DialogResult.Cancel;
                    return true;
                }
                // The bulk posting dialog opened by Księguj poprawione is confirmed with OK.
                if (f is Common.Scan.View.Dialogs.ExportInvoicesToFKDialog)
                    return ClickOk(f);
                // false marks the form as not handled here.
                return false;
            });
            grid = mainGrid;
            return opened;
        }

        private static List<ScanDataClass> Wiersze(GridControl grid)
        {
            // A missing grid or a data source that is not a BindingSource gives an empty list
            // instead of an exception.
            var zrodlo = grid?.DataSource as BindingSource;
            return zrodlo == null ? new List<ScanDataClass>() : zrodlo.List.Cast<ScanDataClass>().ToList();
        }

        [Fact]
        public void PrzyciskSkoroszytuOtwieraSkanyKlientaZalogowanejFirmy()
        {
            // Tied to the fixture's company, so after the login the panel shows this client's
            // single scan.
            Dane(OptimaFixture.Firma, true);
            var komunikaty = new List<string>();

            var okno = Otworz(komunikaty, out GridControl grid);

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.IsType<ScanPanelOptima>(okno);
            Assert.Equal("FZ 21/03/2024", Wiersze(grid).Single().Faktura.NrFaktury.NrFaktury);
        }

        /// <summary>
        /// Logged in with "Tryb EOD" the status bar warns; "Wyloguj" and a login without it leave no warning.
        /// </summary>
        [Fact]
        public void OstrzezenieTrybuEodZnikaPoWylogowaniu()
        {
            Dane(OptimaFixture.Firma, true);
            // Read by the login handler when the module opens.
            trybEod = true;
            string przed = null;
            DevExpress.XtraBars.BarStaticItem ostrzezenie = null;

            Otworz(new List<string>(), out GridControl grid, okno =>
            {
                // infoLabel is a private field of BaseLoginFkView, read by reflection; the same
                // bar item is checked again after the relogin.
                ostrzezenie = (DevExpress.XtraBars.BarStaticItem)typeof(Common.Core.View.Views.BaseLoginFkView).GetField("infoLabel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno);
                // The Visibility enum name and the caption are joined, so the expected text starts
                // with Always.
                przed = ostrzezenie.Visibility + " " + ostrzezenie.Caption;
                ProgramFixture.RibbonItem(okno, "Wyloguj").PerformClick();
                // Cleared between Wyloguj and Zaloguj so the second login dialog leaves EOD
                // unticked.
                trybEod = false;
                ProgramFixture.RibbonItem(okno, "Zaloguj").PerformClick();
            });

            Assert.Equal("Always UWAGA - Tryb poprawiania + EOD aktywne", przed);
            Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Never, ostrzezenie.Visibility);
        }

        /// <summary>
        /// With no online panel address (Konfiguracja UrlOcr empty, as on a new installation) the
        /// download fails as a missing address and WebClient writes no file `/login`.
        /// </summary>
        [Fact]
        public void BezAdresuPaneluOnlineNicNieZapisujeNaDysku()
        {
            Dane(OptimaFixture.Firma, true);
            var komunikaty = new List<string>();
            // One second back, so a file written during this test is newer even with coarse
            // file-time resolution.
            var start = System.DateTime.Now.AddSeconds(-1);

            // An empty panel address in place of the local server's.
            Otworz(komunikaty, "", out GridControl grid);

            // The only message is the .NET text for building a Uri from an empty string.
            Assert.Equal(new[] { "Invalid URI: The URI is empty." }, komunikaty);
            // Fails only when /login exists and was written during this test; an older file of
            // that name passes.
            Assert.False(System.IO.File.Exists("/login") && System.IO.File.GetLastWriteTime("/login") > start);
        }

        /// <summary>
        /// A client whose card lacks the guardian, e-mail, phone and a payment for the period is not
        /// logged in: the panel lists what is missing and shows no documents.
        /// </summary>
        [Fact]
        public void KlientBezDanychKartotekiNieZostajeZalogowany()
        {
            // A client without guardian, e-mail, phone or payment.
            Dane(OptimaFixture.Firma, false);
            var komunikaty = new List<string>();

            Otworz(komunikaty, out GridControl grid);

            // All missing items come in one message.
            var tekst = komunikaty.Single();
            Assert.Contains("Opiekun", tekst);
            Assert.Contains("E-mail", tekst);
            Assert.Contains("Płatność klienta za bieżący okres", tekst);
            Assert.Empty(Wiersze(grid));
        }

        /// <summary>Chooses a row of the panel's grid and the item of its row menu, as a right click does.</summary>
        private static void WybierzZMenu(Form okno, string pozycja)
        {
            var grid = okno.Controls.Find("mainGrid", true).OfType<GridControl>().First();
            var widok = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            widok.FocusedRowHandle = 0;
            // menu_items is the private list ScanPanelBase keeps for the grid's row menu; the item
            // is found by its caption and clicked directly, then DoEvents processes the window
            // messages that follow.
            var menu = (List<DevExpress.Utils.Menu.DXMenuItem>)typeof(ScanPanelBase)
                .GetField("menu_items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno);
            menu.Single(m => m.Caption == pozycja).OnClick();
            Application.DoEvents();
        }

        /// <summary>"Usuń zaznaczone" asks first, then removes the unprocessed scan with its PDF from the disk and the database.</summary>
        [Fact]
        public void UsunZaznaczoneUsuwaSkanIJegoPlik()
        {
            // A file holding only the PDF header is enough, as only its removal is checked.
            string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".pdf");
            System.IO.File.WriteAllText(pdf, "%PDF-1.4");
            var df = Dane(OptimaFixture.Firma, true, pdf);
            var komunikaty = new List<string>();
            List<ScanDataClass> zostalo = null;

            Otworz(komunikaty, out GridControl grid, okno =>
            {
                WybierzZMenu(okno, Common.Scan.Langs.Scan.UsunZaznaczone);
                zostalo = Wiersze(okno.Controls.Find("mainGrid", true).OfType<GridControl>().First());
            });

            // First the confirmation question, answered Tak by Otworz's handler, then the report
            // of deleted rows.
            Assert.Equal(new[] { Meltalix.Lang.MainLang.delete_row_quest, Meltalix.Lang.MainLang.rows_delete }, komunikaty);
            Assert.Empty(zostalo);
            Assert.False(System.IO.File.Exists(pdf));
            fx.Context.DbSession.Clear();
            // Get returns null once the row is deleted.
            Assert.Null(fx.Context.DbSession.Get<DaneFaktury>(df.ID));
        }

        /// <summary>"Sprawdź status podatnika" asks the VAT white list (stand-in on 127.0.0.1) about the invoice's contractor and stores the answer.</summary>
        [Fact]
        public void StatusVatKontrahentaFakturyZBialejListy()
        {
            Dane(OptimaFixture.Firma, true);
            var komunikaty = new List<string>();
            var pytania = new List<string>();
            using (var wl = new LocalHttpStandIn((path, body) =>
            {
                // Every request path is recorded; the NIP is the last path segment before the
                // query string, and the answer always reports the subject as active.
                pytania.Add(path);
                string nip = path.Split('?')[0].Split('/').Last();
                return System.Tuple.Create(200, "application/json", "{\"result\":{\"subject\":{\"name\":\"FIRMA\",\"nip\":\"" + nip + "\",\"statusVat\":\"Czynny\"},\"requestId\":\"r1\"}}");
            }))
            {
                // The white list's address is a setting of Meltalix.Business (internal there).
                var ustawienia = typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings");
                var domyslne = ustawienia.GetProperty("Default").GetValue(null);
                // Set through the settings' string indexer under its key, with the trailing slash
                // removed so the request path asserted below starts with a single slash.
                ustawienia.GetProperty("Item", new[] { typeof(string) }).SetValue(domyslne, wl.Url.TrimEnd('/'), new object[] { "Meltalix_Business_ExternalApi_RejestrWLApi" });
                Otworz(komunikaty, out GridControl grid, okno => WybierzZMenu(okno, Common.Scan.Langs.Scan.SprawdzStatusPodatnika));
            }

            // The answer is shown as one message and stored as a NipsCheck row with PlatnikVat
            // true.
            Assert.Equal(new[] { "Podatnik jest czynnym płatnikiem VAT" }, komunikaty);
            // One request, for the seller's NIP from the scan, not the client's own NIP.
            Assert.StartsWith("/api/search/nip/7010002137?", pytania.Single());
            fx.Context.DbSession.Clear();
            Assert.True(fx.Context.DbSession.Query<NipsCheck>().Single(n => n.NIP == "7010002137").PlatnikVat);
        }

        /// <summary>"Dodaj knt z GUS" creates the scan's seller in Optima with the name and address GUS (a stand-in on 127.0.0.1) gives for its NIP.</summary>
        [Fact]
        public void DodajKntZGusZakladaKontrahentaZDanymiGus()
        {
            // The scan's seller NIP is the one the GUS server below knows.
            Dane(OptimaFixture.Firma, true, nip: "7792200050");
            // Only the exact query for this NIP gets the company XML; any other path gets 404.
            using (var gus = new LocalHttpStandIn((path, body) => path == "/podmiot?nip=7792200050"
                ? System.Tuple.Create(200, "text/xml", "<DanePodmiotu><Nazwa>KOWAL SP. Z O.O.</Nazwa><Miejscowosc>Poznań</Miejscowosc><Dane><Ulica>ul. Polna</Ulica><NrDomu>7</NrDomu><KodPocztowyKreska>60-001</KodPocztowyKreska></Dane></DanePodmiotu>")
                : System.Tuple.Create(404, "text/plain", "")))
            {
                // The GUS address comes from the BIR_SERVICE_URL environment variable.
                System.Environment.SetEnvironmentVariable("BIR_SERVICE_URL", gus.Url);
                // The test handler confirms AddMultiClientsDialog; the && makes it return false
                // for every other form, which then reaches the defaults.
                Otworz(new List<string>(), out GridControl grid, okno => ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.DodajKntZGUS).PerformClick(),
                    f => f is Common.Scan.View.Dialogs.AddMultiClientsDialog && ClickOk(f));
            }

            var knt = new ADODB.Connection(OptimaFixture.Baza).Tabela("CDN.Kontrahenci").Rows.Cast<System.Data.DataRow>().Single(r => (string)r["Knt_Nip"] == "7792200050");
            // The new Optima contractor row is found by NIP; name, street, house number, postal
            // code and city come from the XML elements Nazwa, Ulica, NrDomu, KodPocztowyKreska and
            // Miejscowosc.
            Assert.Equal(new object[] { "KOWAL SP. Z O.O.", "ul. Polna", "7", "60-001", "Poznań" }, new[] { "Knt_Nazwa1", "Knt_Ulica", "Knt_NrDomu", "Knt_KodPocztowy", "Knt_Miasto" }.Select(c => knt[c]));
        }

        /// <summary>
        /// Presses OK; a dialog whose checks kept it open is set to Cancel so it closes, and true
        /// tells the caller the form was handled.
        /// </summary>
        private static bool ClickOk(Form f)
        {
            ((Button)ProgramFixture.Find(f, "okButton")).PerformClick();
            if (f.DialogResult != DialogResult.OK)
                f.DialogResult = DialogResult.Cancel;
            return true;
        }

        /// <summary>"E-mail" lists the office mailbox's mails with attachments (IMAP, Konfiguracja 72: the dovecot of .ci/imap.sh); the PDF of the mail ticked lands in the client's folder.</summary>
        [Fact]
        public void EmailWczytujeZalacznikDoKataloguKlienta()
        {
            var df = Dane(OptimaFixture.Firma, true);
            // A fresh folder per run, so the one PDF found later can only come from this import.
            df.Kontrahent.FolderPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                fx.Context.DbSession.Update(df.Kontrahent);
                t.Commit();
            }
            // Mailbox settings come from the MAILER_IMAP_* environment variables, with local
            // defaults.
            var skrzynka = new Mailer.MailSetting { Server = System.Environment.GetEnvironmentVariable("MAILER_IMAP_HOST") ?? "127.0.0.1", Port = int.Parse(System.Environment.GetEnvironmentVariable("MAILER_IMAP_PORT") ?? "10143"), User = System.Environment.GetEnvironmentVariable("MAILER_IMAP_USER") ?? "mailtest", Password = System.Environment.GetEnvironmentVariable("MAILER_IMAP_PASSWORD") ?? "mailtest" };
            // A unique subject picks this mail out of others left in the mailbox by earlier runs.
            string temat = "Faktura " + System.Guid.NewGuid();
            var pdf = new System.IO.MemoryStream();
            // A one-page PDF made with PdfSharp is attached as fv.pdf.
            var dokument = new PdfSharp.Pdf.PdfDocument();
            dokument.AddPage();
            dokument.Save(pdf);
            var tresc = new MimeKit.BodyBuilder { TextBody = "faktura" };
            tresc.Attachments.Add("fv.pdf", pdf.ToArray());
            var mail = new MimeKit.MimeMessage { Subject = temat, Date = System.DateTimeOffset.Now, Body = tresc.ToMessageBody() };
            mail.From.Add(new MimeKit.MailboxAddress("Klient", "klient@test.local"));
            using (var imap = new MailKit.Net.Imap.ImapClient())
            {
                // The mail is appended straight into INBOX over IMAP without TLS, so no sending is
                // involved.
                imap.Connect(skrzynka.Server, skrzynka.Port, MailKit.Security.SecureSocketOptions.None);
                imap.Authenticate(skrzynka.User, skrzynka.Password);
                imap.Inbox.Append(new MailKit.AppendRequest(mail));
            }
            // The settings are stored as JSON under ImapSettings and the application reloaded so
            // the E-mail action reads them.
            Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.ImapSettings, Newtonsoft.Json.JsonConvert.SerializeObject(skrzynka), fx.Context.DbSession);
            AppLoader.Load(fx.Context, false);
            var komunikaty = new List<string>();

            Otworz(komunikaty, out GridControl grid, okno => ProgramFixture.RibbonItem(okno, "E-mail").PerformClick(), f =>
            {
                if (!(f is Common.Scan.View.Dialogs.ImapImportDocsDialog))
                    return false;
                var widok = (DevExpress.XtraGrid.Views.Grid.GridView)((GridControl)ProgramFixture.Find(f, "mailGrid")).MainView;
                // Selection is cleared first so only rows with this test's subject are imported.
                widok.ClearSelection();
                foreach (int h in Enumerable.Range(0, widok.DataRowCount).Where(h => ((Mailer.MailMessage)widok.GetRow(h)).Subject == temat))
                    widok.SelectRow(h);
                return ClickOk(f);
            });

            Assert.Equal(new[] { "Wczytano plików: 1" }, komunikaty);
            Assert.Single(System.IO.Directory.GetFiles(df.Kontrahent.FolderPath, "*.pdf"));
        }

        /// <summary>"Wyszukaj" leaves in the list the scans whose invoice number or seller's NIP holds the text typed in its dialog.</summary>
        [Fact]
        public void WyszukajZostawiaSkanONumerzeLubNipie()
        {
            var df = Dane(OptimaFixture.Firma, true);
            var f = new Faktura();
            f.NrFaktury.NrFaktury = "FV 202/2024";
            f.Kontrahent.NIP = "7792200050";
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                // A second scan of the same client, with a different number and seller NIP.
                fx.Context.DbSession.Save(new DaneFaktury { Kontrahent = df.Kontrahent, Xml = Faktura.SerializeObject(f), Status = DaneFakturyStatus.Nowy, TypeDoc = TypRejestruView.Zakup, DataSkanowania = System.DateTime.Today, PrzetworzonoPlik = false });
                t.Commit();
            }
            string szukany = null;
            var zostalo = new List<string>();
            Otworz(new List<string>(), out GridControl grid, okno =>
            {
                var widok = (DevExpress.XtraGrid.Views.Grid.GridView)okno.Controls.Find("mainGrid", true).OfType<GridControl>().First().MainView;
                foreach (var tekst in new[] { "FV 202", "7010002137" })
                {
                    // Set before the click because the dialog handler reads it when the search
                    // dialog opens.
                    szukany = tekst;
                    ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.Wyszukaj).PerformClick();
                    Application.DoEvents();
                    // The invoice numbers left in the grid after each search.
                    zostalo.Add(string.Join(",", Enumerable.Range(0, widok.DataRowCount).Select(h => ((ScanDataClass)widok.GetRow(h)).Faktura.NrFaktury.NrFaktury)));
                }
            }, d =>
            {
                if (!(d is Common.Scan.View.Dialogs.SearchInInvoicesDialog))
                    return false;
                ProgramFixture.Find(d, "szukajEdit").Text = szukany;
                return ClickOk(d);
            });

            // Each search starts from the whole list: the NIP search finds the FZ scan although
            // the first search had filtered it out.
            Assert.Equal(new[] { "FV 202/2024", "FZ 21/03/2024" }, zostalo);
        }

        /// <summary>"Skanuj" → "Sprzedaż" with SANE's test device (no further page): the page goes as a PDF into the client's Sale folder, which "OCR na żądanie" then reads or sets aside.</summary>
        [Fact]
        public void SkanSprzedazyTrafiaDoKataloguSprzedazy()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            // A SANE config directory whose dll.conf loads only the test backend, chosen as
            // default device by the next variable.
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "dll.conf"), "test\n");
            System.Environment.SetEnvironmentVariable("SANE_CONFIG_DIR", dir);
            System.Environment.SetEnvironmentVariable("SANE_DEFAULT_DEVICE", "test");
            var klient = Dane(OptimaFixture.Firma, true).Kontrahent;
            // No Save is called: Dane saved klient in this session, so the session tracks it and
            // the commit writes FolderPath and ScanSale.
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                klient.FolderPath = dir;
                klient.ScanSale = true;
                t.Commit();
            }
            var komunikaty = new List<string>();
            string[] zeskanowane = null;

            using (var panel = new LocalHttpStandIn((path, body) => System.Tuple.Create(200, "application/json", path.StartsWith("/login") ? "{\"token\":\"t1\"}" : "[]")))
            {
                ProgramFixture.RunOnWindowThread(() =>
                {
                    // MainWindow builds the main form with the scans module and adjusts the
                    // context first, here the panel address and scan access.
                    var main = ProgramFixture.MainWindow(new MainForm(), fx.Context, new[] { ModulesName.SKANY }, c =>
                    {
                        c.Licencja.ServiceUrl = panel.Url;
                        c.LicencjaOnline.ScanAccess = true;
                    });
                    ProgramFixture.OpenModule(main, ModulesName.SKANY);
                    var okno = main.MdiChildren.Single();
                    var skanuj = (ToolStripDropDownItem)ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.Skanuj);
                    // The dropdown is shown first, as a click on Skanuj would, before its Sprzedaż
                    // item is pressed.
                    skanuj.DropDown.Show(okno, new System.Drawing.Point(10, 10));
                    Application.DoEvents();
                    skanuj.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Sprzedaż").PerformClick();
                    // Read before OCR, so the count is of the scanned page alone.
                    zeskanowane = System.IO.Directory.GetFiles(System.IO.Path.Combine(dir, "Sale"), "*.pdf");
                    ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.OcrNaZadanie).PerformClick();
                    main.Close();
                }, f =>
                {
                    if (f.Name == "KomunikatForm")
                    {
                        komunikaty.Add(ProgramFixture.Find(f, "komunikatLabel").Text);
                        // The next-page question is answered Nie so one page is scanned; other
                        // messages are closed with OK.
                        ProgramFixture.Click(f, komunikaty.Last() == "Skanować kolejną stronę?" ? "nieButton" : "okButton");
                        return true;
                    }
                    // The log window is closed only once its run has finished.
                    if (f is Common.Core.View.Dialogs.LoggerDialog log && log.Finished)
                    {
                        ProgramFixture.Click(log, "closeButton");
                        return true;
                    }
                    if (f is OptimaLoginModDlg dlg)
                    {
                        ProgramFixture.Find(dlg, "operatorEdit").Text = OptimaFixture.Operator;
                        ProgramFixture.Find(dlg, "hasloEdit").Text = OptimaFixture.Haslo;
                        ProgramFixture.Click(dlg, "okButton");
                        return true;
                    }
                    return false;
                }, 200);
            }

            Assert.Equal(new[] { "Skanować kolejną stronę?" }, komunikaty);
            Assert.Single(zeskanowane);
            // After OCR the single PDF lies in a subfolder of Sale named Bledne or Przetworzone,
            // and either outcome passes.
            var poOcr = System.IO.Directory.GetFiles(System.IO.Path.Combine(dir, "Sale"), "*.pdf", System.IO.SearchOption.AllDirectories).Single();
            Assert.Contains(System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(poOcr)), new[] { "Bledne", "Przetworzone" });
        }
    }
}

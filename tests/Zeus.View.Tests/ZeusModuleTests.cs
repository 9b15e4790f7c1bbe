/*
 * UI tests that drive the desktop program's windows on the window thread given by ScreenFixture.
 * xUnit builds a new instance for each test, so the constructor wipes both PostgreSQL databases
 * and writes application settings into a new temp folder before every test. Uruchom builds the
 * main window, runs a setup callback, opens a module from the menu, runs the test's steps on the
 * opened window and answers KomunikatForm message boxes while keeping their texts. Other helpers
 * install a Płatnik copy, reach ribbon buttons and grid menu items through private fields, and
 * answer ZeUS dialogs from a timer. The tests cover deleting a KEDU file, refusing to open without
 * Płatnik settings, saving the ZeUS configuration page and the import, send and e-mail flow.
 */
using Common.Enums;
using Common.Functions;
using Common.Settings;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate.Linq;
using Npgsql;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zeus.Utils;
using Zeus.View.Modules;
using static Meltalix.Tests.Shared.ScreenFixture;

namespace Zeus.View.Tests
{
    /// <summary>
    /// The ZeUS screens opened from the desktop program's menu (the online licence grants ZeUS):
    /// the list of KEDU files to import, where the user deletes one; without the Płatnik database
    /// settings the ZeUS window refuses to open with the configuration message.
    /// </summary>
    public class ZeusModuleTests
    {
        /// <summary>
        /// Płatnik's registration goes to a registry of this test assembly's own, so the tests of
        /// other assemblies that register Płatnik meanwhile do not move it.
        /// </summary>
        private static readonly string Rejestr = UstawRejestr();

        /// <summary>
        /// Runs once, when the class's statics are initialized, before any instance;
        /// MONO_REGISTRY_PATH is set for the whole process to a new folder, ahead of the Registry
        /// writes in ZainstalujPlatnika.
        /// </summary>
        private static string UstawRejestr()
        {
            string dir = Path.Combine(Path.GetTempPath(), "meltalix-zeus-view-tests-registry-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            return dir;
        }

        /// <summary>
        /// Both defaults use port 5432 and databases other than those of Zeus.Utils.Tests, so the
        /// two assemblies do not wipe each other's databases.
        /// </summary>
        private static readonly string PlatnikConnectionString = Environment.GetEnvironmentVariable("MELTALIX_ZEUS_VIEW_PLATNIK_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_zeus_view_platnik_test;Username=meltalix;Password=meltalix";

        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_ZEUS_VIEW_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_zeus_view_test;Username=meltalix;Password=meltalix";

        private readonly string katalog;

        /// <summary>
        /// Runs before every test; unlike ZeusFixture it does not turn ZeusEnable on, so the
        /// configuration test has to switch it on through the page.
        /// </summary>
        public ZeusModuleTests()
        {
            foreach (var cs in new[] { ConnectionString, PlatnikConnectionString })
            {
                using (var conn = new NpgsqlConnection(cs))
                {
                    conn.Open();
                    new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn).ExecuteNonQuery();
                }
            }
            var csb = new NpgsqlConnectionStringBuilder(ConnectionString);
            // katalog is unique per test; only the data folder is set here, and the Płatnik, kedu
            // and mdb paths are built under it later.
            katalog = Path.Combine(Path.GetTempPath(), "meltalix-zeus-view-tests-" + Guid.NewGuid().ToString("N"));
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(katalog, "data");
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            settings.Settings.Server = csb.Host + ":" + csb.Port;
            settings.Settings.Database = csb.Database;
            settings.Settings.UserID = csb.Username;
            settings.Settings.Password = csb.Password.Encrypt();
            settings.Save();
        }

        /// <summary>
        /// Builds the main window behind the licence with a user allowed to the ZeUS modules, runs
        /// przygotuj (database rows), clicks the menu button named modul and then graj on the opened
        /// window; message boxes are answered with odpowiedz and their texts kept.
        /// </summary>
        private List<string> Uruchom(Action<ContextApp> przygotuj, string modul, Action<Form> graj, DialogResult odpowiedz, out Form otwarte)
        {
            // Message texts are kept in the order the boxes appear, so tests can compare the whole
            // sequence.
            var komunikaty = new List<string>();
            Form okno = null;
            // The second delegate is given the forms that appear while the body runs; it returns
            // true for the forms it dealt with and false for the rest.
            RunOnWindowThread(() =>
            {
                // The licence's ZeusAccess is set before przygotuj, inside the setup callback
                // MainWindow runs before the window is used.
                var main = MainWindow(out var ctx, new[] { ModulesName.ZEUS, ModulesName.ZEUS_KEDU_DO_IMPORTU }, c =>
                {
                    c.LicencjaOnline.ZeusAccess = true;
                    przygotuj(c);
                });
                OpenModule(main, modul);
                // SingleOrDefault gives null when the module refused to open; then graj is skipped
                // and otwarte is null, as ZeusBezKonfiguracjiPlatnikaNieOtwieraOkna expects.
                okno = main.MdiChildren.SingleOrDefault();
                if (okno != null)
                    graj(okno);
                // The window and the database are closed inside the window thread, after graj has
                // finished.
                main.Close();
                ctx.CloseDb();
            }, f =>
            {
                // Only KomunikatForm boxes are answered here; any other form is reported as not
                // handled.
                if (f.Name != "KomunikatForm")
                    return false;
                komunikaty.Add(Find(f, "komunikatLabel").Text);
                // Yes looks for takButton and any other answer looks for nieButton; when that
                // button is missing, as on a one-button box, okButton is clicked. So
                // DialogResult.OK still clicks nieButton on a box that has one.
                var tak = f.Controls.Find(odpowiedz == DialogResult.Yes ? "takButton" : "nieButton", true).FirstOrDefault();
                ((Button)(tak ?? Find(f, "okButton"))).PerformClick();
                return true;
            }, 200);
            otwarte = okno;
            return komunikaty;
        }

        private void UstawPlatnika(ContextApp ctx)
        {
            // Only the program's Płatnik settings are written; the file's content is the program's
            // own connection string, and no Płatnik is installed or started here.
            string mdb = Path.Combine(katalog, "Platnik.mdb");
            Directory.CreateDirectory(katalog);
            File.WriteAllText(mdb, ConnectionString);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.PlatnikDbType, (int)DbType.MsAccess, ctx.DbSession);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.PlatnikSqlConfig, new SqlConnectionVars(DbType.MsAccess) { Server = mdb }.GetConnJson(), ctx.DbSession);
        }

        private static BarItem Przycisk(Form okno, string nazwa)
        {
            // ribbonBarManager is a private instance field of BaseModuleView read by reflection;
            // if it is renamed, GetField returns null and this line throws.
            var manager = (BarManager)typeof(Common.Core.View.Views.BaseModuleView)
                .GetField("ribbonBarManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
            // Single matches on Caption and throws when no item, or more than one item, has that
            // caption.
            return manager.Items.Cast<BarItem>().Single(x => x.Caption == nazwa);
        }

        [Fact]
        public void KeduDoImportuUsuwaZaznaczonyPlik()
        {
            List<string> przed = null, po = null;
            var komunikaty = Uruchom(ctx =>
            {
                UstawPlatnika(ctx);
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    var k = new Kontrahenci { Nazwa = "ALFA", NIP = "5261040828", Aktywny = true, ZeusEnable = true };
                    ctx.DbSession.Save(k);
                    var kp = new KlientPlatnik { Klient = k, NIP = "5261040828", PlatnikId = 1, PlatnikSkrot = "ALFA" };
                    ctx.DbSession.Save(kp);
                    // The status goes from KeduStatus through int to KeduStatusDb, so this relies
                    // on the two enums sharing numeric values.
                    ctx.DbSession.Save(new PlikKedu { Klient = kp, SciezkaPliku = "/kedu/alfa_10.xml", DataDodania = DateTime.Now, DataImportu = DateTime.Now, KeduStatus = (KeduStatusDb)(int)KeduStatus.NowyPlik, Okres = "202610" });
                    ctx.DbSession.Save(new PlikKedu { Klient = kp, SciezkaPliku = "/kedu/alfa_11.xml", DataDodania = DateTime.Now, DataImportu = DateTime.Now, KeduStatus = (KeduStatusDb)(int)KeduStatus.NowyPlik, Okres = "202611" });
                    tr.Commit();
                }
            }, ModulesName.ZEUS_KEDU_DO_IMPORTU, okno =>
            {
                var grid = (GridControl)okno.Controls.Find("mainGrid", true).Single();
                var widok = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                // Paths are read in grid order; the order is not asserted here and is sorted
                // before the comparison at the end.
                przed = Enumerable.Range(0, widok.RowCount).Select(i => ((PlikKedu)widok.GetRow(i)).SciezkaPliku).ToList();
                int wiersz = przed.IndexOf("/kedu/alfa_10.xml");
                // The row index comes from its position in przed; IndexOf returns -1 if the path
                // is missing.
                widok.SelectRow(wiersz);
                // The delete asks for confirmation, which Uruchom answers with Yes, and then
                // reports the deletion in a second box.
                Przycisk(okno, "Usuń plik").PerformClick();
                po = Enumerable.Range(0, widok.RowCount).Select(i => ((PlikKedu)widok.GetRow(i)).SciezkaPliku).ToList();
            }, DialogResult.Yes, out Form otwarte);

            Assert.IsType<PlikiKeduModule>(otwarte);
            Assert.Equal(new[] { "/kedu/alfa_10.xml", "/kedu/alfa_11.xml" }, przed.OrderBy(x => x));
            // Both message texts must match exactly as the program shows them, including their
            // spelling.
            Assert.Equal(new[] { "Czy chcesz usunąc zaznaczone wpisy?\nZaznaczonych wspisów:1", "Dane zostały usunięte" }, komunikaty);
            Assert.Equal(new[] { "/kedu/alfa_11.xml" }, po);
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                // One row left in PlikiKedu shows the deletion reached the database, not only the
                // grid.
                Assert.Equal(1L, Convert.ToInt64(new NpgsqlCommand("select count(*) from PlikiKedu", conn).ExecuteScalar()));
            }
        }

        [Fact]
        public void ZeusBezKonfiguracjiPlatnikaNieOtwieraOkna()
        {
            // The setup does nothing, so no Płatnik SQL config exists; the OK answer clicks
            // nieButton if the box has one, otherwise okButton.
            var komunikaty = Uruchom(ctx => { }, ModulesName.ZEUS, okno => { }, DialogResult.OK, out Form otwarte);

            Assert.Null(otwarte);
            // The expected text ends with the program database name taken from ConnectionString.
            Assert.Equal(new[] { "Brak konfiguracji SQL Platnika w bazie " + new NpgsqlConnectionStringBuilder(ConnectionString).Database }, komunikaty);
        }

        /// <summary>
        /// Installs the Płatnik stand-in into the test's folder as the installed "Płatnik 10.02.002",
        /// points the program's Płatnik settings and the user's Płatnik login at it, starts it once
        /// so its database exists and registers the payer nip there, as the office does in Płatnik.
        /// </summary>
        private Platnik.DB.Entities.Platnik ZainstalujPlatnika(ContextApp ctx, string nip, string nazwa, out string keduDir)
        {
            // The same install steps as ZeusFixture, but in this test's katalog and with the view
            // tests' config copied as Platnik.exe.config.
            string platnikDir = Path.Combine(katalog, "Platnik");
            keduDir = Path.Combine(katalog, "kedu");
            Directory.CreateDirectory(platnikDir);
            Directory.CreateDirectory(keduDir);
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var f in Directory.GetFiles(bin, "*.dll").Concat(new[] { Path.Combine(bin, "Platnik.exe"), Path.Combine(bin, "P2Start.exe") }))
                File.Copy(f, Path.Combine(platnikDir, Path.GetFileName(f)));
            var config = Path.Combine(bin, "Zeus.View.Tests.dll.config");
            if (File.Exists(config))
                File.Copy(config, Path.Combine(platnikDir, "Platnik.exe.config"));
            string mdb = Path.Combine(platnikDir, "Platnik.mdb");
            File.WriteAllText(mdb, PlatnikConnectionString);
            // The key is overwritten with this test's folder, so the registered install location
            // moves to the newest test's katalog.
            using (var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Platnik"))
            {
                k.SetValue("DisplayName", "Płatnik 10.02.002");
                k.SetValue("InstallLocation", platnikDir);
            }

            var s = ctx.DbSession;
            // Single requires exactly one user named "anna" in the database when the setup
            // callback runs; the Płatnik login, password, PIN and office database are keyed to
            // that user.
            var user = s.Query<Users>().Single(x => x.Name == "anna");
            s.SaveUserConfigValue(UserConfigKey.ZeusLoginPlatnik, user, "ADMINISTRATOR");
            s.SaveUserConfigValue(UserConfigKey.ZeusHasloPlatnik, user, "haslo".Encrypt());
            s.SaveUserConfigValue(UserConfigKey.PodpisPlatnikKod, user, "1234".Encrypt());
            s.SaveUserConfigValue(UserConfigKey.ZeusBazaBiura, user, "BIURO");
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.PlatnikDbType, (int)DbType.MsAccess, s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.PlatnikSqlConfig, new SqlConnectionVars(DbType.MsAccess) { Server = mdb }.GetConnJson(), s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.KeduFolder, keduDir, s);

            // P2Start.exe is started every time and waited on, unlike DodajPlatnika, which first
            // checks whether Płatnik is running.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.Combine(platnikDir, "P2Start.exe")) { UseShellExecute = false }).WaitForExit();
            var db = new Platnik.DB.MainDB();
            // Opens Płatnik's database through the Jet provider on this test's mdb path to
            // register the payer.
            db.CreateFactory("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb + ";", DbType.MsAccess);
            using (var ps = db.GetCurrentSession())
            using (var t = ps.BeginTransaction())
            {
                var p = new Platnik.DB.Entities.Platnik { NAZWASKR = nazwa, STATUSWR = '0', STATUSPT = 'N', ZKPRCHR = ' ', CECHA_PLATNIKA = ' ', STATUS_AKTYWNOSCI = 'A', STATUS_POTW_W_ZUS = ' ', STATUS_WER_AUT = ' ' };
                ps.Save(p);
                ps.Save(new Platnik.DB.Entities.PlatnIdent { Platnik = p, Nip = nip, Nazwaskr = nazwa, StatusDane = "K" });
                t.Commit();
                // The factory is closed before returning the payer, whose ID the caller stores in
                // KlientPlatnik.
                db.Close();
                return p;
            }
        }

        /// <summary>
        /// The main window's "Konfiguracja" → ZeUS page: the administrator turns ZeUS on, sets the KEDU folder,
        /// the Płatnik login, password, PIN and main payer and saves; then the ZeUS window opens from
        /// the menu and its Importuj KEDU reads the client's file from the folder saved there.
        /// </summary>
        [Fact]
        public void KonfiguracjaZeusZapisanaUzywanaWOknieZeus()
        {
            var logi = new List<string>();
            var komunikaty = new List<string>();
            var strony = new List<string>();
            // This folder differs from the kedu folder ZainstalujPlatnika saves (discarded with
            // out _), so the import finds the file only when it uses the folder saved on the
            // configuration page.
            string keduDir = Path.Combine(katalog, "kedu-konfiguracja");
            ContextApp ctx = null;
            Form okno = null;
            KlientPlatnik kp = null;
            KeduStatusDb? status = null;
            string login = null;
            // Step counter for the KonfiguracjaForm handler: 0 picks the ZeUS page, 1 fills in the
            // fields and saves, 2 closes the form; it is -1 while the save click runs.
            int krok = 0;
            RunOnWindowThread(() =>
            {
                var main = MainWindow(out ctx, new[] { ModulesName.ZEUS }, c =>
                {
                    // The logged-in user's rule set is named "Administrator" before the main
                    // window is built.
                    c.LoginUser.Rules.Name = "Administrator";
                    c.LicencjaOnline.ZeusAccess = true;
                    var alfa = ZainstalujPlatnika(c, "5261040828", "ALFA", out _);
                    using (var tr = c.DbSession.BeginTransaction())
                    {
                        var k = new Kontrahenci { Nazwa = "ALFA", NIP = "5261040828", Aktywny = true, ZeusEnable = true };
                        c.DbSession.Save(k);
                        kp = new KlientPlatnik { Klient = k, NIP = "5261040828", PlatnikId = alfa.ID, PlatnikSkrot = "ALFA" };
                        c.DbSession.Save(kp);
                        tr.Commit();
                    }
                });
                Directory.CreateDirectory(keduDir);
                // The period is the month before the current one, written as yyyy-MM, so the
                // file's period always follows the current date.
                File.WriteAllText(Path.Combine(keduDir, "alfa.xml"),
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?><KEDU xmlns=\"http://www.zus.pl/2024/KEDU_5_5\" wersja_schematu=\"1\">" +
                    "<ZUSDRA id_bloku=\"1\"><I><p1><p1>1</p1></p1><p2><p1>01</p1><p2>" + DateTime.Now.AddMonths(-1).ToString("yyyy-MM") + "</p2></p2></I>" +
                    "<II><p1>5261040828</p1><p2>012345678</p2><p6>ALFA SP Z OO</p6></II><IX><p2>1234.56</p2></IX></ZUSDRA></KEDU>");
                ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Available && i.Text == "Konfiguracja").PerformClick();
                // OpenModule runs after the Konfiguracja click has returned.
                OpenModule(main, ModulesName.ZEUS);
                okno = main.MdiChildren.SingleOrDefault();
                if (okno != null)
                {
                    // The timer answers the import's option dialog and the log window while the
                    // Importuj KEDU click runs, and it is stopped right after.
                    var zegar = OdpowiadajOknom(logi);
                    Przycisk(okno, "Importuj KEDU").PerformClick();
                    zegar.Stop();
                    var widok = (DevExpress.XtraGrid.Views.Grid.GridView)((GridControl)okno.Controls.Find("mainGrid", true).Single()).MainView;
                    // The null-conditional gives a null status when the client's row has no KEDU
                    // record, which then fails the Zaimportowany check.
                    status = Enumerable.Range(0, widok.RowCount).Select(i => (Zeus.Utils.Items.ZeusResultItem)widok.GetRow(i)).Single(x => x.Klient.ID == kp.ID).PlikKedu?.KeduStatus;
                }
                // The Płatnik login is read back from the user's config to show that the page's
                // save stored it.
                login = UserConfigWrapper.GetUserConfigValue<string>(ctx.DbSession, UserConfigKey.ZeusLoginPlatnik, ctx.LoginUser, null);
                main.Close();
                ctx.CloseDb();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    // CloseMessage gives the box's text and closes it; every KomunikatForm is
                    // handled this way whatever the step.
                    komunikaty.Add(CloseMessage(f));
                    return true;
                }
                if (f is KonfiguracjaForm && krok == 0)
                {
                    krok++;
                    var menu = (DevExpress.XtraNavBar.NavBarControl)Find(f, "menuNavBar");
                    // Each navigation node's Tag holds a page Type; the type names are kept so the
                    // test can assert that the ZeUS page is listed.
                    var wezly = menu.Groups.SelectMany(g => g.Nodes.Cast<TreeNode>()).ToList();
                    strony.AddRange(wezly.Select(n => ((Type)n.Tag).Name));
                    // Selecting the ZeusConfigView node shows that page; the next time the handler
                    // is called for the form, step 1 fills it in.
                    menu.SelectedNode = wezly.Single(n => (Type)n.Tag == typeof(Zeus.View.Configurations.ZeusConfigView));
                    return true;
                }
                if (f is KonfiguracjaForm && krok == 1)
                {
                    // The save's message is answered while the click runs.
                    krok = -1;
                    ((DevExpress.XtraEditors.CheckEdit)Find(f, "zeusEnableCheck")).Checked = true;
                    // The KEDU folder field is given this test's separate folder, which the later
                    // import depends on.
                    Find(f, "keduFolderEdit").Text = keduDir;
                    Find(f, "loginEdit").Text = "ADMINISTRATOR";
                    Find(f, "platnikHasloEdit").Text = "haslo";
                    Find(f, "pinEdit").Text = "4321";
                    Find(f, "pinConfirmEdit").Text = "4321";
                    ((DevExpress.XtraEditors.LookUpEdit)Find(f, "bazaBiuraPlatnikEdit")).ItemIndex = 0;
                    ((Button)Find(f, "saveButton")).PerformClick();
                    // Step 2 is set only after the save click returns, so the save's message box
                    // is answered while krok is -1 and no form branch matches.
                    krok = 2;
                    return true;
                }
                if (f is KonfiguracjaForm && krok == 2)
                {
                    // Closing the form at step 2 ends the Konfiguracja click.
                    f.Close();
                    return true;
                }
                return false;
            }, 200);

            Assert.Contains("ZeusConfigView", strony);
            // Only the first message is checked, and it must be the data-saved text from MainLang.
            Assert.Equal(new[] { Meltalix.Lang.MainLang.data_saved }, komunikaty.Take(1));
            Assert.True(ctx.Vars.ZeusEnable);
            Assert.Equal("ADMINISTRATOR", login);
            Assert.IsType<ZeusModule>(okno);
            Assert.Equal(KeduStatusDb.Zaimportowany, status);
            // "[Import kedu]" is the log window's title as OdpowiadajOknom writes it into logi.
            Assert.Contains("[Import kedu]", logi);
        }

        /// <summary>
        /// Answers the ZeUS dialogs while the window's buttons run: option and time dialogs with OK,
        /// the log window with Zamknij once its job ended (its entries kept in logi).
        /// </summary>
        private static System.Windows.Forms.Timer OdpowiadajOknom(List<string> logi)
        {
            // A WinForms Timer ticks on the window thread, and only while that thread's message
            // loop runs, e.g. inside a modal dialog opened by a button click; Interval is in
            // milliseconds.
            var zegar = new System.Windows.Forms.Timer { Interval = 300 };
            zegar.Tick += (s, e) =>
            {
                // The open forms are copied with ToList because closing a form during the loop
                // changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Hidden forms are skipped, so only dialogs that are on screen are answered.
                    if (!f.Visible)
                        continue;
                    // The option, send-time and e-mail dialogs are confirmed with okButton; Single
                    // throws if the dialog has no such button.
                    if (f is Zeus.View.Dialogs.ImportKeduOptionDialog || f is Zeus.View.Dialogs.SetSendTimeDialog || f is Zeus.View.Dialogs.EmailSendDialog)
                        ((IButtonControl)f.Controls.Find("okButton", true).Single()).PerformClick();
                    else if (f is Zeus.Utils.UI.Dialogs.LogsDialog log && f.Controls.Find("closeButton", true).Single().Enabled)
                    {
                        // A log window is taken only once its closeButton is enabled; its title in
                        // brackets goes first, then its entries, and then the window is closed.
                        logi.Add("[" + f.Text + "]");
                        logi.AddRange(log.Logi);
                        log.Close();
                    }
                }
            };
            zegar.Start();
            return zegar;
        }

        /// <summary>
        /// From the ZeUS window: Importuj KEDU imports the client's KEDU file into Płatnik (its row
        /// shows the set), Ustaw termin wysyłki marks the set for sending and Wyślij zestawy sends
        /// it through Płatnik (the set is sent in Płatnik and the row is marked sent); the row's
        /// menu Wyślij e-mail mails the client the main e-mail template (SMTP stand-in on 127.0.0.1).
        /// </summary>
        [Fact]
        public void ImportKeduIWysylkaZestawuZOknaZeus()
        {
            var logi = new List<string>();
            // The SMTP listener is created before the window so that its port can be put into
            // MailSetting in the setup callback.
            var smtp = new Meltalix.Mailing.Tests.SmtpListener();
            KlientPlatnik kp = null;
            Platnik.DB.Entities.Platnik alfa = null;
            List<KeduStatusDb> statusy = new List<KeduStatusDb>();
            var komunikaty = Uruchom(ctx =>
            {
                // The KEDU folder returned by the install is the one saved in the config, and the
                // client's file is written into it.
                alfa = ZainstalujPlatnika(ctx, "5261040828", "ALFA", out string keduDir);
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    var k = new Kontrahenci { Nazwa = "ALFA", NIP = "5261040828", Aktywny = true, ZeusEnable = true, Email = "alfa@klient.test" };
                    ctx.DbSession.Save(k);
                    ctx.DbSession.Save(new ZeusSzablonWiadomosci { TypSzablonu = TypSzablonu.Email, GlownySzablon = true, Temat = "Składki ZUS", Tresc = "{NazwaKlienta}\ndo zapłaty {Kwota} zł za {Okres}" });
                    kp = new KlientPlatnik { Klient = k, NIP = "5261040828", PlatnikId = alfa.ID, PlatnikSkrot = "ALFA" };
                    ctx.DbSession.Save(kp);
                    tr.Commit();
                }
                ctx.MailSetting = new Mailer.MailSetting { Server = "127.0.0.1", Port = smtp.Port, User = "zeus@biuro.test" };
                // The file's period is the previous month, as in the configuration test.
                var okres = DateTime.Now.AddMonths(-1);
                File.WriteAllText(Path.Combine(keduDir, "alfa.xml"),
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?><KEDU xmlns=\"http://www.zus.pl/2024/KEDU_5_5\" wersja_schematu=\"1\">" +
                    "<ZUSDRA id_bloku=\"1\"><I><p1><p1>1</p1></p1><p2><p1>01</p1><p2>" + okres.ToString("yyyy-MM") + "</p2></p2></I>" +
                    "<II><p1>5261040828</p1><p2>012345678</p2><p6>ALFA SP Z OO</p6></II><IX><p2>1234.56</p2></IX></ZUSDRA></KEDU>");
            }, ModulesName.ZEUS, okno =>
            {
                // One timer covers all the button clicks below; finally stops it even when a
                // lookup or a click throws.
                var zegar = OdpowiadajOknom(logi);
                try
                {
                    var widok = (DevExpress.XtraGrid.Views.Grid.GridView)((GridControl)okno.Controls.Find("mainGrid", true).Single()).MainView;
                    Przycisk(okno, "Importuj KEDU").PerformClick();
                    // The grid is searched again each time it is read, so each status comes from
                    // the rows shown after the action before it.
                    Func<Zeus.Utils.Items.ZeusResultItem> wiersz = () => Enumerable.Range(0, widok.RowCount).Select(i => (Zeus.Utils.Items.ZeusResultItem)widok.GetRow(i)).Single(x => x.Klient.ID == kp.ID);
                    statusy.Add(wiersz().PlikKedu.KeduStatus);
                    // The client's row is selected before Ustaw termin wysyłki; Single throws if
                    // the client has no row or more than one.
                    widok.SelectRow(Enumerable.Range(0, widok.RowCount).Single(i => ((Zeus.Utils.Items.ZeusResultItem)widok.GetRow(i)).Klient.ID == kp.ID));
                    Przycisk(okno, "Ustaw termin wysyłki").PerformClick();
                    statusy.Add(wiersz().PlikKedu.KeduStatus);
                    Przycisk(okno, "Wyślij zestawy").PerformClick();
                    statusy.Add(wiersz().PlikKedu.KeduStatus);
                    // The row is also focused before the grid menu item is invoked.
                    widok.FocusedRowHandle = Enumerable.Range(0, widok.RowCount).Single(i => ((Zeus.Utils.Items.ZeusResultItem)widok.GetRow(i)).Klient.ID == kp.ID);
                    // menu_items is a private field of BaseGridModuleView read by reflection; the
                    // item's OnClick is called directly, without showing the menu.
                    var menu = (List<DevExpress.Utils.Menu.DXMenuItem>)typeof(Common.Core.View.Views.BaseGridModuleView)
                        .GetField("menu_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
                    menu.Single(m => m.Caption == "Wyślij e-mail").OnClick();
                }
                finally
                {
                    zegar.Stop();
                }
            }, DialogResult.Yes, out Form otwarte);

            Assert.IsType<ZeusModule>(otwarte);
            // Expected statuses in order: imported after the import, due for sending after the
            // send time is set, sent after sending; on failure the message lists the statuses,
            // logs and message texts.
            Assert.True(new[] { KeduStatusDb.Zaimportowany, KeduStatusDb.KeduStatusBelongToSend, KeduStatusDb.Wyslany }.SequenceEqual(statusy), string.Join(", ", statusy) + "\n" + string.Join("\n", logi) + "\n" + string.Join("\n", komunikaty));
            Assert.Contains("[Import kedu]", logi);
            Assert.Contains(logi, l => l.StartsWith("+++ Wysłano zestaw") && l.Contains("ALFA"));
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                // The KeduStatus column is read straight from PlikiKedu as an integer;
                // ExecuteScalar takes the first row, and only one client file exists in this test.
                Assert.Equal(10L, Convert.ToInt64(new NpgsqlCommand("select KeduStatus from PlikiKedu", conn).ExecuteScalar()));
                Assert.True(Convert.ToBoolean(new NpgsqlCommand("select WyslanoEmail from PlikiKedu", conn).ExecuteScalar()));
            }
            // The listener is stopped before its messages are read.
            smtp.Stop();
            var mail = smtp.Messages.Single(m => m.To.Mailboxes.Any(a => a.Address == "alfa@klient.test"));
            Assert.Equal("Składki ZUS", mail.Subject);
            // The amount 1234.56 is expected in the mail as "1 234,56".
            Assert.Contains("do zapłaty 1 234,56 zł", mail.HtmlBody ?? mail.TextBody);
        }
    }
}

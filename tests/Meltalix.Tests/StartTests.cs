/*
 * Drives the desktop program end to end against a prepared database. Each test seeds rows, runs
 * the UI through ProgramFixture.RunUi and answers each window in a handler that returns true when
 * it handled the form and false otherwise. The first test starts the real entry point, logs in and
 * reads what the main window's context loaded from Konfiguracja. The second opens the
 * configuration window from an already built main window and walks it through a step counter.
 * Message windows are closed and their texts kept, so asserting that this list is empty, or holds
 * one text, checks which messages the user would have seen.
 */
using Common.Core.View.Configuration.Controls;
using Common.Enums;
using Common.Functions;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Meltalix.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Saves an active counterparty typed as the accounting office in its own committed
        /// transaction, so the returned entity carries the ID the store assigned and later sessions
        /// can read it.
        /// </summary>
        private static Kontrahenci Biuro(ContextApp ctx)
        {
            var biuro = new Kontrahenci { Nazwa = "Biuro Rachunkowe Sp. z o.o.", OptimaLogin = "BIURO", NIP = "5250001009", Aktywny = true, TypPodmiotu = TypPodmiotuDB.BiuroRachunkowe };
            using (var tr = ctx.DbSession.BeginTransaction())
            {
                ctx.DbSession.Save(biuro);
                tr.Commit();
            }
            return biuro;
        }

        /// <summary>
        /// mono Meltalix.exe behind the licence (its state stored as a granted check leaves it: key and
        /// expiry date a month ahead): after the login the main window's context holds the office, the
        /// mail server and the SMS account stored in the Konfiguracja table.
        /// </summary>
        [Fact]
        public void StartWczytujeUstawieniaBiuraPocztyISmsPoLogowaniu()
        {
            ProgramFixture.PrepareDatabase();
            // A separate context with no main window seeds the database; it is closed before the
            // program starts, so the program works through its own session.
            var przygotowanie = new ContextApp(null);
            przygotowanie.InitDbSession();
            var s = przygotowanie.DbSession;
            var biuro = Biuro(przygotowanie);
            using (var tr = s.BeginTransaction())
            {
                // A role with an empty serialized list of module rights is enough for the login;
                // the password is stored as its MD5, so the plain text typed at the login window
                // must hash to it.
                var rule = new Rules { Name = "Ksiegowa", Authority = new List<Meltalix.Business.Items.UserModuleInfo>().SerializeToString() };
                s.Save(rule);
                s.Save(new Users { Name = "anna", Rules = rule, Password = "tajne".ToMd5() });
                tr.Commit();
            }
            // A serial key and an expiry one month after today make the stored licence state pass;
            // the remaining values are what the assertions expect to find in the context after
            // login.
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MELTALIXSerialKey, "KLUCZ-Z-SERWISU", s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MELTALIXExpireDate, DateTime.Today.AddMonths(1).DateToString(), s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.BiuroRachunkoweID, biuro.ID, s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SMTPServer, "smtp.biuro.test", s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsUser, "biuro-sms", s);
            przygotowanie.CloseDb();

            // Results are captured inside the UI handler while the program is still open, and
            // checked only after RunUi returns.
            int exit = -1;
            bool zalogowano = false;
            ContextApp ctx = null;
            string biuroNazwa = null;
            var komunikaty = new List<string>();
            // The program's own entry point is invoked by reflection, and its return value becomes
            // the exit code.
            ProgramFixture.RunUi(() => exit = (int)typeof(MainForm).Assembly.EntryPoint.Invoke(null, null), f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(ProgramFixture.CloseMessage(f));
                    return true;
                }
                // The flag fills the login window only once, so a login window offered again falls
                // through to the handler's false branch.
                if (f is LoginForm && !zalogowano)
                {
                    zalogowano = true;
                    ProgramFixture.Find(f, "userEdit").Text = "anna";
                    ProgramFixture.Find(f, "hasloEdit").Text = "tajne";
                    ((Button)ProgramFixture.Find(f, "okButton")).PerformClick();
                    return true;
                }
                // A main window with a context means login finished; the values are copied before
                // the window is closed.
                if (f is MainForm main && main.ContextApp != null)
                {
                    ctx = main.ContextApp;
                    biuroNazwa = ctx.BiuroRachunkowe?.Nazwa;
                    main.Close();
                    return true;
                }
                return false;
            });

            // No message window may have appeared at all, and the entry point must have returned
            // 0.
            Assert.Empty(komunikaty);
            Assert.Equal(0, exit);
            Assert.Equal("Biuro Rachunkowe Sp. z o.o.", biuroNazwa);
            Assert.Equal("smtp.biuro.test", ctx.MailSetting.Server);
            Assert.Equal("biuro-sms", ctx.SmsApiParams.Username);
        }

        /// <summary>
        /// The main window's "Konfiguracja" opens the configuration window: its menu holds the
        /// office's page and, with ZEUS in the online licence, ZEUS's page; on the office's page the
        /// administrator picks the office and saves it: the Konfiguracja row and the context hold it.
        /// </summary>
        [Fact]
        public void OknoKonfiguracjiZapisujeBiuroRachunkowe()
        {
            ProgramFixture.PrepareDatabase();
            ContextApp ctx = null;
            Kontrahenci biuro = null;
            var pozycje = new List<string>();
            var komunikaty = new List<string>();
            int krok = 0;
            ProgramFixture.RunUi(() =>
            {
                // The setup callback works on the main window's context: it makes the logged-in
                // user's role Administrator, grants ZEUS in the online licence and creates the
                // office the page will offer.
                var main = ProgramFixture.MainWindow(out ctx, new string[0], c =>
                {
                    c.LoginUser.Rules.Name = "Administrator";
                    c.LicencjaOnline.ZeusAccess = true;
                    biuro = Biuro(c);
                });
                ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Available && i.Text == "Konfiguracja").PerformClick();
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(ProgramFixture.CloseMessage(f));
                    return true;
                }
                // krok turns the handler into three steps on the configuration window: read the
                // menu and select the office page, then choose and save the office, then close the
                // window. Each step advances only when its own branch ran.
                if (f is KonfiguracjaForm && krok == 0)
                {
                    krok++;
                    var menu = (NavBarControl)ProgramFixture.Find(f, "menuNavBar");
                    // Every node of every navigation group carries its page's view Type in Tag, so
                    // the page names are taken from those types.
                    var strony = menu.Groups.SelectMany(g => g.Nodes.Cast<TreeNode>()).ToList();
                    pozycje.AddRange(strony.Select(n => ((Type)n.Tag).Name));
                    menu.SelectedNode = strony.Single(n => (Type)n.Tag == typeof(PodstawoweConfigView));
                    return true;
                }
                if (f is KonfiguracjaForm && krok == 1)
                {
                    // ItemIndex 0 selects the first office in the lookup, and the save click is
                    // what shows the data-saved message asserted below.
                    krok++;
                    ((LookUpEdit)ProgramFixture.Find(f, "biuroEdit")).ItemIndex = 0;
                    ((Button)ProgramFixture.Find(f, "saveButton")).PerformClick();
                    return true;
                }
                if (f is KonfiguracjaForm && krok == 2)
                {
                    f.Close();
                    return true;
                }
                return false;
            }, newestFirst: true);

            // Exactly one message, the data-saved text, must have been shown.
            Assert.Equal(new[] { Meltalix.Lang.MainLang.data_saved }, komunikaty);
            Assert.Contains("PodstawoweConfigView", pozycje);
            Assert.Contains("ZeusConfigView", pozycje);
            // The Konfiguracja row is looked up by its code, which is the enum's integer value,
            // and must hold the office ID as text; the context must hold the same office.
            Assert.Equal(biuro.ID.ToString(), ProgramFixture.QueryScalar("SELECT wartosc FROM konfiguracja WHERE kod = '" + (int)KonfiguracjaField.BiuroRachunkoweID + "'"));
            Assert.Equal(biuro.ID, ctx.BiuroRachunkowe.ID);
        }
    }
}

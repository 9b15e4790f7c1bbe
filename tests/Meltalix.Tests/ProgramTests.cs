/*
 * Starts the program's real entry point and main window inside the UI runner and plays the user
 * through its form handler. The first test sends a licence key to a local SOAP endpoint that
 * answers every request with a fault. It expects the program to show the fault's text and exit
 * with LoginInitResult.Close, leaving no configuration row behind. The second test registers two
 * modules after login and checks their menu buttons and the window the allowed one opens. The
 * third tries a wrong and then a right password in LoginForm.
 */
using Common.Core.View.Views;
using Common.Core.View.Wizards;
using Common.Enums;
using Common.Functions;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Business.Modules;
using Meltalix.Business.Tests;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Meltalix.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// mono Meltalix.exe with no licence key stored: the first-run wizard asks for the key, the
        /// licence service (stand-in) refuses it, its message is shown and the program ends
        /// (BreakProcess) without storing the key and without reaching the login.
        /// </summary>
        [Fact]
        public void StartWithoutKeyShowsWizardAndEndsWhenLicenceRefused()
        {
            ProgramFixture.PrepareDatabase();
            // A SOAP client fault whose faultstring is the text the program is expected to show.
            const string fault = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>Licencja odrzucona</faultstring></soap:Fault></soap:Body></soap:Envelope>";
            // Every request gets HTTP 500 with this fault, whatever path or method is asked for.
            using (var service = new LocalHttpStandIn((path, body) => Tuple.Create(500, "text/xml; charset=utf-8", fault)))
            {
                var settings = (ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
                // Points the licence service address at the local endpoint before the program
                // starts.
                settings["Meltalix_Business_MeltalixService_MeltalixService"] = service.Url + "service.soap";

                int exit = -1;
                bool wizard = false;
                var forms = new List<string>();
                string komunikat = null;
                // Runs the assembly's entry point as the process would; Invoke with null arguments
                // fits an entry point that takes no parameters, and its int result is the exit
                // code.
                ProgramFixture.RunUi(() => exit = (int)typeof(MainForm).Assembly.EntryPoint.Invoke(null, null), f =>
                {
                    forms.Add(f.Name);
                    // The flag makes the handler fill the wizard only the first time it sees it.
                    if (f is FirstRunWizard && !wizard)
                    {
                        wizard = true;
                        ProgramFixture.Find(f, "kluczEdit").Text = "ABCD-1234-EFGH";
                        // The finish button sits on a page inside wizardControl and is found by
                        // its caption among the pages' buttons.
                        f.Controls.Find("wizardControl", true).Single().Controls.OfType<Control>()
                            .SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "&Zakończ").PerformClick();
                        return true;
                    }
                    if (f.Name == "KomunikatForm")
                    {
                        komunikat = ProgramFixture.CloseMessage(f);
                        return true;
                    }
                    return false;
                });

                Assert.True(wizard);
                Assert.Equal("Licencja odrzucona", komunikat);
                Assert.Equal((int)LoginInitResult.Close, exit);
                // The key sent to the service must appear in the session key request.
                Assert.Contains(service.Requests, r => r.Contains("getMeltalixSessionKey") && r.Contains("ABCD-1234-EFGH"));
                Assert.DoesNotContain("LoginForm", forms);
                // No row in konfiguracja means the refused key was not stored.
                Assert.Equal("0", ProgramFixture.QueryScalar("SELECT count(*) FROM konfiguracja"));
            }
        }

        /// <summary>
        /// Behind the licence, as the program does after InitAuthorize and the login: the main
        /// window with a ContextApp; a module registered in the menu shows its button when the
        /// user's rights allow it (and disabled when they leave it out), and its button opens the
        /// module's window inside the main window through the IModuleLoader sequence.
        /// </summary>
        [Fact]
        public void MenuShowsAllowedModuleAndItsButtonOpensItsWindow()
        {
            ProgramFixture.PrepareDatabase();
            MainForm main = null;
            ContextApp ctx = null;
            Module allowed = null, denied = null;
            ToolStripItem[] strip = null;
            Form opened = null;
            var komunikaty = new List<string>();
            ProgramFixture.RunUi(() =>
            {
                main = new MainForm();
                ctx = new ContextApp(main);
                ctx.InitDbSession();
                ctx.LoadLicencja();

                // The rights grant read-write access to the first module only; the second is
                // absent from the list.
                var rule = new Rules
                {
                    Name = "Ksiegowa",
                    Authority = new List<UserModuleInfo> { new UserModuleInfo { Name = "Okno modułu", ModuleAccess = ModuleAccess.ReadWrite } }.SerializeToString()
                };
                var user = new Users { Name = "anna", Rules = rule, Password = "tajne".ToMd5() };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(rule);
                    ctx.DbSession.Save(user);
                    tr.Commit();
                }
                ctx.InitLoginUser(user);
                main.Init(ctx);

                // Both modules reuse BaseModuleView and are registered after main.Init, so they
                // are added after the program's own modules.
                allowed = main.Add(ContextApp.MODULES_INFO, "Okno modułu", typeof(BaseModuleView), LicenseType.Basic, ProgramView.All);
                denied = main.Add(ContextApp.MODULES_INFO, "Bez uprawnień", typeof(BaseModuleView), LicenseType.Basic, ProgramView.All);
                // Rights are applied after both modules are added, so their buttons get the user's
                // access.
                main.SetModuleAccess();
                main.Show();
                // Lets the shown window build its menu before the items are read.
                Application.DoEvents();

                // The Ribbon is read as a ToolStrip, and only items that are Available, meaning
                // shown, are kept.
                strip = ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Where(i => i.Available).ToArray();
                strip.Single(i => i.Text == "Okno modułu").PerformClick();
                Application.DoEvents();
                // SingleOrDefault leaves opened null when no window opened, and the type assertion
                // below then fails.
                opened = main.MdiChildren.SingleOrDefault();
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(ProgramFixture.CloseMessage(f));
                    return true;
                }
                return false;
            });

            // The run must raise no message box.
            Assert.Empty(komunikaty);

            // The program registers its own modules first; the test's two come last.
            Assert.Equal(new[] { "Okno modułu", "Bez uprawnień" }, ModulesInfo.Modules.Select(m => m.Nazwa).Skip(ModulesInfo.Modules.Count - 2));
            // The denied module still has a button, but it is disabled.
            Assert.False(strip.Single(i => i.Text == "Bez uprawnień").Enabled);
            var module_view = Assert.IsType<BaseModuleView>(opened);
            Assert.Same(allowed, module_view.Module);
            Assert.Same(ctx, module_view.Context);
            Assert.Equal("Okno modułu", module_view.NazwaModulu);
            Assert.Equal(ContextApp.HELP_LINK, module_view.HelpUrl);
        }

        /// <summary>
        /// The user login: a wrong password is refused with its message and the window stays;
        /// the right one logs the user in.
        /// </summary>
        [Fact]
        public void LoginRefusesWrongPassword()
        {
            ProgramFixture.PrepareDatabase();
            var komunikaty = new List<string>();
            DialogResult result = DialogResult.None;
            Users zalogowany = null;
            // Counts login attempts, so the handler fills the form at most twice.
            int proba = 0;
            ProgramFixture.RunUi(() =>
            {
                var ctx = new ContextApp(null);
                ctx.InitDbSession();
                var rule = new Rules { Name = "Ksiegowa" };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(rule);
                    ctx.DbSession.Save(new Users { Name = "anna", Rules = rule, Password = "tajne".ToMd5() });
                    tr.Commit();
                }

                using (var login = new LoginForm(ctx))
                {
                    result = login.ShowDialog();
                    zalogowany = login.User;
                }
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(ProgramFixture.CloseMessage(f));
                    return true;
                }
                // CanSelect waits until the OK button can take focus, so the handler acts only on
                // a shown, enabled form.
                if (f is LoginForm && proba < 2 && ProgramFixture.Find(f, "okButton").CanSelect)
                {
                    proba++;
                    ProgramFixture.Find(f, "userEdit").Text = "anna";
                    // The first attempt uses a wrong password and the second uses the stored one.
                    ProgramFixture.Find(f, "hasloEdit").Text = proba == 1 ? "zle" : "tajne";
                    ((Button)ProgramFixture.Find(f, "okButton")).PerformClick();
                    return true;
                }
                return false;
            });

            // Only the first attempt produces a message; the second closes the dialog with OK.
            Assert.Equal(new[] { "Nieprawidłowe hasło" }, komunikaty);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("anna", zalogowany.Name);
        }
    }
}

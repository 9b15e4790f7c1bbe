using Common.Functions;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Meltalix.Tests
{
    public class AntidatumTests
    {
        /// <summary>
        /// The main window after the login starts the idle watchdog. With no input and a zero
        /// timeout its check (every 5 s) asks the user: "Kontynuuj pracę" keeps the program open
        /// and the watch goes on; at the next question "Zamknij program" raises NoActionEvent,
        /// the main window closes, Application.Run returns and the database session is closed.
        /// </summary>
        [Fact]
        public void IdleWatchdogAsksAndClosesProgramWhenUserRefuses()
        {
            ProgramFixture.PrepareDatabase();
            var pytania = new List<string>();
            var otwarte = new List<bool>();
            MainForm main = null;
            ContextApp ctx = null;
            ProgramFixture.RunUi(() =>
            {
                main = new MainForm();
                ctx = new ContextApp(main);
                ctx.InitDbSession();
                ctx.LoadLicencja();
                var rule = new Rules { Name = "Ksiegowa", Authority = new List<UserModuleInfo>().SerializeToString() };
                var user = new Users { Name = "anna", Rules = rule };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(rule);
                    ctx.DbSession.Save(user);
                    tr.Commit();
                }
                ctx.InitLoginUser(user);
                main.Init(ctx);
                main.Antidatum.TimeoutInMinut = 0;

                Application.Run(main);
                ctx.CloseDb();
            }, f =>
            {
                if (f.Name == "InfoDialogForm")
                {
                    pytania.Add(ProgramFixture.Find(f, "komunikatLabel").Text);
                    otwarte.Add(main.Visible);
                    ((Button)ProgramFixture.Find(f, pytania.Count == 1 ? "okButton" : "cancelButton")).PerformClick();
                    return true;
                }
                return false;
            });

            Assert.Equal(2, pytania.Count);
            Assert.Contains("Program zostanie zamknięty za 60 s.", pytania[0]);
            Assert.Equal(new[] { true, true }, otwarte);
            Assert.True(main.IsDisposed);
            Assert.False(ctx.DbSession.IsOpen);
        }
    }
}

using Common.Enums;
using Common.Functions;
using Common.Settings;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.DB.Model;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Common.CRM.View.Tests
{
    /// <summary>
    /// Empties the scratch database, writes the program's settings into a fresh program-data folder,
    /// builds the main window behind the licence as the program does after InitAuthorize and the
    /// login (a user whose rights allow the CRM modules) and runs screen code on an STA thread whose idle handler plays the user.
    /// </summary>
    public static class CrmViewFixture
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_CRM_VIEW_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_crm_view_test;Username=meltalix;Password=meltalix";

        public static void PrepareDatabase()
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }

            var csb = new NpgsqlConnectionStringBuilder(ConnectionString);
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), "meltalix-crm-view-tests-" + Guid.NewGuid().ToString("N"));
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            settings.Settings.Server = csb.Host + ":" + csb.Port;
            settings.Settings.Database = csb.Database;
            settings.Settings.UserID = csb.Username;
            settings.Settings.Password = csb.Password.Encrypt();
            settings.Save();
        }

        public static string QueryScalar(string sql)
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                {
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// The main window after the login of user "anna" (full name Anna Nowak unless told),
        /// with the modules registered by the program (the CRM ones allowed by her rights); call on the UI thread.
        /// </summary>
        public static MainForm StartMain(out ContextApp ctx, string imieNazwisko = "Anna Nowak", bool daneFirmy = true)
        {
            var main = new MainForm();
            ctx = new ContextApp(main);
            ctx.InitDbSession();
            ctx.LoadLicencja();
            ctx.Licencja.DaneFirmy = daneFirmy ? new CompanyConfig() : null;

            var rights = new[]
            {
                "Teczki klientów", "Kalendarz", "Grafik", "Grafik kadry", "EOD", Common.CRM.Langs.CRM.PotwierdzenieOdbioruDokumentow, "Płatnik narzędzia"
            };
            var rule = new Rules
            {
                Name = "Ksiegowa",
                Authority = rights.Select(r => new UserModuleInfo { Name = r, ModuleAccess = ModuleAccess.Uprawniony }).ToList().SerializeToString()
            };
            var user = new Users { Name = "anna", ImieNazwisko = imieNazwisko, Rules = rule, Password = "tajne".ToMd5() };
            using (var tr = ctx.DbSession.BeginTransaction())
            {
                ctx.DbSession.Save(rule);
                ctx.DbSession.Save(user);
                tr.Commit();
            }
            ctx.InitLoginUser(user);
            ctx.LicencjaOnline.AmlAccess = true;
            main.Init(ctx);
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Clicks the module's button in the main window's menu.</summary>
        public static void OpenModule(MainForm main, string nazwa)
        {
            var items = ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().ToList();
            var item = items.SingleOrDefault(i => i.Available && i.Text == nazwa);
            if (item == null)
            {
                throw new InvalidOperationException("Brak przycisku " + nazwa + " w menu: " + string.Join(", ", items.Select(i => i.Text + (i.Available ? "" : " (ukryty)"))));
            }
            item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs work on an STA thread; onIdle is called with each open form whenever the thread's
        /// message loop is idle (modal loops included).
        /// </summary>
        public static void RunUi(Action work, Func<Form, bool> onIdle)
        {
            Exception error = null;
            var ui = new Thread(() =>
            {
                EventHandler idle = (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Visible && onIdle(f))
                        {
                            return;
                        }
                    }
                };
                Application.Idle += idle;
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    Application.Idle -= idle;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            if (!ui.Join(180000))
            {
                throw new TimeoutException("UI thread did not finish");
            }
            if (error != null)
            {
                throw new Exception("UI thread failed", error);
            }
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).First();
        }

        public static void Click(Control parent, string name)
        {
            ((Button)Find(parent, name)).PerformClick();
        }

        /// <summary>Text of the message box (CommonDialogs) and closes it with OK (or Tak).</summary>
        public static string CloseMessage(Form f)
        {
            string text = Find(f, "komunikatLabel").Text;
            var buttons = f.Controls.Find("okButton", true).Concat(f.Controls.Find("takButton", true)).OfType<Button>().Where(b => b.Visible);
            buttons.First().PerformClick();
            return text;
        }
    }
}

using Common.Enums;
using Common.Functions;
using Common.Settings;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.DB.Model;
using Npgsql;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TelteVia.Windykacja.Tests
{
    /// <summary>
    /// Empties the scratch database, writes the program's settings (Setting.json) into a fresh
    /// program-data folder and builds the main window as the desktop program does after the
    /// licence check, with a user allowed the debt-collection modules; runs the screens on an STA
    /// thread whose idle handler plays the user.
    /// </summary>
    public static class WindykacjaFixture
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_WINDYKACJA_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_windykacja_test;Username=meltalix;Password=meltalix";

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
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), "meltalix-windykacja-tests-" + Guid.NewGuid().ToString("N"));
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

        /// <summary>The main window with a logged-in user whose rights allow the given modules.</summary>
        public static Meltalix.MainForm MainWindow(params string[] moduly)
        {
            var main = new Meltalix.MainForm();
            var ctx = new ContextApp(main);
            ctx.InitDbSession();
            ctx.LoadLicencja();
            ctx.LicencjaOnline.WindykacjaAccess = true;

            var rule = new Rules
            {
                Name = "Windykacja",
                Authority = moduly.Select(m => new UserModuleInfo { Name = m, ModuleAccess = ModuleAccess.Uprawniony }).ToList().SerializeToString()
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
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Presses the module's button in the main window's menu; returns the module's window.</summary>
        public static Form OpenFromMenu(Meltalix.MainForm main, string modul)
        {
            ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Available && i.Text == modul).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.Single();
        }

        public static T Field<T>(object owner, string name)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Presses a button of the module's ribbon.</summary>
        public static void Button(Form module, string caption)
        {
            Field<BarManager>(module, "ribbonBarManager").Items.Single(i => i.Caption == caption).PerformClick();
        }

        /// <summary>Chooses an item of the grid's context menu (menu_items).</summary>
        public static void MenuItem(Form module, string caption)
        {
            Field<List<DXMenuItem>>(module, "menu_items").Single(i => i.Caption == caption).OnClick();
        }

        public static GridView MainView(Form module)
        {
            return Field<GridView>(module, "mainView");
        }

        public static void RunUi(Action work, Func<Form, bool> onIdle)
        {
            Exception error = null;
            var ui = new Thread(() =>
            {
                EventHandler idle = (s, e) =>
                {
                    // The newest form first: a dialog opened from another dialog is the one the
                    // user faces.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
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
            if (!ui.Join(120000))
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
            return parent.Controls.Find(name, true).Single();
        }

        public static void Ok(Form f)
        {
            ((Button)Find(f, "okButton")).PerformClick();
        }

        /// <summary>Text of the message box (CommonDialogs) and closes it with OK.</summary>
        public static string CloseMessage(Form f)
        {
            string text = Find(f, "komunikatLabel").Text;
            ((Button)Find(f, "okButton")).PerformClick();
            return text;
        }

        /// <summary>
        /// Mono's open/save file window: the file name typed into its name box and its
        /// Open/Save button pressed. False for any other window.
        /// </summary>
        public static bool FileDialog(Form f, string path)
        {
            if (f.GetType().Name != "DialogForm")
            {
                return false;
            }
            var owner = Field<CommonDialog>(f, "owner");
            Field<ComboBox>(owner, "fileNameComboBox").Text = path;
            Field<Button>(owner, "openSaveButton").PerformClick();
            return true;
        }
    }
}

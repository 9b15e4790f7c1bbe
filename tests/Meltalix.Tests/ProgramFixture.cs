using Common.Functions;
using Common.Settings;
using Meltalix.Business;
using Npgsql;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Meltalix.Tests
{
    /// <summary>
    /// Empties the scratch database and writes the program's settings (Setting.json) into a fresh
    /// program-data folder; runs screen code on an STA thread whose idle handler plays the user.
    /// </summary>
    public static class ProgramFixture
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_PROGRAM_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_program_test;Username=meltalix;Password=meltalix";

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
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), "meltalix-program-tests-" + Guid.NewGuid().ToString("N"));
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

        /// <summary>Text of the message box (CommonDialogs) and closes it with OK.</summary>
        public static string CloseMessage(Form f)
        {
            string text = Find(f, "komunikatLabel").Text;
            ((Button)Find(f, "okButton")).PerformClick();
            return text;
        }
    }
}

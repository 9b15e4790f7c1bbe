// Shared by the screen test projects (linked into each): the fixtures derive from it.
using Common.Enums;
using Common.Functions;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.DB.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Meltalix.Tests.Shared
{
    /// <summary>
    /// Builds the main window behind the licence as the program does after InitAuthorize and the
    /// login, and runs screen code on an STA thread whose idle handler plays the user.
    /// </summary>
    public class ScreenFixture
    {
        /// <summary>
        /// The main window after the login of user "anna" whose rights allow the given modules,
        /// the licence read from the database; przygotuj sets what the test needs before the window
        /// is built (the online licence's modules, rows). Call on the UI thread.
        /// </summary>
        public static MainForm MainWindow(out ContextApp ctx, IEnumerable<string> moduly, Action<ContextApp> przygotuj = null, string imieNazwisko = null)
        {
            var main = new MainForm();
            ctx = new ContextApp(main);
            ctx.InitDbSession();
            return MainWindow(main, ctx, moduly, przygotuj, imieNazwisko);
        }

        /// <summary>The same on a context the test has opened already (its session shared with the test).</summary>
        public static MainForm MainWindow(MainForm main, ContextApp ctx, IEnumerable<string> moduly, Action<ContextApp> przygotuj = null, string imieNazwisko = null)
        {
            ctx.LoadLicencja();
            var rule = new Rules
            {
                Name = "Ksiegowa",
                Authority = moduly.Select(m => new UserModuleInfo { Name = m, ModuleAccess = ModuleAccess.ReadWrite }).ToList().SerializeToString()
            };
            var user = new Users { Name = "anna", ImieNazwisko = imieNazwisko, Rules = rule, Password = "tajne".ToMd5() };
            using (var tr = ctx.DbSession.BeginTransaction())
            {
                ctx.DbSession.Save(rule);
                ctx.DbSession.Save(user);
                tr.Commit();
            }
            ctx.InitLoginUser(user);
            przygotuj?.Invoke(ctx);
            main.Init(ctx);
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static readonly Lazy<BlockingCollection<Action>> kolejka = new Lazy<BlockingCollection<Action>>(() =>
        {
            var k = new BlockingCollection<Action>();
            var watek = new Thread(() =>
            {
                foreach (var praca in k.GetConsumingEnumerable())
                    praca();
            }) { IsBackground = true };
            watek.SetApartmentState(ApartmentState.STA);
            watek.Start();
            return k;
        });

        /// <summary>
        /// One STA thread for every test of the assembly that queues its work here: under Mono the
        /// window message context belongs to the first thread that made a window, so a dialog's
        /// background work reports back there.
        /// </summary>
        public static BlockingCollection<Action> WatekOkien => kolejka.Value;

        /// <summary>Clicks the module's button in the main window's menu.</summary>
        public static void OpenModule(MainForm main, string nazwa)
        {
            ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Available && i.Text == nazwa).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs work on an STA thread; onIdle is called with each open form (the newest first if
        /// told) whenever the thread's message loop is idle (modal loops included).
        /// </summary>
        public static void RunUi(Action work, Func<Form, bool> onIdle, bool newestFirst = false)
        {
            Exception error = null;
            var ui = new Thread(() =>
            {
                EventHandler idle = (s, e) =>
                {
                    try
                    {
                        var forms = Application.OpenForms.Cast<Form>().ToList();
                        if (newestFirst)
                        {
                            forms.Reverse();
                        }
                        foreach (Form f in forms)
                        {
                            if (f.Visible && onIdle(f))
                            {
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing step ends the run: its error is the test's, open windows close.
                        error = error ?? ex;
                        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        {
                            f.Close();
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
                    error = error ?? ex;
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

        /// <summary>
        /// RunUi on the windows' thread (WatekOkien); with a tick (ms) onIdle is also called on a
        /// timer, as idle comes only after messages and a dialog may wait for its background work.
        /// </summary>
        public static void RunOnWindowThread(Action work, Func<Form, bool> onIdle, int tick = 0)
        {
            Exception error = null;
            var koniec = new ManualResetEventSlim();
            WatekOkien.Add(() =>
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
                var zegar = new System.Windows.Forms.Timer { Interval = Math.Max(tick, 1) };
                zegar.Tick += idle;
                if (tick > 0)
                {
                    zegar.Start();
                }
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
                    zegar.Stop();
                    Application.Idle -= idle;
                    koniec.Set();
                }
            });
            if (!koniec.Wait(120000))
            {
                throw new TimeoutException("UI thread did not finish");
            }
            if (error != null)
            {
                throw new Exception("UI thread failed", error);
            }
        }

        /// <summary>The item of that text in a module window's ribbon (drop-down items included).</summary>
        public static ToolStripItem RibbonItem(Form view, string text)
        {
            var ribbon = (ToolStrip)view.GetType().GetProperty("Ribbon").GetValue(view);
            return Items(ribbon.Items).First(i => i.Text == text);
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem i in items)
            {
                yield return i;
                if (i is ToolStripDropDownItem dd)
                {
                    foreach (var j in Items(dd.DropDownItems))
                        yield return j;
                }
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

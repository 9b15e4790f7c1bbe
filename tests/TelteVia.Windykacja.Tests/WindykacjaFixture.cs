using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Tests.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TelteVia.Windykacja.Tests
{
    /// <summary>
    /// Empties the scratch database, writes the program's settings (Setting.json) into a fresh
    /// program-data folder and builds the main window as the desktop program does after the
    /// licence check, with a user allowed the debt-collection modules; runs the screens on an STA
    /// thread whose idle handler plays the user.
    /// </summary>
    public class WindykacjaFixture : ScreenFixture
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_WINDYKACJA_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_windykacja_test;Username=meltalix;Password=meltalix";

        public static void PrepareDatabase() => ProgramDatabase.Prepare(ConnectionString, "meltalix-windykacja-tests-");

        public static string QueryScalar(string sql) => ProgramDatabase.QueryScalar(ConnectionString, sql);

        /// <summary>The main window with a logged-in user whose rights allow the given modules.</summary>
        public static Meltalix.MainForm MainWindow(params string[] moduly)
        {
            return MainWindow(out _, moduly, c => c.LicencjaOnline.WindykacjaAccess = true);
        }

        /// <summary>Presses the module's button in the main window's menu; returns the module's window.</summary>
        public static Form OpenFromMenu(Meltalix.MainForm main, string modul)
        {
            OpenModule(main, modul);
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

        /// <summary>RunUi with the newest form first: a dialog opened from another dialog is the one the user faces.</summary>
        public static void RunUi(Action work, Func<Form, bool> onIdle)
        {
            RunUi(work, onIdle, true);
        }

        public static void Ok(Form f)
        {
            ((Button)Find(f, "okButton")).PerformClick();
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

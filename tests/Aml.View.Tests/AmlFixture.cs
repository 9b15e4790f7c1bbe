using Common.Enums;
using Common.Settings;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Tests.Shared;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace Aml.View.Tests
{
    /// <summary>
    /// Empties the scratch database, writes the program's settings into a fresh program-data folder,
    /// builds the main window behind the licence as the program does after InitAuthorize and the
    /// login (a user whose rights allow the AML/RODO modules, the office's online licence with AML
    /// and RODO) and runs screen code on an STA thread whose idle handler plays the user.
    /// </summary>
    public class AmlFixture : ScreenFixture
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_AML_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_aml_test;Username=meltalix;Password=meltalix";

        public static void PrepareDatabase() => ProgramDatabase.Prepare(ConnectionString, "meltalix-aml-tests-");

        public static string QueryScalar(string sql) => ProgramDatabase.QueryScalar(ConnectionString, sql);

        /// <summary>Address of the NBP rates service (Meltalix.Business setting).</summary>
        public static void SetNbpUrl(string url)
        {
            var settings = (ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["Meltalix_Business_RESTApi_NBPRestApi"] = url;
        }

        /// <summary>
        /// The main window after the login of user "anna" (full name Anna Nowak unless told),
        /// with the modules registered by the program; call on the UI thread.
        /// </summary>
        public static MainForm StartMain(out ContextApp ctx, string imieNazwisko = "Anna Nowak", bool daneFirmy = true)
        {
            var rights = new[]
            {
                ModulesName.AML_PODMIOTY, ModulesName.AML_TRANSAKCJE, ModulesName.AML_TESTY_SPR_WIEDZE, ModulesName.AML_CERTYFIKATY,
                ModulesName.AML_PROCEDURY, ModulesName.RODO_TESTY_SPR_WIEDZE, ModulesName.RODO_REJESTR_NARUSZEN,
                ModulesName.RODO_ADMIN_DANYCH_OSOB, ModulesName.RODO_CERTYFIKATY, Meltalix.Lang.MainLang.KursyWalut, Meltalix.Lang.MainLang.PrzelicznikWalut
            };
            return MainWindow(out ctx, rights, c =>
            {
                c.Licencja.DaneFirmy = daneFirmy ? new CompanyConfig() : null;
                c.LicencjaOnline.AmlAccess = true;
                c.LicencjaOnline.RodoAccess = true;
            }, imieNazwisko);
        }

        /// <summary>
        /// On an emptied database: the main window after the login, work done in it (modules opened
        /// from the menu), the window closed; the message boxes' texts go into komunikaty when it is
        /// given, the other windows to onIdle.
        /// </summary>
        public static void RunMain(Action<MainForm, ContextApp> work, Func<Form, bool> onIdle, List<string> komunikaty = null, bool daneFirmy = true)
        {
            PrepareDatabase();
            RunUi(() =>
            {
                var main = StartMain(out var ctx, daneFirmy: daneFirmy);
                work(main, ctx);
                main.Close();
            }, f =>
            {
                if (komunikaty != null && f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CloseMessage(f));
                    return true;
                }
                return onIdle(f);
            });
        }

        /// <summary>Clicks a button of the module window's ribbon.</summary>
        public static void ClickRibbon(Form module, string text)
        {
            ((ToolStrip)((DevExpress.XtraBars.Ribbon.RibbonForm)module).Ribbon).Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        /// <summary>The error shown beside a field of a dialog (its DXErrorProvider).</summary>
        public static string FieldError(Form dialog, string field)
        {
            var provider = (ErrorProvider)typeof(Common.UI.Dialogs.BaseDialog)
                .GetField("m_ErrorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
            return provider.GetError(Find(dialog, field));
        }
    }
}

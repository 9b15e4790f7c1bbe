/*
 * Runs an invoicing batch for the company set in configuration. StartModule reads that company
 * folder and logs into it. It then collects the run options from FaktobotOptionsDialog and hands
 * them, with the logged-in program, to FaktobotAutoWorker.DoWork inside a LoggerDialog. Every
 * return path yields null, so the whole run happens modally here and no form is passed back to the
 * caller.
 */
using System.Windows.Forms;
using Meltalix.Business;
using Meltalix.DB;
using Common.CRM.View.Dialogs;
using Common.Enums;
using Common.FK.Core;
using Common.UI;
using Faktobot.Logic.Items;
using Faktobot.Logic;
using Common.Core.View.Dialogs;
using Meltalix.Business.Interfaces;

namespace Common.CRM.View.Module
{
    public class FaktobotWorker : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu => "Faktobot";

        public Form StartModule()
        {
            var fkFolder = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.FaktobotFirma, Context.DbSession, null);
            // An empty or missing setting stops the module with an info message, before any login
            // is tried.
            if (string.IsNullOrEmpty(fkFolder))
            {
                CommonDialogs.MessageBoxInfo("Brak ustawionej bazy głównej do wystawienia faktur.\nUstaw bazę w konfiguracji Meltalix(Faktobot)");
                return null;
            }

            var program = LoginFkCore.LoginFirm(Context, fkFolder, "");
            // A null program ends the module silently, unlike the empty-setting case above.
            if (program == null)
            {
                return null;
            }
            var dlg = new FaktobotOptionsDialog(program)
            {
                Context = Context
            };
            // Any result other than OK cancels the run before the worker or its parameters are
            // built.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            var worker = new FaktobotAutoWorker(Context);
            // The parameters carry the same program instance that was logged in above, so the
            // worker runs against that company.
            var param = new FaktobotAutoWorkerParams
            {
                DataWystawienia = dlg.DataWystawienia,
                TerminPlatnosci = dlg.TerminPlatnosci,
                OkresFvat = dlg.OkresFvat,
                FormaPlatnosci = dlg.FormaPlatnosci,
                Program = program
            };
            // The dialog gets DoWork as a delegate together with param, and the using block
            // disposes it once the modal ShowDialog returns.
            using (var dlgFaktobot = new LoggerDialog("Faktobot", worker.DoWork, param))
            {
                dlgFaktobot.ShowDialog();
            }
            return null;
        }
    }
}

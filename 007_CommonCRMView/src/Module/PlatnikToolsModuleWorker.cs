/*
 * Exposes a module named "Płatnik narzędzia" that, when started, opens PlatnikToolsDialog modally
 * with the module's Context and returns null instead of a form once the dialog closes.
 */
using Common.CRM.View.Dialogs;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Business.Modules;
using System.Windows.Forms;


namespace Common.CRM.View.Module
{
    public class PlatnikToolsModuleWorker : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu
        {
            get { return "Płatnik narzędzia"; }
        }

        public Form StartModule()
        {
            PlatnikToolsDialog dlg = new PlatnikToolsDialog
            {
                Context = Context
            };
            dlg.ShowDialog();
            return null;
        }
    }
}

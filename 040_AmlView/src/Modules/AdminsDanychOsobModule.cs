/*
 * Opens AdminsDialog modally, passing the module's Context, and exposes a fixed module name;
 * StartModule returns null once the dialog closes.
 */
using Aml.View.Dialogs;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Lang;
using System.Windows.Forms;

namespace Aml.View.Modules
{
    public class AdminsDanychOsobModule : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu => "Administrator danych osobowych";

        public System.Windows.Forms.Form StartModule()
        {            
            new AdminsDialog() { Context = Context }.ShowDialog();
            // ShowDialog blocks until the dialog closes, so null is returned only afterwards.
            return null;
        }
    }
}

/*
 * Shows a PrzelicznikWalutDialog modally with the module's Context and returns no form; the module
 * title is taken from MainLang.PrzelicznikWalut.
 */
using System.Windows.Forms;
using Aml.View.Dialogs;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Lang;

namespace Aml.View.Modules
{
    public class PrzelicznikWalutWorker : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu
        {
            get
            {
                return MainLang.PrzelicznikWalut;
            }
        }

        public Form StartModule()
        {
            PrzelicznikWalutDialog dlg = new PrzelicznikWalutDialog();
            dlg.Context = Context;
            dlg.ShowDialog();

            // Reached only after the modal dialog closes, so the caller has no form to host.
            return null;
        }
    }
}

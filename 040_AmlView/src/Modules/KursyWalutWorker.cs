/*
 * Opens KursyWalutYesNoDialog modally with the module's Context; the module name comes from the
 * shared language resources, and StartModule returns null afterwards.
 */
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using System.Windows.Forms;

namespace Aml.View.Modules
{
    public class KursyWalutWorker : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu => Meltalix.Lang.MainLang.KursyWalut;

        public System.Windows.Forms.Form StartModule()
        {
            new Aml.View.Dialogs.KursyWalutYesNoDialog() { Context = Context }.ShowDialog();
            return null;
        }
    }
}

/*
 * Opens CertsDialog modally for the GIIF repository type, sharing the module's Context;
 * StartModule returns null instead of a form once it closes.
 */
using Aml.View.Dialogs;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.Interfaces;

namespace Aml.View.Modules
{
    public class CertsGiifModule : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu => "Uzyskane certyfikaty";

        public System.Windows.Forms.Form StartModule()
        {            
            new CertsDialog(RepositoryType.GIIF) { Context = Context }.ShowDialog();
            return null;
        }
    }
}

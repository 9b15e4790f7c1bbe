/*
 * Opens CertsDialog modally for the RODO repository type with the module's Context; it differs
 * from the GIIF certificates module only in that argument.
 */
using Aml.View.Dialogs;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.Interfaces;

namespace Aml.View.Modules
{
    public class CertsRodoModule : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu => "Uzyskane certyfikaty";

        public System.Windows.Forms.Form StartModule()
        {            
            new CertsDialog(RepositoryType.RODO) { Context = Context }.ShowDialog();
            return null;
        }
    }
}

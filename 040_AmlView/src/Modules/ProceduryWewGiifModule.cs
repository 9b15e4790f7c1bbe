/*
 * Opens FilesViewerDialog modally for the GIIF repository type with the module's Context;
 * StartModule returns null once the dialog closes.
 */
using Aml.View.Dialogs;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.Interfaces;

namespace Aml.View.Modules
{
    public class ProceduryWewGiifModule : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu => "Procedury wewnętrzne";

        public System.Windows.Forms.Form StartModule()
        {
            new FilesViewerDialog(RepositoryType.GIIF) { Context = Context }.ShowDialog();
            return null;
        }
    }
}

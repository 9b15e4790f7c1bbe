/*
 * Starts a modal FilesViewerDialog over the RODO repository, sharing the module's Context, and
 * hands back no form.
 */
using System.Windows.Forms;
using Aml.View.Dialogs;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.Interfaces;

namespace Aml.View.Modules
{
    public class ProceduryWewRodoModule : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu
        {
            get
            {
                return "Procedury wewnętrzne";
            }
        }

        public Form StartModule()
        {
            FilesViewerDialog dlg = new FilesViewerDialog(RepositoryType.RODO);
            dlg.Context = Context;
            dlg.ShowDialog();

            // Reached only after the modal dialog closes, so the caller gets no form to host.
            return null;
        }
    }
}

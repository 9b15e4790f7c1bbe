/*
 * Opens szkolenie.pdf from the AmlDocs folder under ContextApp.START_APP_PATH through
 * FileHelper.StartProcess, then returns null so no form is hosted.
 */
using System.Windows.Forms;
using Common.Functions;
using Meltalix.Business;
using Meltalix.Business.Interfaces;

namespace Aml.View.Modules
{
    public class SzkoleniaDlaPracModule : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu
        {
            get
            {
                return "Szkolenie dla pracowników";
            }
        }

        public Form StartModule()
        {
            FileHelper.StartProcess(System.IO.Path.Combine(ContextApp.START_APP_PATH, "AmlDocs", "szkolenie.pdf"));
            return null;
        }
    }
}

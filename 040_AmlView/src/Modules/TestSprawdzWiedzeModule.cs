/*
 * Runs a two-step knowledge test for the GIIF repository. First a TestWizard is shown modally, and
 * only if it ends with OK are its Pages handed to a TestResultForm for the same repository type.
 * Both dialogs share the module's Context, and every path that does not throw returns null.
 */
using System;
using System.Windows.Forms;
using Aml.View.Dialogs;
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Lang;

namespace Aml.View.Modules
{
    public class TestSprawdzWiedzeModule : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu
        {
            get
            {
                return "Test sprawdzający wiedzę";
            }
        }

        public Form StartModule()
        {
            // Company data is checked first; when it is missing, the exception leaves StartModule
            // before any dialog opens.
            if (Context.Licencja.DaneFirmy == null)
            {
                throw new Exception("Przed przystąpieniem do testu uzupełnij dane firmy");
            }

            RepositoryType repositoryType = RepositoryType.GIIF;

            TestWizard wz = new TestWizard(repositoryType);
            wz.Context = Context;

            if (wz.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            TestResultForm dlg = new TestResultForm(repositoryType);
            dlg.Pages = wz.Pages;
            dlg.Context = Context;

            dlg.ShowDialog();

            return null;
        }
    }
}

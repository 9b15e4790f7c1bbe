/*
 * Exposes a module whose StartModule call opens a new, non-modal TextEditorForm on every call.
 */
using Common.Editors;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Lang;
using System.Windows.Forms;

namespace Common.CRM.View.Module
{
    public class TextEditorWorker : WorkerModuleCore, IModuleLoader
    {
        #region IModuleLoader

        public string NazwaModulu { get { return MainLang.EdytorTekstu; } }

        #endregion IModuleLoader

        #region Menu //Tworzenie obiektów i menu aktywowanych z poziomu menu

        public Form StartModule()
        {
            TextEditorForm f = new TextEditorForm();
            f.Show();
            // The form is already shown and is not handed back, so callers always get null and
            // cannot reach the window through this return value.
            return null;
        }
        #endregion Menu
    }
}

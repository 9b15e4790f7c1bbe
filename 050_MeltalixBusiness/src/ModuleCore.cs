/*
 * Base for modules: subclasses set nazwa_modulu, and NazwaModulu exposes it read-only.
 */
using System.Windows.Forms;
using Meltalix.DB.Model;

namespace Meltalix.Business
{
    public class ModuleCore
    {
        protected string nazwa_modulu = string.Empty;
        public string NazwaModulu { get { return nazwa_modulu; } }

    }
}

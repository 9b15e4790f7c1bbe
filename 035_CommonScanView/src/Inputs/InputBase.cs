using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.Data.Interfaces;

namespace Common.Scan.View.Inputs
{
    /// <summary>
    /// Podstawa pól wyboru na ekranach weryfikacji: program FK, z którego pole czyta dane, i kontekst aplikacji.
    /// </summary>
    public class InputBase : XtraUserControl
    {
        protected IProgramFKClass program;

        public ContextApp Context { get; set; }
    }
}

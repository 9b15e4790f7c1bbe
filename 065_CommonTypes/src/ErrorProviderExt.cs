using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Common.Types
{
    public static class ErrorProviderExt
    {
        /// <summary>
        /// Marks the control with the error text (also a control of its own, like DateTimeControl).
        /// </summary>
        public static void SetErrorEx(this DXErrorProvider provider, Control control, string text)
        {
            provider.SetError(control, text);
        }
    }
}

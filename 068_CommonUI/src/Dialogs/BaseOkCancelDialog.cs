using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Common.UI.Dialogs
{
    /// <summary>Okno z przyciskiem zatwierdzenia i przyciskiem "Anuluj", który zamyka okno z DialogResult.Cancel.</summary>
    public class BaseOkCancelDialog : BaseOkDialog
    {
        protected SimpleButton cancelButton;

        public BaseOkCancelDialog() : this("OK")
        {
        }

        public BaseOkCancelDialog(string okText) : base(okText)
        {
            cancelButton = new SimpleButton();
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Anuluj";
            cancelButton.Size = new Size(90, 26);
            cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            buttonsPanel.Controls.Add(cancelButton);
            CancelButton = cancelButton;
            UlozPrzyciski();
        }
    }
}

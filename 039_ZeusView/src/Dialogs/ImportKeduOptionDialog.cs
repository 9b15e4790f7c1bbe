/*
 * Asks before a KEDU import whether payer data should be updated. The choice is copied to
 * AktualizacjaPlatnika only on OK, so after Cancel the property stays false.
 */
using Common.UI.Dialogs;
using System.Windows.Forms;

namespace Zeus.View.Dialogs
{
    /// <summary>
    /// Opcje importu plików KEDU: czy aktualizować dane płatników w programie Płatnik.
    /// </summary>
    public class ImportKeduOptionDialog : BaseOkCancelDialog
    {
        private readonly CheckBox aktualizacjaCheck;

        public bool AktualizacjaPlatnika { get; private set; }

        public ImportKeduOptionDialog()
        {
            Text = "Import KEDU";
            ClientSize = new System.Drawing.Size(320, 110);
            aktualizacjaCheck = new CheckBox { Name = "aktualizacjaCheck", Text = "Aktualizuj dane płatnika", AutoSize = true, Location = new System.Drawing.Point(12, 12) };
            mainPanel.Controls.Add(aktualizacjaCheck);
        }

        protected override void OnOkClick()
        {
            // This value is read after the dialog closes and reflects the check box only when OK
            // was pressed.
            AktualizacjaPlatnika = aktualizacjaCheck.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}

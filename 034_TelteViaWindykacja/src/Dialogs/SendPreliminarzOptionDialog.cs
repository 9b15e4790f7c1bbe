/*
 * Asks only whether invoice PDFs should be attached when the preliminarz is sent; the choice is
 * read afterwards through Wydruk.
 */
using System.Drawing;
using System.Windows.Forms;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>Opcje wysyłki preliminarza na platformę online: czy dołączyć wydruki faktur z programu FK.</summary>
    public class SendPreliminarzOptionDialog : BaseOkCancelDialog
    {
        private readonly CheckEdit wydrukEdit;

        /// <summary>
        /// Reads the checkbox at the moment of the call, so it reflects the state the dialog was
        /// closed in.
        /// </summary>
        public bool Wydruk => wydrukEdit.Checked;

        public SendPreliminarzOptionDialog() : base("Wyślij")
        {
            Text = "Wysyłanie danych preliminarza";
            wydrukEdit = new CheckEdit { Name = "wydrukEdit", Text = "Dołącz wydruki faktur (PDF) z programu księgowego", AutoSize = true, Location = new Point(Uklad.Lewa, 20) };
            mainPanel.Controls.Add(wydrukEdit);
            ClientSize = new Size(420, 120);
        }

        /// <summary>
        /// There is nothing to validate, so OK always closes with DialogResult.OK.
        /// </summary>
        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}

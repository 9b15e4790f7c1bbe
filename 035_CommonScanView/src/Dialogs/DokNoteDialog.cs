/*
 * Edits a single note text; Notatka both fills and reads the memo box, so it can be set before
 * showing the dialog and read after OK.
 */
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Notatka do dokumentu.
    /// </summary>
    public class DokNoteDialog : BaseOkCancelDialog
    {
        private readonly MemoEdit notatkaEdit;

        public DokNoteDialog()
        {
            Text = "Notatka";
            Width = 420;
            Height = 260;
            notatkaEdit = new MemoEdit { Name = "notatkaEdit", Dock = DockStyle.Fill };
            mainPanel.Controls.Add(notatkaEdit);
        }

        public string Notatka
        {
            get => notatkaEdit.Text;
            // A null note is stored as an empty string, so reading it back after assigning null
            // gives "".
            set => notatkaEdit.Text = value ?? string.Empty;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Asks only whether the client update should also fetch GUS data; the caller presets or reads the
 * answer through PobierzZGUS.
 */
using System.Windows.Forms;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Opcje aktualizacji danych klientów z programu FK.
    /// </summary>
    public class UpdateKntParamsDialog : BaseOkCancelDialog
    {
        private readonly CheckEdit gusCheck;

        public UpdateKntParamsDialog() : base("Aktualizuj")
        {
            Text = "Aktualizacja klientów";
            Size = new System.Drawing.Size(420, 160);
            gusCheck = mainPanel.Wiersz("Dane z GUS", new CheckEdit { Name = "gusCheck", Text = "Pobierz dane z GUS" });
        }

        /// <summary>
        /// The setter lets the caller preset the check box before the dialog is shown, and the
        /// getter reads the final choice.
        /// </summary>
        public bool PobierzZGUS
        {
            get => gusCheck.Checked;
            set => gusCheck.Checked = value;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            DialogResult = DialogResult.OK;
        }
    }
}

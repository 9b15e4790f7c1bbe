/*
 * Lets the user pick or type a new company name for a client in the FK program, starting from the
 * current name. Only a non-empty trimmed name passes validation.
 */
using System.Linq;
using System.Windows.Forms;
using Common.UI.Dialogs;
using Meltalix.Data.Interfaces;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Zmiana nazwy firmy klienta w programie FK: lista firm programu, na starcie obecna nazwa.
    /// </summary>
    public class UpdateNazwaFkDialog : BaseOkCancelDialog
    {
        private readonly ComboBox nazwaEdit;

        public UpdateNazwaFkDialog(IProgramFKClass program, string nazwa) : base("Zmień")
        {
            Text = "Nazwa firmy w programie FK";
            Size = new System.Drawing.Size(480, 160);
            // The DropDown style allows free text as well as picking from the list.
            nazwaEdit = mainPanel.Wiersz("Firma", new ComboBox { Name = "nazwaEdit", DropDownStyle = ComboBoxStyle.DropDown });
            // FirmyAll is used when it is not null, else Firmy, else an empty list, so a program
            // without either list still opens the dialog with just the name field.
            nazwaEdit.Items.AddRange((program.FirmyAll ?? program.Firmy ?? new System.Collections.Generic.List<string>()).Cast<object>().ToArray());
            nazwaEdit.Text = nazwa;
        }

        public string NowaNazwa => nazwaEdit.Text?.Trim() ?? string.Empty;

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrEmpty(NowaNazwa))
                m_ErrorProvider.SetError(nazwaEdit, "Podaj nazwę firmy");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Lets the user pick a sales document definition from the FK program. The constructor loads the
 * definitions straight into a drop-down that shows each Kod. IsFormValid requires a choice, and
 * DefDok returns the chosen Kod or an empty string.
 */
using System.Linq;
using System.Windows.Forms;
using Common.UI.Dialogs;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Wybór definicji dokumentu sprzedaży programu FK (faktury dla klienta).
    /// </summary>
    public class DefDokSprzDialog : BaseOkCancelDialog
    {
        private readonly ComboBox defDokEdit;

        public DefDokSprzDialog(IProgramFKClass program) : base("Wybierz")
        {
            Text = "Definicja dokumentu sprzedaży";
            Size = new System.Drawing.Size(480, 180);
            defDokEdit = mainPanel.Wiersz("Definicja dokumentu", new ComboBox { Name = "defDokEdit", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(DaneIdKodClass.Kod) });
            // Definitions are fetched once, in the constructor. A null result gives an empty list,
            // and with nothing to pick IsFormValid cannot pass.
            defDokEdit.DataSource = program.GetDefDokumentowSprz() ?? new System.Collections.Generic.List<DaneIdKodClass>();
        }

        /// <summary>Symbol wybranej definicji.</summary>
        public string DefDok => (defDokEdit.SelectedItem as DaneIdKodClass)?.Kod ?? string.Empty;

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (defDokEdit.SelectedItem == null)
                m_ErrorProvider.SetError(defDokEdit, "Wybierz definicję dokumentu");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            DialogResult = DialogResult.OK;
        }
    }
}

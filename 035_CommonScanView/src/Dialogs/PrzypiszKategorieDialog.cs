/*
 * Lets the user pick one category from the list given to the constructor, using a lookup that
 * shows each entry's Kod, and exposes the chosen row as Kategoria. IsFormValid blocks OK until a
 * row is picked, and OK itself only closes the dialog with an OK result.
 */
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Items;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Wybór kategorii z listy kategorii programu FK (do przypisania zaznaczonym dokumentom).
    /// </summary>
    public class PrzypiszKategorieDialog : BaseOkCancelDialog
    {
        private readonly LookUpEdit kategoriaEdit;

        public PrzypiszKategorieDialog(List<KategoriaKodOpisClass> kategorie)
        {
            Text = "Przypisz kategorię";
            Width = 420;
            Height = 140;
            kategoriaEdit = new LookUpEdit { Name = "kategoriaEdit", Dock = DockStyle.Top };
            // The list is bound as given; ID is the edit value, while Kategoria reads the whole
            // selected row instead.
            kategoriaEdit.Properties.DataSource = kategorie;
            kategoriaEdit.Properties.DisplayMember = "Kod";
            kategoriaEdit.Properties.ValueMember = "ID";
            mainPanel.Controls.Add(kategoriaEdit);
        }

        /// <summary>
        /// Null while nothing is selected or when the selected row is not a KategoriaKodOpisClass;
        /// IsFormValid relies on this.
        /// </summary>
        public KategoriaKodOpisClass Kategoria => kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (Kategoria == null)
                m_ErrorProvider.SetError(kategoriaEdit, "Wybierz kategorię");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}

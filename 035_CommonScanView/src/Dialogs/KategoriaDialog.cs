/*
 * Creates a new category through the optima object from a code and a description typed into two
 * text fields. IsFormValid requires a non-blank code that GetKategoria does not already find in
 * its trimmed form. OnOkClick then adds the category in a new ADO session, saves it, exposes it as
 * Kategoria and calls GetKategorie with true so the category list is read again.
 */
using CDNHeal;
using Common.Optima;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using MelnoRio;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Nowa kategoria w Optimie (kod i opis); po OK Kategoria to kategoria zapisana w programie.
    /// </summary>
    public class KategoriaDialog : BaseOkCancelDialog
    {
        private readonly OptimaClass optima;
        private readonly TextEdit kodEdit;
        private readonly TextEdit opisEdit;

        public KategoriaDialog(OptimaClass optima)
        {
            this.optima = optima;
            Text = "Nowa kategoria";
            Width = 420;
            Height = 170;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            kodEdit = new TextEdit { Name = "kodEdit", Dock = DockStyle.Fill };
            opisEdit = new TextEdit { Name = "opisEdit", Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = "Kod:", AutoSize = true }, 0, 0);
            layout.Controls.Add(kodEdit, 1, 0);
            layout.Controls.Add(new Label { Text = "Opis:", AutoSize = true }, 0, 1);
            layout.Controls.Add(opisEdit, 1, 1);
            mainPanel.Controls.Add(layout);
        }

        public IKategoria Kategoria { get; private set; }

        /// <summary>
        /// Null arguments become empty strings in the fields.
        /// </summary>
        public void SetDefaultKodOpis(string kod, string opis)
        {
            kodEdit.Text = kod ?? string.Empty;
            opisEdit.Text = opis ?? string.Empty;
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            // The existence lookup runs only for a non-blank code and uses the trimmed text, which
            // is the same value OnOkClick saves; for example, " A1 " is rejected when A1 already
            // exists.
            if (string.IsNullOrWhiteSpace(kodEdit.Text))
                m_ErrorProvider.SetError(kodEdit, "Podaj kod kategorii");
            else if (optima.GetKategoria(kodEdit.Text.Trim()) != null)
                m_ErrorProvider.SetError(kodEdit, "Kategoria o tym kodzie już istnieje");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            AdoSession sesja = optima.CreateAdoSession();
            // The collection is created by name through the session; AddNew gives a new item in
            // it, whose fields are set before sesja.Save stores it.
            var kategorie = (MelnoRio.ICollection)sesja.CreateObject("CDN.Kategorie", null);
            var k = (IKategoria)kategorie.AddNew(null);
            k.Kod = kodEdit.Text.Trim();
            k.Opis = opisEdit.Text.Trim();
            sesja.Save();
            // Kategoria is set only after the save succeeds, so a caller reads it only after OK.
            Kategoria = k;
            optima.GetKategorie(true);
            DialogResult = DialogResult.OK;
        }
    }
}

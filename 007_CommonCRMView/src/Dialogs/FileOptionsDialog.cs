/*
 * Collects a set of file paths to add, plus two yes/no choices for the caller. Paths reach the
 * list box in two ways: through the file picker opened by the button, or through AddFiles called
 * from outside. After the dialog returns OK, the caller reads Files, IsSale and DeleteFiles. The
 * wiele flag given to the constructor decides whether the picker allows several files at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Wybór plików do dodania (EOD): lista plików, dokumenty sprzedaży, usunięcie plików po
    /// skopiowaniu.
    /// </summary>
    public class FileOptionsDialog : BaseOkCancelDialog
    {
        private readonly bool wiele;
        private readonly ListBox plikiList;
        private readonly CheckEdit sprzedazCheck;
        private readonly CheckEdit usunCheck;

        /// <param name="wiele">Można wybrać wiele plików naraz.</param>
        /// <param name="sprzedaz">Na starcie zaznaczone "dokumenty sprzedaży".</param>
        public FileOptionsDialog(bool wiele, bool sprzedaz) : base("Dodaj")
        {
            this.wiele = wiele;
            Text = "Dodaj pliki";
            Size = new System.Drawing.Size(560, 360);
            plikiList = mainPanel.Wiersz("Pliki", new ListBox { Name = "plikiList", Height = 150 });
            var wybierz = mainPanel.Wiersz("", new SimpleButton { Name = "wybierzButton", Text = "Wybierz pliki..." });
            sprzedazCheck = mainPanel.Wiersz("Sprzedaż", new CheckEdit { Name = "sprzedazCheck", Text = "Dokumenty sprzedaży", Checked = sprzedaz });
            usunCheck = mainPanel.Wiersz("Po skopiowaniu", new CheckEdit { Name = "usunCheck", Text = "Usuń pliki źródłowe" });
            wybierz.Click += (s, e) => Wybierz();
        }

        /// <summary>
        /// Builds a new list from the list box items on every read, so changing the returned list
        /// does not touch the dialog.
        /// </summary>
        public List<string> Files => plikiList.Items.Cast<string>().ToList();

        public bool IsSale => sprzedazCheck.Checked;

        public bool DeleteFiles => usunCheck.Checked;

        public void AddFiles(IEnumerable<string> files)
        {
            // The Where filter is evaluated lazily while items are being added, so a path repeated
            // within the same batch is also skipped. Adding a, b, a to an empty list leaves a, b.
            foreach (var f in files.Where(f => !plikiList.Items.Contains(f)))
                plikiList.Items.Add(f);
        }

        private void Wybierz()
        {
            // The first filter entry also accepts .jpeg and .tiff, which its label does not show.
            using (var d = new OpenFileDialog { Multiselect = wiele, Filter = "Dokumenty (*.pdf;*.jpg;*.png;*.tif)|*.pdf;*.jpg;*.jpeg;*.png;*.tif;*.tiff|Wszystkie pliki (*.*)|*.*" })
            {
                if (d.ShowDialog(this) == DialogResult.OK)
                    AddFiles(d.FileNames);
            }
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            DialogResult = DialogResult.OK;
        }
    }
}

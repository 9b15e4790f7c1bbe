/*
 * Collects a new contractor's acronym, NIP, name and address in seven labelled text fields and
 * creates the contractor in the FK program. Subclasses only pass a program and a country code
 * through this constructor, and SetDefault can fill the fields from data read from a scan.
 * IsFormValid requires an acronym and a name. On OK, NowyKontrahent builds the item from the
 * trimmed fields and the program's creator creates it. On success, the FK id is stored when it
 * parses as a number, and the item is exposed as Kontrahent.
 */
using BIRService;
using Common.FK.Core;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Nowy kontrahent w programie FK: akronim, NIP, nazwa i adres; OK zakłada go kreatorem podmiotu programu.
    /// </summary>
    public class KontrahentBaseDialog : BaseOkCancelDialog
    {
        protected readonly IProgramFKClass program;
        protected readonly BIRSearchService gus;
        /// <summary>
        /// Copied into IsoCode of every contractor this dialog builds; a null argument is stored as
        /// an empty string.
        /// </summary>
        protected readonly string kraj_iso;
        protected readonly TextEdit akronimEdit;
        protected readonly TextEdit nipEdit;
        protected readonly TextEdit nazwaEdit;
        protected readonly TextEdit ulicaEdit;
        protected readonly TextEdit nrDomuEdit;
        protected readonly TextEdit kodPocztowyEdit;
        protected readonly TextEdit miejscowoscEdit;

        public KontrahentBaseDialog(string kod, string kraj_iso, IProgramFKClass program, BIRSearchService gus)
        {
            this.program = program;
            this.gus = gus;
            this.kraj_iso = kraj_iso ?? string.Empty;
            Text = "Nowy kontrahent";
            Width = 460;
            Height = 330;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 7 };
            akronimEdit = Pole(layout, 0, "Akronim:", "akronimEdit");
            nipEdit = Pole(layout, 1, "NIP:", "nipEdit");
            nazwaEdit = Pole(layout, 2, "Nazwa:", "nazwaEdit");
            ulicaEdit = Pole(layout, 3, "Ulica:", "ulicaEdit");
            nrDomuEdit = Pole(layout, 4, "Nr domu:", "nrDomuEdit");
            kodPocztowyEdit = Pole(layout, 5, "Kod pocztowy:", "kodPocztowyEdit");
            miejscowoscEdit = Pole(layout, 6, "Miejscowość:", "miejscowoscEdit");
            mainPanel.Controls.Add(layout);
            // The acronym is set after the fields exist, and SetDefault keeps it whenever it is
            // not empty.
            akronimEdit.Text = kod ?? string.Empty;
        }

        /// <summary>
        /// Places a label in column 0 and a filling text edit in column 1 of row wiersz, then
        /// returns the edit so the constructor can keep it in a field.
        /// </summary>
        private static TextEdit Pole(TableLayoutPanel layout, int wiersz, string etykieta, string nazwa)
        {
            var edit = new TextEdit { Name = nazwa, Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = etykieta, AutoSize = true }, 0, wiersz);
            layout.Controls.Add(edit, 1, wiersz);
            return edit;
        }

        /// <summary>
        /// Kontrahent założony w programie FK (po OK).
        /// </summary>
        public IKontrahentItem Kontrahent { get; private set; }

        /// <summary>
        /// Wypełnia pola danymi kontrahenta odczytanego ze skanu.
        /// </summary>
        public void SetDefault(DalreFen.DaneFaktury.Kontrahent knt)
        {
            // Without scanned data the fields stay as the constructor left them.
            if (knt == null)
                return;
            // A code passed to the constructor takes priority; the scanned Kod fills the acronym
            // only when the field is empty, while the other fields are always overwritten.
            if (string.IsNullOrEmpty(akronimEdit.Text))
                akronimEdit.Text = knt.Kod;
            nipEdit.Text = knt.NIP;
            nazwaEdit.Text = knt.Nazwa;
            ulicaEdit.Text = knt.Ulica;
            nrDomuEdit.Text = knt.NrDomu;
            kodPocztowyEdit.Text = knt.KodPocztowy;
            miejscowoscEdit.Text = knt.Miejscowosc;
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            // Both checks always run, so a missing acronym and a missing name are flagged
            // together.
            if (string.IsNullOrWhiteSpace(akronimEdit.Text))
                m_ErrorProvider.SetError(akronimEdit, "Podaj akronim kontrahenta");
            if (string.IsNullOrWhiteSpace(nazwaEdit.Text))
                m_ErrorProvider.SetError(nazwaEdit, "Podaj nazwę kontrahenta");
            return !m_ErrorProvider.HasErrors;
        }

        /// <summary>
        /// Dane nowego kontrahenta z pól okna.
        /// </summary>
        protected virtual KontrahentItem NowyKontrahent()
        {
            // Virtual, so a derived dialog can build the item differently; every text is trimmed,
            // so "  ABC " is saved as "ABC".
            return new KontrahentItem
            {
                Akronim = akronimEdit.Text.Trim(),
                NIP = nipEdit.Text.Trim(),
                Nazwa = nazwaEdit.Text.Trim(),
                Ulica = ulicaEdit.Text.Trim(),
                NrDomu = nrDomuEdit.Text.Trim(),
                KodPocztowy = kodPocztowyEdit.Text.Trim(),
                Miejscowosc = miejscowoscEdit.Text.Trim(),
                IsoCode = kraj_iso
            };
        }

        protected override void OnOkClick()
        {
            var knt = NowyKontrahent();
            var creator = program.GetPodmiotCreator();
            // On failure the creator's Error text is shown, the dialog stays open and Kontrahent
            // remains unset.
            if (!creator.Create(knt))
            {
                Common.UI.CommonDialogs.MessageBoxError(creator.Error);
                return;
            }
            int id;
            // IdFk is text; when it is not an integer, for example empty, ID is left as it was and
            // the contractor is still returned.
            if (int.TryParse(creator.IdFk, out id))
                knt.ID = id;
            Kontrahent = knt;
            DialogResult = DialogResult.OK;
        }
    }
}

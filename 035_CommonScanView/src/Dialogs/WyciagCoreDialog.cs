/*
 * Shows a bank statement for checking, with header fields for its number and opening and closing
 * balances and a grid of its transactions ordered by SortOrder. When the statement names a PDF
 * that exists on disk, a ScanViewer shows it in the left pane of a split with the data on the
 * right, and the PDF is closed when the form closes. IsFormValid requires a number and two amounts
 * the converter can parse. OK writes these values to both the import and the list item and wraps
 * the item in CommitItem for the caller.
 */
using Common.Core.Items;
using Common.Core.View.Controls;
using Common.Scan.Classes;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Weryfikacja wyciągu: numer, salda i operacje (do poprawienia w siatce); wyciąg ze skanu pokazuje obok swój PDF.
    /// OK oddaje poprawiony wyciąg do zapisu w panelu (CommitItem).
    /// </summary>
    public class WyciagCoreDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Statement being checked; item and item.Import must not be null because the constructor
        /// reads them at once.
        /// </summary>
        protected readonly ScanBankImportsDataClass item;
        protected readonly IProgramFKClass program;
        private readonly ScanViewerSettings scanViewerSettings;
        protected readonly TextEdit nrWyciaguEdit;
        protected readonly TextEdit saldoPoczatkoweEdit;
        protected readonly TextEdit saldoKoncoweEdit;
        protected readonly GridControl operacjeGrid;
        protected readonly GridView operacjeView;
        private readonly ScanViewer scanViewer;

        public WyciagCoreDialog(ScanBankImportsDataClass item, IProgramFKClass program, ScanViewerSettings scanViewerSettings)
        {
            this.item = item;
            this.program = program;
            this.scanViewerSettings = scanViewerSettings;
            Text = "Wyciąg " + item.Import.NrWyciagu;
            Width = 1200;
            Height = 760;

            var naglowek = new TableLayoutPanel { Dock = DockStyle.Top, Height = 96, ColumnCount = 2, RowCount = 3 };
            nrWyciaguEdit = new TextEdit { Name = "nrWyciaguEdit", Dock = DockStyle.Fill, Text = item.Import.NrWyciagu };
            // Balances are shown with two decimals and the current culture's separator; for
            // example, 1234.5 appears as 1234.50 or 1234,50.
            saldoPoczatkoweEdit = new TextEdit { Name = "saldoPoczatkoweEdit", Dock = DockStyle.Fill, Text = item.Import.SaldoPoczatkowe.ToString("0.00") };
            saldoKoncoweEdit = new TextEdit { Name = "saldoKoncoweEdit", Dock = DockStyle.Fill, Text = item.Import.SaldoKoncowe.ToString("0.00") };
            naglowek.Controls.Add(new Label { Text = "Numer wyciągu:", AutoSize = true }, 0, 0);
            naglowek.Controls.Add(nrWyciaguEdit, 1, 0);
            naglowek.Controls.Add(new Label { Text = "Saldo początkowe:", AutoSize = true }, 0, 1);
            naglowek.Controls.Add(saldoPoczatkoweEdit, 1, 1);
            naglowek.Controls.Add(new Label { Text = "Saldo końcowe:", AutoSize = true }, 0, 2);
            naglowek.Controls.Add(saldoKoncoweEdit, 1, 2);

            operacjeGrid = new GridControl { Name = "operacjeGrid", Dock = DockStyle.Fill };
            operacjeView = new GridView(operacjeGrid) { Name = "operacjeView" };
            operacjeGrid.MainView = operacjeView;
            // A null transaction list shows an empty grid; the grid gets a new sorted list, so the
            // order of the import's own list is unchanged.
            operacjeGrid.DataSource = (item.Import.Transakcje ?? new List<BankTransaction>()).OrderBy(t => t.SortOrder).ToList();

            var dane = new Panel { Dock = DockStyle.Fill };
            dane.Controls.Add(operacjeGrid);
            // In WinForms docking the control added last is docked first, so the header takes the
            // top and the grid fills the space below it.
            dane.Controls.Add(naglowek);

            string pdf = item.Import.DaneWyciag?.PdfName;
            // With no file name, or a file missing from disk, the data panel is shown alone and
            // scanViewer stays null.
            if (!string.IsNullOrEmpty(pdf) && File.Exists(pdf))
            {
                scanViewer = new ScanViewer { Name = "scanViewer", Dock = DockStyle.Fill, EditControl = dane, ScanViewerSettings = scanViewerSettings };
                // The left pane, which holds the PDF, starts 560 pixels wide.
                var split = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill, SplitterDistance = 560 };
                split.Panel1.Controls.Add(scanViewer);
                split.Panel2.Controls.Add(dane);
                mainPanel.Controls.Add(split);
                scanViewer.LoadPdf(pdf);
            }
            else
            {
                mainPanel.Controls.Add(dane);
            }
        }

        public CommitWyciagItem CommitItem { get; private set; }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            decimal d;
            if (string.IsNullOrWhiteSpace(nrWyciaguEdit.Text))
                m_ErrorProvider.SetError(nrWyciaguEdit, "Podaj numer wyciągu");
            // Both balances are checked with the same converter that OnOkClick uses, so text
            // accepted here parses the same way there.
            if (!Functions.Converters.DecimalTryParse(saldoPoczatkoweEdit.Text, out d))
                m_ErrorProvider.SetError(saldoPoczatkoweEdit, "Nieprawidłowa kwota");
            if (!Functions.Converters.DecimalTryParse(saldoKoncoweEdit.Text, out d))
                m_ErrorProvider.SetError(saldoKoncoweEdit, "Nieprawidłowa kwota");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            decimal pocz, konc;
            Functions.Converters.DecimalTryParse(saldoPoczatkoweEdit.Text, out pocz);
            Functions.Converters.DecimalTryParse(saldoKoncoweEdit.Text, out konc);
            // The number is trimmed here, while IsFormValid only checked that it is not blank.
            item.Import.NrWyciagu = nrWyciaguEdit.Text.Trim();
            item.Import.SaldoPoczatkowe = pocz;
            item.Import.SaldoKoncowe = konc;
            // The list item's number and balances are set to the same values as the import, so
            // both hold the corrected data.
            item.NumerDokumentu = item.Import.NrWyciagu;
            item.SaldoPoczatkowe = pocz;
            item.SaldoKoncowe = konc;
            // CommitItem stays null when the dialog closes without OK; the caller reads it only
            // after an OK result.
            CommitItem = new CommitWyciagItem
            {
                Data = item,
                WyciagNew = item.Import,
                Edit = true,
                NumerWyciagu = item.Import.NrWyciagu,
                ScanViewerSettings = scanViewerSettings
            };
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // scanViewer exists only when a PDF was shown, hence the null-conditional call; the
            // PDF is closed before the base close handling runs.
            scanViewer?.ClosePdf();
            base.OnFormClosed(e);
        }
    }
}

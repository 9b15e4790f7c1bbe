/*
 * Collects the data for a notice about a late declaration, plus the path of the PDF it will go
 * into, and on OK packs the data into a CzynnyZalParam. The three subclasses only pass the
 * declaration name. LoadForm reads Klient to prefill the town and the default file path, so Klient
 * should be set before the form loads. Param stays null until OnOkClick runs, and the file path is
 * not stored in Param, so callers read it from FileName.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common.CRM.View.Dialogs;
using Common.CRM.View.Reports;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.ReportParamDialogs
{
    /// <summary>
    /// Dane zawiadomienia o czynnym żalu i plik PDF, do którego trafi (wspólne dla deklaracji).
    /// </summary>
    public abstract class CzynnyZalDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// The declaration name is shown in the window title and copied into Param.Deklaracja.
        /// </summary>
        private readonly string deklaracja;
        private readonly TextEdit urzadEdit;
        private readonly DateEdit okresEdit;
        private readonly MemoEdit przyczynaEdit;
        private readonly DateEdit dataZlozeniaEdit;
        private readonly TextEdit miejscowoscEdit;
        private readonly TextEdit plikEdit;

        protected CzynnyZalDialog(string deklaracja) : base("Generuj")
        {
            this.deklaracja = deklaracja;
            Text = "Czynny żal - " + deklaracja;
            Size = new System.Drawing.Size(560, 400);
            urzadEdit = mainPanel.Wiersz("Urząd skarbowy", new TextEdit { Name = "urzadEdit" });
            okresEdit = mainPanel.Wiersz("Okres deklaracji", new DateEdit { Name = "okresEdit" });
            przyczynaEdit = mainPanel.Wiersz("Przyczyna opóźnienia", new MemoEdit { Name = "przyczynaEdit", Height = 60 });
            dataZlozeniaEdit = mainPanel.Wiersz("Data złożenia deklaracji", new DateEdit { Name = "dataZlozeniaEdit" });
            miejscowoscEdit = mainPanel.Wiersz("Miejscowość", new TextEdit { Name = "miejscowoscEdit" });
            plikEdit = mainPanel.Wiersz("Plik PDF", new TextEdit { Name = "plikEdit" });
            // The default period is the first day of the previous month. On 31 March,
            // AddMonths(-1) gives the last day of February, which becomes 1 February. In January
            // it rolls back to December of the previous year.
            var d = DateTime.Today.AddMonths(-1);
            okresEdit.EditValue = new DateTime(d.Year, d.Month, 1);
            dataZlozeniaEdit.EditValue = DateTime.Today;
        }

        public Kontrahenci Klient { get; set; }

        public CzynnyZalParam Param { get; private set; }

        /// <summary>
        /// Trimmed text of the path field. It is empty rather than null when the field is blank, so
        /// IsFormValid can test it with IsNullOrEmpty.
        /// </summary>
        public string FileName => plikEdit.Text?.Trim() ?? string.Empty;

        protected override void LoadForm()
        {
            base.LoadForm();
            miejscowoscEdit.Text = Klient?.Miejscowosc;
            // The client's document folder is used only if it is set and exists on disk. Otherwise
            // the system temp folder is used.
            var dir = !string.IsNullOrEmpty(Klient?.FolderDokumentow) && Directory.Exists(Klient.FolderDokumentow)
                ? Klient.FolderDokumentow : Path.GetTempPath();
            // The file name comes from the runtime type name with every "CzynnyZal" and "Dialog"
            // removed. CzynnyZalPit36Dialog gives "Pit36", so the file is CzynnyZal_Pit36_
            // followed by today as yyyyMMdd and ".pdf".
            plikEdit.Text = Path.Combine(dir, "CzynnyZal_" + GetType().Name.Replace("CzynnyZal", "").Replace("Dialog", "") + "_" + DateTime.Today.ToString("yyyyMMdd") + ".pdf");
        }

        protected override bool IsFormValid()
        {
            // Errors are cleared first so that a field fixed since the last check does not stay
            // marked. All three checks run, so every missing field is marked at once. The dates
            // are not checked.
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrWhiteSpace(urzadEdit.Text))
                m_ErrorProvider.SetError(urzadEdit, "Podaj urząd skarbowy");
            if (string.IsNullOrWhiteSpace(przyczynaEdit.Text))
                m_ErrorProvider.SetError(przyczynaEdit, "Podaj przyczynę opóźnienia");
            if (string.IsNullOrEmpty(FileName))
                m_ErrorProvider.SetError(plikEdit, "Podaj plik PDF");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // Urzad and Przyczyna are trimmed without a null check, unlike Miejscowosc, which can
            // be left empty.
            Param = new CzynnyZalParam
            {
                Klient = Klient,
                UrzadSkarbowy = urzadEdit.Text.Trim(),
                Deklaracja = deklaracja,
                Okres = okresEdit.DateTime,
                Przyczyna = przyczynaEdit.Text.Trim(),
                DataZlozenia = dataZlozeniaEdit.DateTime,
                Miejscowosc = miejscowoscEdit.Text?.Trim() ?? string.Empty
            };
            // Setting DialogResult on a modal form closes it with OK.
            DialogResult = DialogResult.OK;
        }
    }

    public class CzynnyZalJpkDialog : CzynnyZalDialog
    {
        public CzynnyZalJpkDialog() : base("JPK_V7")
        {
        }
    }

    public class CzynnyZalPit36Dialog : CzynnyZalDialog
    {
        public CzynnyZalPit36Dialog() : base("PIT-36")
        {
        }
    }

    public class CzynnyZalVatUeDialog : CzynnyZalDialog
    {
        public CzynnyZalVatUeDialog() : base("VAT-UE")
        {
        }
    }
}

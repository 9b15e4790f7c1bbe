/*
 * Collects the terms of a contract annex: start date, new monthly fee and target PDF path. The
 * constructor prefills them from the client record. IsFormValid requires a positive fee, a date
 * and a path. OnOkClick packs the client, the office and the values into AneksParams. The dialog
 * itself writes no file; it only exposes Params and FileName.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Common.CRM.View.Reports;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Aneks do umowy z klientem: nowa opłata miesięczna za obsługę biura od podanej daty i plik
    /// PDF, do którego trafi.
    /// </summary>
    public class AneksDialog : BaseOkCancelDialog
    {
        private readonly Kontrahenci knt;
        private readonly DateEdit dataOdEdit;
        private readonly TextEdit kwotaEdit;
        private readonly TextEdit plikEdit;

        public AneksDialog(Kontrahenci knt) : base("Generuj")
        {
            this.knt = knt;
            Text = "Aneks do umowy [" + knt.Nazwa + "]";
            Size = new System.Drawing.Size(460, 230);
            mainPanel.Wiersz("Umowa z dnia", new LabelControl { Name = "umowaLabel", Text = knt.DataPodpisaniaUmowy?.ToString("yyyy-MM-dd") ?? "-" });
            dataOdEdit = mainPanel.Wiersz("Obowiązuje od", new DateEdit { Name = "dataOdEdit" });
            // Prefilled with the current fee in pl-PL format, so the text parses back through
            // Kwota's pl-PL rules unchanged.
            kwotaEdit = mainPanel.Wiersz("Opłata miesięczna", new TextEdit { Name = "kwotaEdit", Text = knt.PlatnoscMs?.ToString(CultureInfo.GetCultureInfo("pl-PL")) ?? "" });
            plikEdit = mainPanel.Wiersz("Plik PDF", new TextEdit { Name = "plikEdit" });
            // The default start is the first day of the next month; AddMonths rolls December into
            // January of the following year.
            var d = DateTime.Today.AddMonths(1);
            dataOdEdit.EditValue = new DateTime(d.Year, d.Month, 1);
            // The file goes to the client's FolderDokumentow when that is set and exists,
            // otherwise to the temp folder, named after today as Aneks_yyyyMMdd.pdf.
            var dir = !string.IsNullOrEmpty(knt.FolderDokumentow) && Directory.Exists(knt.FolderDokumentow) ? knt.FolderDokumentow : Path.GetTempPath();
            plikEdit.Text = Path.Combine(dir, "Aneks_" + DateTime.Today.ToString("yyyyMMdd") + ".pdf");
        }

        public AneksParams Params { get; private set; }

        public string FileName => plikEdit.Text?.Trim() ?? string.Empty;

        private bool Kwota(out decimal v)
        {
            // A dot also works as the decimal separator: "1500.50" becomes "1500,50" and parses
            // under pl-PL as 1500.50. Zero, negative or unparsable input returns false.
            return decimal.TryParse((kwotaEdit.Text ?? "").Replace('.', ','), NumberStyles.Number, CultureInfo.GetCultureInfo("pl-PL"), out v) && v > 0;
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (!Kwota(out _))
                m_ErrorProvider.SetError(kwotaEdit, "Podaj kwotę opłaty");
            if (dataOdEdit.EditValue == null)
                m_ErrorProvider.SetError(dataOdEdit, "Podaj datę");
            if (string.IsNullOrEmpty(FileName))
                m_ErrorProvider.SetError(plikEdit, "Podaj plik PDF");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            Kwota(out var kwota);
            Params = new AneksParams
            {
                Klient = knt,
                Biuro = Context.BiuroRachunkowe,
                DataOd = dataOdEdit.DateTime.Date,
                Kwota = kwota
            };
            DialogResult = DialogResult.OK;
        }
    }
}

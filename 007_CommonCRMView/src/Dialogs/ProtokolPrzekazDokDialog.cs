/*
 * Gathers the data for one client's document handover report, plus the target file name, without
 * writing any file itself. The constructor presets the date, the previous month as period, the
 * client's name as the handing party and a default PDF path. LoadForm fills in the receiving party
 * from the logged-in user. On OK the fields are packed into Params, and the caller reads FileName
 * separately.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.CRM.View.Reports;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Dane protokołu przekazania dokumentów klienta (lista dokumentów, po jednym w wierszu) i
    /// plik PDF, do którego trafi.
    /// </summary>
    public class ProtokolPrzekazDokDialog : BaseOkCancelDialog
    {
        private readonly Kontrahenci knt;
        private readonly DateEdit dataEdit;
        private readonly TextEdit okresEdit;
        private readonly TextEdit przekazujacyEdit;
        private readonly TextEdit odbierajacyEdit;
        private readonly MemoEdit dokumentyEdit;
        private readonly TextEdit plikEdit;

        public ProtokolPrzekazDokDialog(Kontrahenci knt) : base("Generuj")
        {
            this.knt = knt;
            Text = "Protokół przekazania dokumentów [" + knt.Nazwa + "]";
            Size = new System.Drawing.Size(560, 460);
            dataEdit = mainPanel.Wiersz("Data", new DateEdit { Name = "dataEdit" });
            okresEdit = mainPanel.Wiersz("Okres", new TextEdit { Name = "okresEdit", Text = DateTime.Today.AddMonths(-1).ToString("yyyy-MM") });
            przekazujacyEdit = mainPanel.Wiersz("Przekazujący", new TextEdit { Name = "przekazujacyEdit", Text = knt.Nazwa });
            odbierajacyEdit = mainPanel.Wiersz("Odbierający", new TextEdit { Name = "odbierajacyEdit" });
            dokumentyEdit = mainPanel.Wiersz("Dokumenty", new MemoEdit { Name = "dokumentyEdit", Height = 120 });
            plikEdit = mainPanel.Wiersz("Plik PDF", new TextEdit { Name = "plikEdit" });
            dataEdit.EditValue = DateTime.Today;
            // The client's document folder is used only when it is set and exists on disk;
            // otherwise the system temp folder is used. The file name carries today's date as
            // yyyyMMdd.
            var dir = !string.IsNullOrEmpty(knt.FolderDokumentow) && Directory.Exists(knt.FolderDokumentow) ? knt.FolderDokumentow : Path.GetTempPath();
            plikEdit.Text = Path.Combine(dir, "Protokol_" + DateTime.Today.ToString("yyyyMMdd") + ".pdf");
        }

        public ProtokolPrzekazDokParams Params { get; private set; }

        public string FileName => plikEdit.Text?.Trim() ?? string.Empty;

        protected override void LoadForm()
        {
            base.LoadForm();
            // Filled only when empty, preferring the user's full name and falling back to the
            // login name.
            if (string.IsNullOrEmpty(odbierajacyEdit.Text))
                odbierajacyEdit.Text = Context?.LoginUser?.ImieNazwisko ?? Context?.LoginUser?.Name;
        }

        /// <summary>
        /// One entry per line: the text is split on CR and LF, each part is trimmed and blank lines
        /// are dropped, so a, an empty line, then "  b " gives a and b.
        /// </summary>
        private string[] Dokumenty => (dokumentyEdit.Text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(a => a.Trim()).Where(a => a.Length > 0).ToArray();

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            // Dokumenty is recomputed on each access, so validation and OnOkClick both split the
            // current text.
            if (Dokumenty.Length == 0)
                m_ErrorProvider.SetError(dokumentyEdit, "Wpisz przekazywane dokumenty");
            if (string.IsNullOrEmpty(FileName))
                m_ErrorProvider.SetError(plikEdit, "Podaj plik PDF");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // Okres is not validated and is passed on as typed, after trimming.
            Params = new ProtokolPrzekazDokParams
            {
                Klient = knt,
                Data = dataEdit.DateTime,
                Okres = okresEdit.Text?.Trim() ?? string.Empty,
                Przekazujacy = przekazujacyEdit.Text?.Trim() ?? string.Empty,
                Odbierajacy = odbierajacyEdit.Text?.Trim() ?? string.Empty,
                Dokumenty = Dokumenty.ToList()
            };
            DialogResult = DialogResult.OK;
        }
    }
}

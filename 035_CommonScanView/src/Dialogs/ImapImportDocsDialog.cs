/*
 * Imports attachments from mails in the mailbox set in the program's IMAP settings into a client's
 * document folder. The constructor builds a multi-select grid, and LoadForm fills it with the
 * mails that have attachments; if the IMAP settings are missing or incomplete, it shows a message
 * and leaves the grid empty. On OK the selected rows are turned into message ids and only
 * attachments with the listed PDF and image extensions are fetched. Each message's files are
 * copied for the client, and the paths are recorded per message in Files and all together in
 * Wczytane.
 */
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mailer;
using Meltalix.Business.Wrappers;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Dokumenty z poczty biura (skrzynka IMAP z ustawień programu): zaznaczone wiadomości z załącznikami trafiają
    /// do katalogu dokumentów klienta (sprzedaży, gdy wybrano sprzedaż, inaczej zakupów).
    /// </summary>
    public class ImapImportDocsDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Client whose document folder receives the copied files.
        /// </summary>
        private readonly Kontrahenci klient;
        /// <summary>
        /// Passed unchanged as the last argument of the copy call in OnOkClick.
        /// </summary>
        private readonly bool sprzedaz;
        private readonly GridControl mailGrid;
        private readonly GridView mailView;

        public ImapImportDocsDialog(Kontrahenci klient, bool sprzedaz)
        {
            this.klient = klient;
            this.sprzedaz = sprzedaz;
            Text = "Dokumenty z poczty";
            Width = 720;
            Height = 460;
            mailGrid = new GridControl { Name = "mailGrid", Dock = DockStyle.Fill };
            mailView = new GridView(mailGrid) { Name = "mailView" };
            mailGrid.MainView = mailView;
            // Multi-select lets several mails be imported in one go; IsFormValid and OnOkClick
            // both read GetSelectedRows.
            mailView.OptionsSelection.MultiSelect = true;
            mainPanel.Controls.Add(mailGrid);
        }

        /// <summary>
        /// Ścieżki wczytanych plików.
        /// </summary>
        public List<string> Wczytane { get; } = new List<string>();

        /// <summary>
        /// Wczytane pliki według wiadomości (Id wiadomości w skrzynce).
        /// </summary>
        public Dictionary<uint, List<string>> Files { get; } = new Dictionary<uint, List<string>>();

        /// <summary>
        /// Each read builds a new ImapService from the current global settings, so LoadForm and
        /// OnOkClick each work with their own instance.
        /// </summary>
        private ImapService Serwis => new ImapService(Context.ImapGlobalSettings);

        protected override void LoadForm()
        {
            base.LoadForm();
            if (Context.ImapGlobalSettings == null || !Context.ImapGlobalSettings.IsConfigSet)
            {
                CommonDialogs.MessageBoxInfo("Brak ustawień skrzynki pocztowej (IMAP) w konfiguracji programu.");
                return;
            }
            // Mails whose Attachment count is zero are dropped, so every listed row has at least
            // one attachment.
            mailGrid.DataSource = Serwis.GetMails().Where(m => m.Attachment > 0).ToList();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (mailView.GetSelectedRows().Length == 0)
                m_ErrorProvider.SetError(mailGrid, "Zaznacz wiadomości");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            // Row handles become their row objects, OfType skips any row that is not a
            // MailMessage, and the Id of each remaining mail is kept.
            var ids = mailView.GetSelectedRows().Select(h => mailView.GetRow(h)).OfType<MailMessage>().Select(m => m.Id).ToList();
            var zalaczniki = Serwis.GetMailAttachments(ids, ".pdf", ".jpg", ".jpeg", ".png", ".tif", ".tiff");
            // Messages that have no attachment with an allowed extension are skipped, so they get
            // no Files entry.
            foreach (var z in zalaczniki.Where(z => z.Value.Count > 0))
            {
                Files[z.Key] = ClientFileWrapper.DoCopyFiles2(Context, klient, z.Value.ToArray(), string.Empty, false, "pl", Context.LoginUser.ID, false, false, sprzedaz);
                Wczytane.AddRange(Files[z.Key]);
            }
            // The count covers all copied paths across messages; for example, two mails with 2 and
            // 3 files report 5.
            CommonDialogs.MessageBoxInfo("Wczytano plików: " + Wczytane.Count);
            DialogResult = DialogResult.OK;
        }
    }
}

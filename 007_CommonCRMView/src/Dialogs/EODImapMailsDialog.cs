/*
 * Imports e-mail attachments as EOD documents. LoadForm starts the controller's IMAP service,
 * fetches messages and lists those carrying attachments. OnOkClick downloads the attachments of
 * the checked messages and copies each file into the company's EOD folder under a new unique name.
 * It then creates one EODDocument per file, collected in EODDocuments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.CRM.Controllers;
using Common.UI;
using Common.UI.Dialogs;
using Mailer;
using Meltalix.DB;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Dokumenty EOD z poczty IMAP: wiadomości jeszcze nie pobrane, zaznaczone przez użytkownika;
    /// każdy załącznik zaznaczonej wiadomości staje się dokumentem (EODDocuments).
    /// </summary>
    public class EODImapMailsDialog : BaseOkCancelDialog
    {
        private readonly EODModuleController controller;
        private readonly CheckedListBox mailsList;
        private List<MailMessage> mails = new List<MailMessage>();

        public EODImapMailsDialog(EODModuleController controller) : base("Pobierz")
        {
            this.controller = controller;
            Text = "Dokumenty z poczty";
            Size = new System.Drawing.Size(640, 420);
            mailsList = new CheckedListBox { Name = "mailsList", Dock = DockStyle.Fill, CheckOnClick = true };
            mainPanel.Controls.Add(mailsList);
        }

        public List<EODDocument> EODDocuments { get; } = new List<EODDocument>();

        protected override void LoadForm()
        {
            base.LoadForm();
            try
            {
                // The IMAP service must be initialised before GetMails; any failure shows an error
                // and leaves an empty list.
                controller.InitImapService();
                // A message is listed when either its attachment collection or its Attachment
                // value is non-zero.
                mails = controller.GetMails().Where(m => m.Attachments.Count > 0 || m.Attachment > 0).ToList();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
                mails = new List<MailMessage>();
            }
            mailsList.Items.Clear();
            foreach (var m in mails)
                mailsList.Items.Add(m.Date.ToString("yyyy-MM-dd HH:mm") + "  " + m.From + "  " + m.Subject);
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (mailsList.CheckedIndices.Count == 0)
                m_ErrorProvider.SetError(mailsList, "Zaznacz wiadomości");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            try
            {
                // mails and the checked list share one order, so each checked index maps straight
                // to its message.
                var wybrane = mailsList.CheckedIndices.Cast<int>().Select(i => mails[i]).ToList();
                var zalaczniki = controller.ImapService.GetMailAttachments(wybrane.Select(m => m.Id).ToList());
                var dir = Meltalix.Business.Extensions.GetEODPath(controller.Firma);
                Directory.CreateDirectory(dir);
                foreach (var m in wybrane)
                {
                    // Messages for which no attachment files came back are skipped.
                    if (!zalaczniki.TryGetValue(m.Id, out var pliki))
                        continue;
                    foreach (var plik in pliki)
                    {
                        // A fresh GUID name keeps the extension and avoids clashes, so invoice.pdf
                        // is stored as 32 hex digits plus .pdf. The original file name is passed
                        // to the document.
                        var cel = Path.Combine(dir, Guid.NewGuid().ToString("N") + Path.GetExtension(plik));
                        File.Copy(plik, cel);
                        EODDocuments.Add(controller.CreateEODDocument(cel, EODZrodlo.Email, Path.GetFileName(plik), m.Subject, false, m.Id, controller.MailSetting.User));
                    }
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure DialogResult stays unset, and documents already created remain in
                // EODDocuments.
                CommonDialogs.MessageBoxError(ex);
            }
        }
    }
}

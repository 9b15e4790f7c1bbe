/*
 * Reads the inbox over IMAP using MailSetting. GetMails returns summaries of only those messages
 * that have attachments. GetMailAttachments saves the attachments of chosen messages into a temp
 * folder. The Id values from GetMails are the IMAP uids that GetMailAttachments expects. Each
 * public call opens, authenticates and disconnects its own ImapClient, and opens the inbox
 * read-only.
 */
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Mailer
{
    public class ImapService
    {
        private readonly MailSetting mailSetting;

        public ImapService(MailSetting mailSetting)
        {
            this.mailSetting = mailSetting;
        }

        /// <summary>
        /// Must run before any inbox access. SSL true uses an SSL-on-connect socket and false an
        /// unencrypted one.
        /// </summary>
        private void InitClient(ImapClient client)
        {
            SecureSocketOptions secure = mailSetting.SSL ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None;
            client.Connect(mailSetting.Server, mailSetting.Port, secure);
            client.Authenticate(mailSetting.User, mailSetting.Password);
            client.Inbox.Open(FolderAccess.ReadOnly);
        }

        public List<MailMessage> GetMails()
        {
            List<MailMessage> mails = new List<MailMessage>();

            using (var client = new ImapClient())
            {
                InitClient(client);

                // Only the envelope, body structure and uid are fetched. Text bodies are therefore
                // downloaded part by part below, and attachments are known only by name.
                var uids = client.Inbox.Search(SearchQuery.All);
                var items = client.Inbox.Fetch(uids, MessageSummaryItems.BodyStructure | MessageSummaryItems.Envelope | MessageSummaryItems.UniqueId);

                foreach (var summary in items)
                {
                    // Messages without attachments are left out of the result.
                    if (summary.Attachments.Count() == 0)
                        continue;

                    // Assumes each envelope has a date and at least one sender. A message lacking
                    // either throws, which ends the whole call.
                    MailMessage mail = new MailMessage()
                    {
                        Date = summary.Envelope.Date.Value.DateTime,
                        Id = summary.UniqueId.Id,
                        Subject = summary.Envelope.Subject,
                        From = summary.Envelope.From[0].Name
                    };

                    if (summary.TextBody != null)
                    {
                        var textPart = (MimeKit.TextPart)client.Inbox.GetBodyPart(summary.UniqueId, summary.TextBody);
                        mail.PlainText = textPart.Text;
                    }

                    if (summary.HtmlBody != null)
                    {
                        var textPart = (MimeKit.TextPart)client.Inbox.GetBodyPart(summary.UniqueId, summary.HtmlBody);
                        mail.HtmlText = textPart.Text;
                    }

                    // Stores attachment file names only; their contents come from
                    // GetMailAttachments.
                    foreach (var attachment in summary.Attachments)
                        mail.Attachments.Add(attachment.FileName);

                    mails.Add(mail);
                }
                client.Disconnect(true);
            }
            return mails;
        }

        /// <summary>
        /// Returns, for each uid still found in the inbox, the full paths of its saved files; uids
        /// that are not found get no key. exts are compared with the lowercased extension including
        /// its dot, e.g. ".pdf". A null or empty exts keeps every file.
        /// </summary>
        public Dictionary<uint, List<string>> GetMailAttachments(List<uint> ids, params string[] exts)
        {
            Dictionary<uint, List<string>> ret = new Dictionary<uint, List<string>>();
            var extensions = exts != null ? exts.ToList() : new List<string>();

            using (var client = new ImapClient())
            {
                InitClient(client);

                var uids = ids.Select(a => new UniqueId(a)).ToList();

                var query = SearchQuery.Uids(uids);
                var uidsOut = client.Inbox.Search(query);
                var items = client.Inbox.Fetch(uidsOut, MessageSummaryItems.BodyStructure | MessageSummaryItems.UniqueId);

                string dirOut = Path.Combine(Path.GetTempPath(), "MailAttach");

                Directory.CreateDirectory(dirOut);

                //usunąć stare wstawione pliki!!!
                ClearTmpPath(dirOut);

                foreach (var summary in items)
                {
                    ret.Add(summary.UniqueId.Id, new List<string>());

                    foreach (var attachment in summary.Attachments)
                    {
                        var entity = client.Inbox.GetBodyPart(summary.UniqueId, attachment);

                        // Attached whole messages are skipped rather than saved.
                        if (entity is MimeKit.MessagePart)
                            continue;
                        
                        MimeKit.MimePart part = (MimeKit.MimePart)entity;

                        // GetFileName drops any directory part of the sent name, and a missing
                        // name becomes a GUID.
                        string fileName = Path.GetFileName(part.FileName);
                        if (string.IsNullOrEmpty(fileName))
                            fileName = Guid.NewGuid().ToString();

                        string fileNameOut = Path.Combine(dirOut, fileName);

                        FileInfo fi = new FileInfo(fileNameOut);

                        if (extensions.Count <= 0 || extensions.Any(_ => _.Equals(fi.Extension.ToLower())))
                        {
                            // On a name clash, e.g. two attachments called a.pdf, the second is
                            // saved as <guid>.pdf, keeping its extension.
                            if (fi.Exists)
                                fileNameOut = Path.Combine(dirOut, string.Format("{0}{1}", Guid.NewGuid(), fi.Extension));

                            using (var stream = File.Create(fileNameOut))
                            {
                                part.Content.DecodeTo(stream);
                                stream.Close();
                            }

                            ret[summary.UniqueId.Id].Add(fileNameOut);
                        }
                    }
                }

                client.Disconnect(true);
            }
            return ret;
        }

        /// <summary>
        /// Deletes the files directly inside dir. A file that cannot be deleted stays, and a later
        /// clash with its name is handled by the GUID renaming.
        /// </summary>
        private void ClearTmpPath(string dir)
        {
            var files = Directory.GetFiles(dir);
            foreach (var file in files)
            {
                try
                {
                    File.Delete(file);
                }
                catch { }
            }
        }
    }
}

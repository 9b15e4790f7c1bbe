/*
 * Round-trips mail through a real IMAP inbox. The test appends two messages under a unique
 * subject, reads them back through ImapService and saves the matching attachments; finally it
 * deletes every message with that subject. Connect logs in without TLS and opens the inbox
 * read-write, which the flagging and Expunge in the cleanup need.
 */
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;
using MimeKit;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Mailer.Tests
{
    /// <summary>
    /// Runs against the IMAP server that .ci/imap.sh starts (dovecot on 127.0.0.1); the same
    /// MAILER_IMAP_* variables and defaults point both at one mailbox.
    /// </summary>
    public class ImapServiceTests
    {
        /// <summary>
        /// Reads an environment variable and falls back to the default when it is unset.
        /// </summary>
        static string Env(string name, string def) => Environment.GetEnvironmentVariable(name) ?? def;

        readonly MailSetting setting = new MailSetting
        {
            Server = Env("MAILER_IMAP_HOST", "127.0.0.1"),
            Port = int.Parse(Env("MAILER_IMAP_PORT", "10143")),
            User = Env("MAILER_IMAP_USER", "mailtest"),
            Password = Env("MAILER_IMAP_PASSWORD", "mailtest")
        };

        ImapClient Connect()
        {
            var client = new ImapClient();
            // SecureSocketOptions.None keeps the connection plain on the given port.
            client.Connect(setting.Server, setting.Port, SecureSocketOptions.None);
            client.Authenticate(setting.User, setting.Password);
            client.Inbox.Open(FolderAccess.ReadWrite);
            return client;
        }

        [Fact]
        public void GetMails_IGetMailAttachments_ZeSkrzynki()
        {
            // The GUID in the subject separates this run's messages from anything else in the
            // shared inbox.
            string subject = "Faktury " + Guid.NewGuid();
            var body = new BodyBuilder { HtmlBody = "<b>faktury</b>", TextBody = "faktury" };
            body.Attachments.Add("wyciag.PDF", Encoding.UTF8.GetBytes("wyciag"));
            body.Attachments.Add("notatka.txt", Encoding.UTF8.GetBytes("notatka"));
            var msg = new MimeMessage { Subject = subject, Date = DateTimeOffset.Now, Body = body.ToMessageBody() };
            msg.From.Add(new MailboxAddress("Klient", "klient@test.local"));
            // A second message whose subject also starts with the unique one, but which has only a
            // plain text body and no attachments.
            var plain = new MimeMessage { Subject = subject + " bez", Body = new TextPart("plain") { Text = "x" } };
            plain.From.Add(new MailboxAddress("Klient", "klient@test.local"));
            using (var client = Connect())
            {
                client.Inbox.Append(msg);
                client.Inbox.Append(plain);
            }
            try
            {
                var service = new ImapService(setting);
                var mails = service.GetMails().Where(m => m.Subject.StartsWith(subject)).ToList();
                // Only one of the two messages comes back, so GetMails leaves out the plain one.
                var mail = Assert.Single(mails);
                Assert.Equal("Klient", mail.From);
                Assert.Equal("faktury", mail.PlainText);
                Assert.Equal("<b>faktury</b>", mail.HtmlText);
                // Attachment names are listed in the order they were added.
                Assert.Equal(new[] { "wyciag.PDF", "notatka.txt" }, mail.Attachments);

                // The second id does not exist. The filter ".pdf" still matches "wyciag.PDF", so
                // the match ignores case, and the text attachment is left out.
                var files = service.GetMailAttachments(new[] { mail.Id, mail.Id + 1000 }.ToList(), ".pdf");
                // There is one entry, for the real message, and it holds one saved file.
                var saved = Assert.Single(Assert.Single(files).Value);
                Assert.Equal("wyciag.PDF", Path.GetFileName(saved));
                Assert.Equal("wyciag", File.ReadAllText(saved));
            }
            finally
            {
                using (var client = Connect())
                {
                    // Every message with the subject, the plain one included, is flagged as
                    // deleted, and Expunge then removes them.
                    client.Inbox.AddFlags(client.Inbox.Search(SearchQuery.SubjectContains(subject)), MessageFlags.Deleted, true);
                    client.Inbox.Expunge();
                }
            }
        }
    }
}

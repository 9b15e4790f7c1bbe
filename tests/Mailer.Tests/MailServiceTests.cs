/*
 * Sends one message through MailService to a local SmtpListener and checks both the SMTP envelope
 * and the parsed message: recipients, sender, HTML body and the one attachment that exists.
 */
using Meltalix.Mailing.Tests;
using MimeKit;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Mailer.Tests
{
    public class MailServiceTests
    {
        [Fact]
        public void SendMessage_HtmlZZalacznikiemIUkrytaKopia()
        {
            var smtp = new SmtpListener();
            string att = Path.Combine(Path.GetTempPath(), "faktura_" + Path.GetRandomFileName() + ".pdf");
            File.WriteAllText(att, "%PDF-1.4 test");

            var setting = new MailSetting { Server = "127.0.0.1", Port = smtp.Port, User = "biuro@test.local", Password = "haslo", Nadawca = "Biuro" };
            // The second attachment path does not exist and is skipped. The fourth argument is the
            // blind copy, and the recipient list has one blank entry and one padded entry.
            new MailService(setting).SendMessage("Dokumenty firmy", "<p>Witaj</p>", new List<string> { att, att + ".brak" }, "ukryty@test.local", "a@test.local", "", " b@test.local ");
            smtp.Stop();

            // The envelope lists the visible recipients trimmed, without the blank one, and puts
            // the blind copy last.
            Assert.Equal(new[] { "a@test.local", "b@test.local", "ukryty@test.local" }, smtp.Recipients);
            var msg = smtp.Messages.Single();
            Assert.Equal("Dokumenty firmy", msg.Subject);
            // The sender address comes from the account user.
            Assert.Equal("biuro@test.local", msg.From.Mailboxes.Single().Address);
            Assert.Equal(new[] { "a@test.local", "b@test.local" }, msg.To.Mailboxes.Select(m => m.Address));
            // The blind copy reaches the envelope only; no Bcc header is written.
            Assert.Empty(msg.Bcc);
            Assert.Equal("<p>Witaj</p>", msg.HtmlBody);
            var part = (MimePart)msg.Attachments.Single();
            Assert.Equal(Path.GetFileName(att), part.FileName);
            var content = new MemoryStream();
            part.Content.DecodeTo(content);
            Assert.Equal("%PDF-1.4 test", Encoding.UTF8.GetString(content.ToArray()));
        }
    }
}

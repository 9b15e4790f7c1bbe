/*
 * Builds a MimeKit message with an HTML body and sends it over a MailKit SMTP connection opened
 * per call from MailSetting. Send forwards to SendMessage with an empty bcc.
 */
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;

namespace Mailer
{
    public class MailService : IMailer
    {
        private readonly MailSetting mailSetting;
        private readonly string nadawca = string.Empty;

        public MailService(MailSetting mailSetting)
        {
            this.mailSetting = mailSetting;

            // nadawca is only the display name, falling back to User; the sender address is always
            // User.
            nadawca = !string.IsNullOrEmpty(mailSetting.Nadawca) ? mailSetting.Nadawca : mailSetting.User;
        }

        public void Send(string subject, string body, List<string> attach, params string[] dest)
        {
            SendMessage(subject, body, attach, "", dest);
        }

        public void SendMessage(string subject, string body, List<string> attach, string mail_bcc, params string[] dest)
        {
            var message = new MimeMessage();

            message.From.Add(new MailboxAddress(nadawca, mailSetting.User));

            var builder = new BodyBuilder
            {
                HtmlBody = body
            };

            if (attach != null)
            {
                // Paths that do not exist are dropped without error.
                attach = attach.Where(q => File.Exists(q)).ToList();

                foreach (var a in attach)
                    builder.Attachments.Add(a);
            }

            // Empty entries are skipped, and others are trimmed and parsed. An invalid address
            // throws before any connection is opened.
            foreach (var to in dest)
            {
                if (!string.IsNullOrEmpty(to))
                    message.To.Add(MailboxAddress.Parse(to.Trim()));
            }

            if (!string.IsNullOrEmpty(mail_bcc))
            {
                message.Bcc.Add(MailboxAddress.Parse(mail_bcc));
            }

            message.Subject = subject;
            message.Body = builder.ToMessageBody();

            using (var client = new SmtpClient())
            {
                // 30 seconds becomes 30000 milliseconds.
                client.Timeout = Convert.ToInt32(new TimeSpan(0, 0, 30).TotalMilliseconds);

                // SSL is passed as MailKit's boolean flag, not mapped to SecureSocketOptions as
                // ImapService does.
                client.Connect(mailSetting.Server, mailSetting.Port, mailSetting.SSL);

                client.Authenticate(mailSetting.User, mailSetting.Password);
                client.Send(message);
                client.Disconnect(true);
            }
        }
    }
}

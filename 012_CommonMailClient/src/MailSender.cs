/*
 * Sends mail over SMTP with MailKit and records what was sent. The two static test methods
 * connect, log in and disconnect, and turn any exception into false. SendMessage builds an HTML
 * message from the given settings and sends it. Only after a successful send does it save an
 * EmailMessage row in its own database transaction and expose that row through Message.
 * SendServiceMessage sends through a fixed service account and reports nothing back to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Meltalix.Business;
using MailKit.Net.Imap;
using MailKit.Net.Smtp;
using MailKit.Security;
using Meltalix.DB.Model;
using MimeKit;
using Mailer;

namespace Common.MailClient
{
    public class MailSender
    {
        /// <summary>
        /// Stays null until SendMessage has committed its record.
        /// </summary>
        private EmailMessage msg;

        public EmailMessage Message
        {
            get
            {
                return msg;
            }
        }

        public static bool TestConnection(MailSetting set)
        {
            try
            {
                using (var client = new SmtpClient())
                {
                    client.Connect(set.Server, set.Port, set.SSL);

                    client.Authenticate(set.User, set.Password);

                    // Read before Disconnect, so it reflects the session that was just
                    // authenticated.
                    var ret = client.IsAuthenticated;

                    client.Disconnect(true);

                    return ret;
                }
            }
            catch
            {
                // Connection, authentication and network errors all end here as false.
                return false;
            }
        }

        public static bool TestImapConnection(MailSetting set)
        {
            try
            {
                using (var client = new ImapClient())
                {
                    // When SSL is set, TLS starts as soon as the socket opens; otherwise the
                    // connection is opened without any TLS.
                    var options = set.SSL ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None;
                    client.Connect(set.Server, set.Port, options);

                    client.Authenticate(set.User, set.Password);

                    client.Disconnect(true);
                }

                // Reaching this line means that both Connect and Authenticate returned without
                // throwing.
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void SendMessage(ContextApp context, MailSetting set, string subject, string body, List<string> attach, params string[] mailt_to)
        {
            // A null list is replaced with an empty one, so the attachment loop and attach.Count
            // below both work.
            if (attach == null)
                attach = new List<string>();

            var message = new MimeMessage();
            // The login name is also used as the sender address, so it must parse as a mailbox.
            message.From.Add(MailboxAddress.Parse(set.User));
            foreach (var m in mailt_to)
            {
                message.To.Add(MailboxAddress.Parse(m));
            }
            message.Subject = subject;

            var builder = new BodyBuilder()
            {
                HtmlBody = body,
            };

            // Paths that do not exist are skipped without any error.
            foreach (var a in attach)
            {
                if (File.Exists(a))
                    builder.Attachments.Add(a);
            }

            message.Body = builder.ToMessageBody();

            // Only an authentication error is reworded. Any other exception propagates, and then
            // no database record is written.
            try
            {
                using (var client = new SmtpClient())
                {
                    client.Connect(set.Server, set.Port, set.SSL);

                    client.Authenticate(set.User, set.Password);

                    client.Send(message);
                    client.Disconnect(true);
                }
            }
            catch (MailKit.ServiceNotAuthenticatedException)
            {
                throw new Exception("Niepoprawne ustawienie serwera SMTP. Wejdź do zakładki System->Konfiguracja->Ustawienia e-mail->Ustawienia SMTP");
            }

            using (var trans = context.DbSession.BeginTransaction())
            {
                var rc = new EmailMessage()
                {
                    Attachment = attach.Count,
                    Date = DateTime.Now,
                    EmailTo = string.Join(";", mailt_to),
                    Folder = string.Empty,
                    IsReply = false,
                    IsUnread = false,
                    Priority = 1,
                    Read = 1,
                    Subject = subject,
                    PlainText = body,
                    SubjectDisplayText = subject,
                    Text = body,
                    Users = context.LoginUser
                };

                context.DbSession.Save(rc);

                trans.Commit();
                // Assigned only after the commit, so Message never exposes an unsaved record.
                msg = rc;
            }
        }

        /// <summary>
        /// Best-effort notification: the sender and SMTP account are fixed, and every failure,
        /// including an unparsable recipient address, is swallowed by the empty catch.
        /// </summary>
        public void SendServiceMessage(string subject, string body, params string[] mailt_to)
        {
            try
            {
                var message = new MimeMessage();
                message.From.Add(MailboxAddress.Parse("service@mailhost.example"));
                foreach (var m in mailt_to)
                {
                    message.To.Add(MailboxAddress.Parse(m));
                }
                message.Subject = subject;

                var builder = new BodyBuilder()
                {
                    HtmlBody = body,
                };

                message.Body = builder.ToMessageBody();

                var client = new SmtpClient();

                client.Connect("smtp.mailhost.example", 587, false);

                client.Authenticate("service@mailhost.example", "<SERVICE_PASSWORD>");

                client.Send(message);
                client.Disconnect(true);
            }
            catch { }
        }
    }
}

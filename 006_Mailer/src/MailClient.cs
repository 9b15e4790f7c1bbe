/*
 * Sends plain messages through one static SmtpClient shared by every instance, plus a static
 * helper that hands a message to SimpleMapi. Each constructor writes credentials onto that shared
 * client, so the most recently constructed instance decides the credentials for all sends. Only
 * the parameterless constructor sets port 587; the other keeps whatever port the client already
 * has.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace Mailer
{
    public class MailClient
    {
        private static readonly SmtpClient smtp = new SmtpClient("mail.company.example");
        private static readonly string pswd = "<password>";

        public static string MAIL_ADRESS = "sender@company.example";
        public static string MAIL_ADRESS_TO = "recipient@company.example";

        public MailClient()
        {
            smtp.Credentials = new NetworkCredential(MAIL_ADRESS, pswd);
            smtp.Port = 587;
        }

        public MailClient(string user, string password)
        {
            smtp.Credentials = new NetworkCredential(user, password);
        }

        /// <summary>
        /// to is added before the try, so a malformed address throws there; from is parsed inside
        /// it.
        /// </summary>
        public void Send(string subject, string body, string from, string to)
        {
            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
            message.To.Add(to);
            message.Subject = subject;
            message.Body = body;

            try
            {
                message.From = new MailAddress(from);

                smtp.Send(message);
            }
            catch (SmtpException se)
            {
                throw se;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SendWithAttachments(string subject, string body, string from, string to, List<string> patches)
        {
            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
            message.To.Add(to);
            message.Subject = subject;
            message.Body = body;

            // From is assigned only inside the loop, so patches must be non-empty for the message
            // to carry a sender.
            foreach (string patch in patches)
            {
                message.From = new MailAddress(from);
                message.Attachments.Add(new Attachment(patch));
            }

            try
            {
                smtp.Send(message);
            }
            catch (SmtpException se)
            {
                throw se;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposing the message also disposes its attachments, releasing the files they
                // opened.
                message.Dispose();
            }
        }

        /// <summary>
        /// Unlike CustomMailSender, this calls no Logon before adding the recipient and sending.
        /// </summary>
        public static void SendEmailDefualtClient(string emailAddress, string subject, string body)
        {
            Win32Mapi.SimpleMapi easyMapi = new Win32Mapi.SimpleMapi();

            easyMapi.AddRecipient(emailAddress, null, false);

            easyMapi.Send(subject, body, true);
        }

    }
}

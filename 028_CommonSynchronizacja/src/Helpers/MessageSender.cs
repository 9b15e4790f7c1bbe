/*
 * Sends a message to a contact either by email through the Mailer default client or by SMS through
 * SMSApi. The SMS account user, decrypted password and sender name are read from configuration
 * once, at construction.
 */
using Common.Enums;
using Common.Functions;
using Common.Synchronizacja.Classes;
using Mailer;
using Meltalix.DB;
using SMSApi;
using System;
using System.Linq;

namespace Common.Synchronizacja.Helpers
{
    public class MessageSender
    {
        readonly string username = string.Empty;
        readonly string password = string.Empty;
        readonly string from = string.Empty;

        public MessageSender()
        {
            username = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsUser);
            password = Converters.Decrypt(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsPass));
            from = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsFrom);
        }

        public void SendMail(ContactSendItem p, string title, string msg)
        {
            // An empty title falls back to the standard subject.
            if (string.IsNullOrEmpty(title))
                title = "Podatki do zapłaty";

            Mailer.MailClient.SendEmailDefualtClient(p.Kontakt, title, msg);
        }

        public void SendSms(ContactSendItem p, string msg)
        {
            // A new SMS client is built for each message from the credentials read in the
            // constructor.
            SMSSender sender = new SMSSender(username, password, from);

            // p.Kontakt is the only recipient; a failed send surfaces as an exception carrying the
            // client's error text.
            if (!sender.Send(msg, new string[] { p.Kontakt }))
                throw new Exception(sender.ErrorMsg);
        }
    }
}

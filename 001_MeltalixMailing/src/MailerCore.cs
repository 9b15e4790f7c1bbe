/*
 * Builds an HTML mail body from a template file and sends it through MailService. The constructor
 * sets the template file name and creates the mail service from the context's mail settings.
 * Subclasses fill the protected values dictionary with placeholder-to-text pairs and then call
 * Send. Send loads the template from the MailTemp folder under the application start path, applies
 * those values and passes the body to the mailer. Entries in values are never cleared, so each
 * instance serves a single send.
 */
using Mailer;
using System.Collections.Generic;
using System.IO;

namespace Meltalix.Mailing
{
    public class MailerCore
    {
        private readonly MailService mailer;

        protected string HtmlBody { get; private set; } = string.Empty;

        protected Dictionary<string, string> values = new Dictionary<string, string>();

        private bool can_send;

        private readonly string file_name = string.Empty;

        public MailerCore(Business.ContextApp context, string file_name)
        {
            // Callers pass the bare template name, so "Nieobecnosci" becomes "Nieobecnosci.html".
            this.file_name = file_name + ".html";

            mailer = new MailService(context.MailSystem.MailSetting);
        }

        protected void LoadHtmlContent()
        {
            try
            {
                HtmlBody = Helper.LoadHtmlContent(
                    Path.Combine(
                        Business.ContextApp.START_APP_PATH,
                        "MailTemp"),
                        file_name,
                        values);

                // Only reached when loading did not throw. Any load exception is passed on to the
                // caller, and no mail is sent.
                can_send = true;
            }
            catch
            {
                throw;
            }
        }

        public void Send(string subject, params string[] mails)
        {
            // The template is read on every Send, so it always reflects the values present at that
            // moment.
            LoadHtmlContent();

            if (can_send)
            {
                mailer.Send(subject, HtmlBody, null, mails);
            }
        }


    }
}

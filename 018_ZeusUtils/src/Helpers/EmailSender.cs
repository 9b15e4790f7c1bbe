/*
 * Sends e-mails through a MailService built from the context's mail settings, and for per-set
 * notifications records on the PlikKedu that the e-mail went out. Init must run first, because it
 * creates the mail service.
 */
using Mailer;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using System;

namespace Zeus.Utils.Helpers
{
    public class EmailSender : MessageSender
    {
        private MailService mailService;

        public override void Init(PlatnikClass platnikClass, ContextApp context, ISession session)
        {
            base.Init(platnikClass, context, session);
            this.mailService = new MailService(context.MailSetting);
        }

        public void Send(string msg, string subject, PlikKedu pk, params string[] destEmails)
        {
            // The body is sent as HTML, so newlines become <br/>. If the send throws, AddSendDate
            // is not reached and the set stays unmarked.
            msg = msg.Replace("\n", "<br/>");
            this.mailService.Send(subject, msg, null, destEmails);

            this.AddSendDate(pk);
        }

        public void SendToOpiekun(string body, string email)
        {
            this.mailService.Send("Raport ZEUS", body, null, email);
        }

        private void AddSendDate(PlikKedu pk)
        {
            using (var tr = this.context.DbSession.BeginTransaction())
            {
                pk.DataWyslaniaEmail = DateTime.Now;
                pk.WyslanoEmail = true;
                this.context.DbSession.Update(pk);
                tr.Commit();
            }
        }
    }
}

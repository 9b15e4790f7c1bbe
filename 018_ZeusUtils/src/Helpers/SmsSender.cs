/*
 * Sends SMS messages through an SMSApi sender built from the context's username, password and
 * sender name, and records on each PlikKedu that its SMS went out.
 */
using Common.Functions;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using SMSApi;
using System;

namespace Zeus.Utils.Helpers
{
    public class SmsSender : MessageSender
    {
        private SMSSender smsSender;        

        public override void Init(PlatnikClass platnikClass, ContextApp context, ISession session)
        {
            base.Init(platnikClass, context, session);
            this.smsSender = new SMSSender(context.SmsApiParams.Username, context.SmsApiParams.Password, context.SmsApiParams.From);          
        }

        public void Send(string msg, string telefon, PlikKedu pk)
        {
            // A false result from the SMS service becomes an exception carrying its ErrorMsg, so
            // the set is not marked as sent.
            if (!this.smsSender.Send(msg, telefon))
                throw new Exception(this.smsSender.ErrorMsg);

            this.AddSendDate(pk);
        }

        private void AddSendDate(PlikKedu pk)
        {
            // The flag and timestamp are written through the context's DbSession in their own
            // transaction, not through the session passed to Init.
            using (var tr = this.context.DbSession.BeginTransaction())
            {
                pk.DataWyslaniaSMS = DateTime.Now;
                pk.WyslanoSMS = true;
                this.context.DbSession.Update(pk);
                tr.Commit();
            }
        }
    }
}

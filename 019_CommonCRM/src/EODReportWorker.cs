/*
 * Background worker registered as "EOD Raporty" that builds an EODReportSender from its context
 * and mail settings, sends the reports and writes each progress message the sender raises to its
 * log.
 */
using Common.Core;
using Common.Core.Attributes;
using Common.CRM.Events;
using Common.CRM.Helpers;
using Common.CRM.Langs;
using Meltalix.Business;
using Meltalix.Business.Worker;
using Meltalix.DB.Model;
using Newtonsoft.Json.Linq;
using System;

namespace Common.CRM
{
    [Worker("EOD Raporty")]
    public class EODReportWorker : WorkerCore, IWorker
    {
        public override WorkerResult DoWork()
        {
            var result = new WorkerResult();
            try
            {
                base.DoWork();
                var reportSender = new EODReportSender(context, context.MailSetting);
                // The handler is attached before SendMails so that messages raised during sending
                // reach the log.
                reportSender.SendMailsEvent += ReportSender_SendMailsEvent;
                reportSender.SendMails();
            }
            catch (Exception ex)
            {

                this.Log.Error(ex);
            }

            // Success is set to true whether or not an exception was caught, so a failed run shows
            // only in the log.
            result.Success = true;
            return result;
        }

        private void ReportSender_SendMailsEvent(EODReportEvent e)
        {
            this.Log.Info(e.Msg);

        }

    }//EODReportWorker


}

/*
 * Scheduled job that sends every due set: it runs WyslijZestawyWorker over the context prepared by
 * JobCore and logs the start, the end and any failure.
 */
using Common.Enums;
using Common.Functions;
using Common.SimpleLogger;
using Mailer;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using Quartz;
using SMSApi;
using System;
using Zeus.Utils.Events;
using Zeus.Utils.Helpers;
using Zeus.Utils.UI.Items;
using Zeus.Utils.Workers;

namespace Zeus.Utils.Jobs
{
    public class SendJob : JobCore
    {
        public override string JobName
        {
            get { return "SendZestawy"; }
        }

        /// <summary>
        /// Passing null to DoWork makes the worker load the due sets from the database itself.
        /// Worker exceptions are logged with their message only, tagged with JobName.
        /// </summary>
        protected override void StartOneConfig(ContextApp context)
        {
            base.StartOneConfig(context);

            LogFile.AddLog2(">>>>> Moduł [ZEUS wysyłka zestawów] rozpoczął działanie");

            try
            {
                var wrkr = new WyslijZestawyWorker();
                wrkr.Init(context);
                // The worker's progress events are routed to this class's handler.
                wrkr.ZeusEvent += new ZeusWorkerEventHandler(ZeusSender_ZeusEvent);
                wrkr.DoWork(null);

                LogFile.AddLog2("Moduł [ZEUS wysyłka zestawów] zakończył działanie<<<<");
            }
            catch (Exception ex)
            {
                LogFile.AddLog2("Błąd działania " + ex.Message, this.JobName);
            }
        }

        private void ZeusSender_ZeusEvent(object sender, ZeusWorkerEvent e)
        {
        }
    }
}

/*
 * Sends last month's register documents to the online repository for every client flagged for it.
 * One login to the accounting program is made first. The loop then switches that program object to
 * each client's company, builds a reader for that company with RepositoryMain.CreateRepository,
 * loads the documents and hands them to a RepositorySender. A client whose company switch or load
 * fails is logged and skipped. An exception anywhere ends the whole run; it is logged and the
 * result is still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Functions;
using Meltalix.Business;
using Meltalix.Business.Worker;
using Meltalix.DB.Model;
using Meltalix.Data.Interfaces;
using Common.FK.Core;
using Common.Enums;
using Meltalix.DB;
namespace Common.Repository
{
    public class RepositoryAutoSenderWorker : WorkerCore, IWorker
    {
        public RepositoryAutoSenderWorker():base()
        {
            
        }
        public override WorkerResult DoWork()
        {
            // Success stays false unless at least one client reaches the send step.
            WorkerResult resultX = new WorkerResult();
            base. DoWork();
            // The reader receives this single date and turns it into a whole calendar month. For
            // example, a run on 15 March gives the February period.
            DateTime a_month = DateTime.Now.AddMonths(-1);
            try
            {
                // The stored password is decrypted only for this call. A null login result is
                // turned into an exception, so the catch below ends the run before any client is
                // processed.
                IProgramFKClass iProgram = LoginFkCore.LoginUserPass(this.workerData.UserFk, Converters.Decrypt(this.workerData.PassFk), context);
                if (iProgram == null)
                {
                    throw new Exception("Błąd logowania do firmy " + this.workerData.UserFk);
                }
                List<Kontrahenci> knts = DataLoaders.LoadKontrahenci(context.DbSession, true, false, TypPodmiotuDB.Wszystkie).Where(z=>z.SendRepository).ToList();
                Log.Info(string.Format("Ilość klientów do wysłania {0}",knts.Count));
                // The setting defaults to false. Purchases are always requested, and sales only
                // when the setting is on.
                bool kor=ConfiguractionWrapper.GetConfigValue<bool>( KonfiguracjaField.SendRepositorySprzedaz, context.DbSession, false);
                List<TypRejestru> rejestry = new List<TypRejestru>();
                rejestry.Add(TypRejestru.Zakup);
                if(kor){
                    rejestry.Add(TypRejestru.Sprzedaz);
                }
                foreach (Kontrahenci knt in knts)
                {
                    this.Log.Info("Wysyłanie dokumentów klienta "+knt.OptimaLogin);
                    // The same program object is reused for every client, so it must be switched
                    // to this client's company before the reader is created.
                    if (!iProgram.ZmienFirme(knt.OptimaLogin, true))
                    {
                        Log.Error(iProgram.Error);
                        continue;
                    }
                    IRepositoryWorker worker = RepositoryMain.CreateRepository(iProgram, new List<DateTime>(){a_month}, context);
                    if (!worker.LoadSource(rejestry.ToArray()))
                    {
                        this.Log.Error("Błąd [0002] " + worker.Error);
                        // A load failure is logged and this client is skipped, the rest
                        // still run.
                        continue;
                    }
                    RepositorySender sender = new RepositorySender(worker.Items, iProgram.Firma.NIP, context);
                    sender.RepositoryEvent += new RepositorySender.RepositoryEventHandler(this.Sender_RepositoryEvent);
                    // Passing true makes the sender skip documents whose log row already has an
                    // online ID. Its progress messages reach the log through
                    // Sender_RepositoryEvent.
                    sender.StartSend(true);
                    // This is set once sending has been started, even if single documents fail,
                    // because the sender catches and reports those failures itself.
                    resultX.Success = true;
                }
                
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return resultX;
        }
        private void Sender_RepositoryEvent(object sender, RepositoryEvent e)
        {
            this.Log.Info(e.Message);
        }
        /// <summary>
        /// The explicit interface members below only forward to the matching WorkerCore members.
        /// </summary>
        global::NHibernate.ISession IWorker.Session
        {
            get { return this.Session; }
        }

        global::Common.SimpleLogger.Logger IWorker.Log
        {
            get { return this.Log; }
        }

        string IWorker.WorkerName
        {
            get { return this.WorkerName; }
        }

        string IWorker.Error
        {
            get { return this.Error; }
        }

        void IWorker.Init(ContextApp context, global::NHibernate.ISession session, bool autoRun, int idWorker, string workerName, string connectionName)
        {
            base.Init(context, session, autoRun, idWorker, workerName, connectionName);
        }

        void IWorker.AddDBLog()
        {
            base.AddDBLog();
        }

        event WorkerEventHandler IWorker.WorkerEvent
        {

            add { this.WorkerEvent += value; }
            remove { this.WorkerEvent -= value; }
        }

        Meltalix.Business.Worker.WorkerResult IWorker.Start()
        {
            return this.Start();
        }
    }
}

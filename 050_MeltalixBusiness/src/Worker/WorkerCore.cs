/*
 * Runs one scheduled job and records how it went. Init must come first, because it stores the
 * context, the session and the job number and creates the logger that the other methods use. Start
 * runs the virtual DoWork and turns any exception into Error. It then writes a WorkerHistory row
 * and LastRun through AddDBLog and raises WorkerEvent with a closing message. An override of
 * DoWork depends on base.DoWork to load workerData.
 */
using Common.SimpleLogger;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.IO;

namespace Meltalix.Business.Worker
{
    /// <summary>
    /// Podstawa zadań harmonogramu. Init podaje kontekst, sesję i numer wiersza WorkerData;
    /// DoWork klasy pochodnej najpierw woła base.DoWork, które wczytuje dane zadania i ustawienia
    /// programu do kontekstu; Start wykonuje DoWork i zapisuje przebieg w WorkerHistory.
    /// </summary>
    public class WorkerCore
    {
        protected ContextApp context;
        protected WorkerData workerData;
        private int idWorker;
        private DateTime runDate;
        private WorkerResult lastResult;

        public ISession Session { get; private set; }
        public Logger Log { get; private set; }
        public string WorkerName { get; private set; } = string.Empty;
        public string Error { get; protected set; } = string.Empty;
        public bool AutoRun { get; private set; }
        public event WorkerEventHandler WorkerEvent;

        public void Init(ContextApp context, ISession session, bool autoRun, int idWorker, string workerName, string connectionName)
        {
            this.context = context;
            this.Session = session;
            this.AutoRun = autoRun;
            this.idWorker = idWorker;
            this.WorkerName = workerName;
            // An empty or null connectionName puts the logs directly in LOGS_DIR; a name such as
            // "A" gives LOGS_DIR\A, which keeps the logs of each connection apart.
            string dir = string.IsNullOrEmpty(connectionName) ? LogFile.LOGS_DIR : Path.Combine(LogFile.LOGS_DIR, connectionName);
            Log = new Logger(dir, workerName);
        }

        public virtual WorkerResult DoWork()
        {
            Log.Info(">>>>START " + WorkerName);
            // Get returns null when no row has this id, hence the explicit check and exception.
            workerData = Session.Get<WorkerData>(idWorker);
            if (workerData == null)
            {
                throw new Exception("Brak zadania o numerze " + idWorker);
            }

            AppLoader.Load(context, false);
            return new WorkerResult();
        }

        public WorkerResult Start()
        {
            runDate = DateTime.Now;
            try
            {
                lastResult = DoWork();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                Log?.Error(ex);
                lastResult = new WorkerResult();
            }

            AddDBLog();
            // The message depends on lastResult.Success, and Error is appended only for the
            // failure text.
            OnWorkerEvent(lastResult.Success ? "Zadanie " + WorkerName + " zakończone" : "Zadanie " + WorkerName + " zakończone błędem " + Error);
            return lastResult;
        }

        /// <summary>
        /// Zapisuje przebieg w historii zadania i datę ostatniego uruchomienia.
        /// </summary>
        public void AddDBLog()
        {
            // Reuses the row loaded by DoWork. If DoWork failed before loading it, the row is
            // fetched again, and a missing row means nothing is written.
            var data = workerData ?? Session.Get<WorkerData>(idWorker);
            if (data == null)
            {
                return;
            }

            using (var tr = Session.BeginTransaction())
            {
                // runDate is still default only when AddDBLog is called without Start; the start
                // time then equals the write time. IsError is true when no result exists yet.
                Session.Save(new WorkerHistory
                {
                    WorkerData = data,
                    RunDate = runDate == default ? DateTime.Now : runDate,
                    EndDate = DateTime.Now,
                    IsError = lastResult == null || !lastResult.Success
                });
                data.LastRun = runDate == default ? DateTime.Now : runDate;
                Session.Update(data);
                // The history row and LastRun are committed together. If Commit is not reached,
                // disposing the transaction rolls back both.
                tr.Commit();
            }
        }

        protected void OnWorkerEvent(string msg)
        {
            // The event is raised on the thread that runs Start, and nothing happens when no
            // handler is attached.
            WorkerEvent?.Invoke(this, new WorkerEventArgs(msg));
        }
    }
}

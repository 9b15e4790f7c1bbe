/*
 * A worker that plugs into the same WorkerCore and IWorker scheduling as the other synchronization
 * workers, but its DoWork runs only the base step and then reports success without any other work.
 * The IWorker members are explicit implementations that forward to the base class.
 */
using Common.SimpleLogger;
using Meltalix.Business;
using Meltalix.Business.Worker;
using NHibernate;

namespace Common.Synchronizacja
{
    public class EdekSynchroWorker : WorkerCore, IWorker
    {
        public EdekSynchroWorker()
        {

        }
        /// <summary>
        /// Always returns success once the base step has run.
        /// </summary>
        public override WorkerResult DoWork()
        {
            base.DoWork();
            return new WorkerResult()
            {
                Success = true,
            };
        }

        /// <summary>
        /// Explicit IWorker members that only forward to the WorkerCore members.
        /// </summary>
        NHibernate.ISession IWorker.Session => Session;

        SimpleLogger.Logger IWorker.Log => Log;

        string IWorker.WorkerName => WorkerName;

        string IWorker.Error => Error;

        void IWorker.Init(ContextApp context, NHibernate.ISession session, bool autoRun, int idWorker, string workerName, string connectionName)
        {
            Init(context, session, autoRun, idWorker, workerName, connectionName);
        }

        void IWorker.AddDBLog()
        {
            AddDBLog();
        }

        event WorkerEventHandler IWorker.WorkerEvent
        {
            add => WorkerEvent += value;
            remove => WorkerEvent -= value;
        }

        WorkerResult IWorker.Start()
        {
            return Start();
        }
    }
}

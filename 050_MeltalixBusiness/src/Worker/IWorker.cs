using NHibernate;

namespace Meltalix.Business.Worker
{
    /// <summary>
    /// Zadanie harmonogramu (wiersz WorkerData): Init, potem Start, który wykonuje pracę i zapisuje
    /// jej przebieg w historii.
    /// </summary>
    public interface IWorker
    {
        ISession Session { get; }
        Common.SimpleLogger.Logger Log { get; }
        string WorkerName { get; }
        string Error { get; }
        void Init(ContextApp context, ISession session, bool autoRun, int idWorker, string workerName, string connectionName);
        void AddDBLog();
        event WorkerEventHandler WorkerEvent;
        WorkerResult Start();
    }
}

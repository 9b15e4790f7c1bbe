/*
 * Contract for a module worker: Init takes the application context and must come before DoWork,
 * which performs one run.
 */
using Common.Enums;
using Common.SimpleLogger;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;

namespace Zeus.Utils.Workers
{
    public interface IZeusWorker
    {
        ZeusWorkerType ZeusWorkerType { get; }
        Logger Logger { get; }
        void Init(ContextApp context);
        void DoWork(object args);
    }
}

using System;

namespace Meltalix.Business.Worker
{
    public delegate void WorkerEventHandler(object sender, WorkerEventArgs e);

    /// <summary>
    /// Komunikat zadania dla okna, które je uruchomiło.
    /// </summary>
    public class WorkerEventArgs : EventArgs
    {
        public WorkerEventArgs(string msg)
        {
            Msg = msg;
        }

        public string Msg { get; private set; }
    }
}

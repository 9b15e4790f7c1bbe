/*
 * Declares the event argument types and their handler delegates used by the workers and senders:
 * ZeusWorkerEvent carries one progress message, and SendMsgEvent carries none.
 */
using System;

namespace Zeus.Utils.Events
{
    public delegate void ZeusWorkerEventHandler(object sender, ZeusWorkerEvent e);

    public delegate void SendMsgEventHandler(object sender, SendMsgEvent e);

    public class ZeusWorkerEvent : EventArgs
    {
        public string Msg { get; private set; } = string.Empty;

        public ZeusWorkerEvent(string msg)
        {
            this.Msg = msg;
        }
    }

    public class SendMsgEvent : EventArgs
    {
    }
}

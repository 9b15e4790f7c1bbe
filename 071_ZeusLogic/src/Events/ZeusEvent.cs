using System;

namespace Zeus.Logic.Events
{
    public delegate void ZeusEventHandler(object sender, ZeusEvent e);

    public delegate void ZeusErrorEventHandler(object sender, ZeusErrorEvent e);

    /// <summary>
    /// Progress message of an automation step.
    /// </summary>
    public class ZeusEvent : EventArgs
    {
        public string Msg { get; private set; }

        public ZeusEvent(string msg)
        {
            Msg = msg;
        }
    }

    /// <summary>
    /// Error of an automation step; RestartPlatnik asks the caller to close Płatnik.
    /// </summary>
    public class ZeusErrorEvent : EventArgs
    {
        public string Msg { get; private set; }
        public bool RestartPlatnik { get; private set; }

        public ZeusErrorEvent(string msg, bool restartPlatnik)
        {
            Msg = msg;
            RestartPlatnik = restartPlatnik;
        }
    }
}

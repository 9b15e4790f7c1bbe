/*
 * Event argument types and delegates for CRM notifications: a calendar date range, EOD report
 * messages, customer messages and a NazwaUS change. The message and name properties default to
 * empty, are set through the constructor and are only privately settable, so they cannot be
 * changed from outside after construction.
 */
using System;

namespace Common.CRM.Events
{
    public class ChangeKalendarzDatesEvent : EventArgs
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class EODReportEvent : EventArgs
    {
        public string Msg { get; private set; } = string.Empty;

        public EODReportEvent(string msg)
        {
            Msg = msg;
        }
    }

    public delegate void EODReportEventDelegate(EODReportEvent e);

    public class KntEvent : EventArgs
    {
        public string Msg { get; private set; } = string.Empty;

        public KntEvent(string msg)
        {
            Msg = msg;
        }
    }

    public delegate void KntEventHandler(object sender, KntEvent e);

    public class UsChangeEvent : EventArgs
    {
        public string NazwaUS { get; private set; } = string.Empty;

        public UsChangeEvent(string nazwaUS)
        {
            NazwaUS = nazwaUS;
        }
    }

    public delegate void UsChangeEventHandler(object sender, UsChangeEvent e);
}

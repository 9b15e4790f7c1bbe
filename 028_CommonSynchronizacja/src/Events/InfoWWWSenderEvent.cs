/*
 * Event data raised by InfoWWWSender for each progress or error message, with a LogImage icon that
 * is fixed at construction.
 */
using Common.Enums;
using System;

namespace Common.Synchronizacja.Events
{
    public class InfoWWWSenderEvent : EventArgs
    {
        public string Msg { get; set; }
        public LogImage Icon { get; private set; }

        public InfoWWWSenderEvent(string msg, LogImage icon)
        {
            Msg = msg;
            Icon = icon;
        }
    }
}

/*
 * Event data holding one progress message; ProgressDialogWrapperCore raises it only for a
 * non-empty label.
 */
using System;

namespace Common.Core.Events
{
    public class ProgressDialogEvent : System.EventArgs
    {
        public ProgressDialogEvent(string msg)
        {
            this.Message = msg;
        }

        public string Message { get; private set; } = string.Empty;
    }
}

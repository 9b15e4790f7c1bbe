using System;

namespace Common.Symfonia.Events
{
    /// <summary>
    /// Notification passed to a KontoViewDelegate handler.
    /// </summary>
    public class KontoViewEvent : EventArgs
    {
    }
}

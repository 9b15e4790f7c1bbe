/*
 * A log notification with a type, a text and an optional exception. The workers' handlers use the
 * type to choose the log level, and they log the exception instead of the text when one is
 * present.
 */
using Common.Enums;
using System;

namespace TelteVia.Analizer.Events
{
    /// <summary>
    /// Zdarzenie logu
    /// </summary>
    public class LogEvent : EventArgs
    {
        public LogMessageType LogMessageType { get; private set; }
        public string Message { get; private set; }
        public Exception Exception { get; private set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public LogEvent(LogMessageType log_message_type, string message)
        {
            LogMessageType = log_message_type;
            Message = message;
        }
        public LogEvent(LogMessageType log_message_type, string message, Exception ex)
            : this(log_message_type, message)
        {
            Exception = ex;
        }
    }
}

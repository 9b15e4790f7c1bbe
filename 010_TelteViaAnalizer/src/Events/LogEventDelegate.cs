/*
 * Handler signature for receiving a LogEvent.
 */
namespace TelteVia.Analizer.Events
{
    public delegate void LogEventDelegate(LogEvent e);
}

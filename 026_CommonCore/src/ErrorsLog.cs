using System;
using Common.SimpleLogger;

namespace Common.Core
{
    /// <summary>
    /// Log of the errors the screens and connectors catch: written to the program's log (LogFile).
    /// </summary>
    public static class ErrorsLog
    {
        public static void AddErrorLog(Exception ex)
        {
            LogFile.AddLogEx(ex, "ERROR");
        }
    }
}

/*
 * Configures NLog to write Info to Fatal messages to a daily-named file under the per-user data
 * folder, replacing any earlier NLog configuration.
 */
using NLog;
using NLog.Config;
using NLog.Targets;
using System;
using System.IO;

namespace Meltalix.Business
{
    public class MeltalixLogs
    {
        public void Init()
        {
            LoggingConfiguration config = new LoggingConfiguration();
            string logFilePath = Path.Combine(ContextApp.PROGRAM_DATA_USER_DIR, "meltalix_logs");
            if (!Directory.Exists(logFilePath))
            {
                Directory.CreateDirectory(logFilePath);
            }

            // The date is fixed when Init runs, as log_dd_MM_yyyy.txt. A session running past
            // midnight keeps writing to the file of the day it started.
            FileTarget logfile = new FileTarget("logfile")
            {
                FileName = Path.Combine(logFilePath, string.Format("log_{0:dd_MM_yyyy}.txt", DateTime.Today))
            };
            config.AddRule(LogLevel.Info, LogLevel.Fatal, logfile);

            LogManager.Configuration = config;

        }
    }
}

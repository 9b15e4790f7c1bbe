using System;
using System.IO;

namespace Common.SimpleLogger
{
    /// <summary>
    /// Log of the programs and services: one file a day under LOGS_DIR, and for a client login a
    /// file of its own (login_yyyy-MM-dd.log) beside it.
    /// </summary>
    public static class LogFile
    {
        public static string LOGS_DIR = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs");

        public static void AddLog(string msg)
        {
            AddLog2(msg, string.Empty);
        }

        /// <summary>
        /// An empty login writes to the main log.
        /// </summary>
        public static void AddLog2(string msg, string login = "")
        {
            string name = DateTime.Today.ToString("yyyy-MM-dd") + ".log";
            if (!string.IsNullOrEmpty(login))
            {
                name = login + "_" + name;
            }

            LogWriter.Write(LOGS_DIR, name, msg);
        }

        public static void AddLogEx(Exception ex, string msg)
        {
            AddLog2(msg + " " + ex, string.Empty);
        }
    }
}

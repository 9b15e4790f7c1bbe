using System;
using System.IO;
using System.Text;

namespace Common.SimpleLogger
{
    /// <summary>
    /// Appends timestamped lines to a log file. Writes from parallel jobs are serialised, and a
    /// failed write is dropped so that logging never stops the caller.
    /// </summary>
    internal static class LogWriter
    {
        private static readonly object sync = new object();

        internal static void Write(string dir, string fileName, string msg)
        {
            try
            {
                lock (sync)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, fileName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
            }
        }
    }
}

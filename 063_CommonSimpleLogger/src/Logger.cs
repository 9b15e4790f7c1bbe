using System;

namespace Common.SimpleLogger
{
    /// <summary>
    /// Log of one worker: lines go to name_yyyy-MM-dd.log in the folder given.
    /// </summary>
    public class Logger
    {
        private readonly string dir;
        private readonly string name;

        public Logger(string dir, string name)
        {
            this.dir = dir;
            this.name = name;
        }

        public void Info(string msg)
        {
            Write("INFO " + msg);
        }

        public void Error(string msg)
        {
            Write("ERROR " + msg);
        }

        public void Error(Exception ex)
        {
            Write("ERROR " + ex);
        }

        public void Error(string msg, Exception ex)
        {
            Write("ERROR " + msg + " " + ex);
        }

        private void Write(string line)
        {
            LogWriter.Write(dir, name + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".log", line);
        }
    }
}

namespace Zeus.Utils.UI.Items
{
    /// <summary>
    /// Kind of a progress report: a log line, the progress bar's range, or the end of the run.
    /// </summary>
    public enum LogItemFlag { Log = 0, Progress = 1, End = 2 }

    /// <summary>
    /// One progress report of a worker for the log window.
    /// </summary>
    public class LogItem
    {
        public LogItemFlag Flag { get; set; }
        public int Value { get; set; }
        public int MaxValue { get; set; }
        public string Label { get; set; } = string.Empty;

        public LogItem()
        {
        }

        public LogItem(LogItemFlag flag)
        {
            Flag = flag;
        }
    }
}

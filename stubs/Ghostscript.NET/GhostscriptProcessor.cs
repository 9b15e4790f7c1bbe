// Stand-in for Ghostscript.NET.Processor: Process runs Debian's `gs` with the given switches.
using System;
using System.Text.RegularExpressions;

namespace Ghostscript.NET.Processor
{
    public class GhostscriptProcessorEventArgs : EventArgs
    {
    }

    public class GhostscriptProcessorProcessingEventArgs : EventArgs
    {
        public int CurrentPage { get; private set; }
        public int TotalPages { get; private set; }

        public GhostscriptProcessorProcessingEventArgs(int currentPage, int totalPages)
        {
            CurrentPage = currentPage;
            TotalPages = totalPages;
        }
    }

    public class GhostscriptProcessor : IDisposable
    {
        public event EventHandler<GhostscriptProcessorProcessingEventArgs> Processing;
        public event EventHandler<GhostscriptProcessorEventArgs> Completed;

        /// <summary>
        /// Runs gs with args (switches and input files as on its command line). Processing is
        /// raised for each "Page N" that gs prints (none under -q); Completed once gs has ended
        /// without error.
        /// </summary>
        public void Process(string[] args)
        {
            int total = 0;
            GsRunner.Run(args, line =>
            {
                Match m = Regex.Match(line, @"^Processing pages \d+ through (\d+)\.");
                if (m.Success) total = int.Parse(m.Groups[1].Value);
                m = Regex.Match(line, @"^Page (\d+)$");
                if (m.Success) Processing?.Invoke(this, new GhostscriptProcessorProcessingEventArgs(int.Parse(m.Groups[1].Value), total));
            });
            Completed?.Invoke(this, new GhostscriptProcessorEventArgs());
        }

        public void Dispose()
        {
        }
    }
}

// Stand-in for Ghostscript.NET: runs Debian's `gs` program as a child process.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Ghostscript.NET
{
    internal static class GsRunner
    {
        /// <summary>Program name or path; GS_PATH overrides the default `gs` on PATH.</summary>
        internal static string GsPath => Environment.GetEnvironmentVariable("GS_PATH") ?? "gs";

        /// <summary>
        /// Runs gs with args, passes each stdout line to onLine and returns stdout; a non-zero exit
        /// code throws with gs's own messages.
        /// </summary>
        internal static string Run(IEnumerable<string> args, Action<string> onLine = null)
        {
            var psi = new ProcessStartInfo(GsPath)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            var sb = new StringBuilder();
            foreach (string a in args)
            {
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(Quote(a));
            }
            psi.Arguments = sb.ToString();

            var output = new StringBuilder();
            var errors = new StringBuilder();
            using (var p = new Process { StartInfo = psi })
            {
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (errors) errors.AppendLine(e.Data); };
                p.Start();
                p.BeginErrorReadLine();
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null)
                {
                    output.AppendLine(line);
                    onLine?.Invoke(line);
                }
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new GhostscriptException(string.Format("gs exit code {0}: {1}{2}", p.ExitCode, errors, output));
            }
            return output.ToString();
        }

        private static string Quote(string a)
        {
            if (a.Length > 0 && a.IndexOfAny(new[] { ' ', '"', '\t' }) < 0) return a;
            return "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }

    public class GhostscriptException : Exception
    {
        public GhostscriptException(string message) : base(message) { }
    }
}

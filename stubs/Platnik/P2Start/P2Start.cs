// Stand-in for Płatnik's launcher P2Start.exe: starts Platnik.exe from the same folder, waits
// until it has written its process id, and exits.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace PlatnikStandIn
{
    internal static class P2Start
    {
        private static int Main()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            var pid = Path.Combine(dir, "Platnik.pid");
            var p = Process.Start(new ProcessStartInfo(Path.Combine(dir, "Platnik.exe")) { UseShellExecute = false, WorkingDirectory = dir });
            for (int i = 0; i < 300 && !File.Exists(pid) && !p.HasExited; i++)
                Thread.Sleep(100);
            return File.Exists(pid) ? 0 : 1;
        }
    }
}

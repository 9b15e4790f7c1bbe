// The SQL Server stand-in (stubs/SqlServer) for the tests: started as its own process under mono on a
// free port of 127.0.0.1 with one SQL login; its databases are the GT company files under
// INSERT_GT_DATA_DIR and the nexo ones under SFERA_DATA_DIR (the folders given here). Server is the
// name the clients give as Data Source ("127.0.0.1,port"), which also names the stores' folders.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Meltalix.Business.Tests
{
    public class SqlServerStandIn : IDisposable
    {
        private readonly Process process;

        public const string User = "sa";
        public const string Password = "Tajne.123";

        public string Server { get; }

        public SqlServerStandIn(string gtDataDir, string sferaDataDir)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = "127.0.0.1," + port;
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" --port " + port + " --login " + User + ":" + Password)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["INSERT_GT_DATA_DIR"] = gtDataDir;
            psi.EnvironmentVariables["SFERA_DATA_DIR"] = sferaDataDir;
            process = Process.Start(psi);
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("SqlServer: " + e.Data); };
            process.BeginErrorReadLine();
            var line = process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("listening"))
                throw new InvalidOperationException("SQL Server stand-in did not start");
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit(5000);
            process.Dispose();
        }
    }
}

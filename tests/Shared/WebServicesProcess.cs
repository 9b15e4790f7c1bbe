// Starts the stand-in of the outside web services (stubs/WebServices, copied beside the test) as
// its README command does, on a free port of 127.0.0.1 with a data folder of its own in the temp
// folder, which the test fills; the process is ended and the folder deleted on Dispose.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Meltalix.Tests.Shared
{
    public class WebServicesProcess : IDisposable
    {
        private readonly Process process;

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "meltalix-webservices-" + Guid.NewGuid().ToString("N"));
        public string Url { get; }

        public WebServicesProcess()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServices.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + Folder + "\"") { UseShellExecute = false });
            for (int i = 0; i < 600; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Writes a data file (relative name, e.g. "wl/podmioty.json").
        /// </summary>
        public void Zapisz(string plik, string json)
        {
            string sciezka = Path.Combine(Folder, plik);
            Directory.CreateDirectory(Path.GetDirectoryName(sciezka));
            File.WriteAllText(sciezka, json);
        }

        public string Wczytaj(string plik)
        {
            string sciezka = Path.Combine(Folder, plik);
            return File.Exists(sciezka) ? File.ReadAllText(sciezka) : null;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit(5000);
            Directory.Delete(Folder, true);
        }
    }
}

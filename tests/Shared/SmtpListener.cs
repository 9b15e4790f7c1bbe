/*
 * Runs a small SMTP responder on a loopback port so a test can point a mail sender at Port and
 * then read what arrived. The constructor starts listening and a background thread accepts clients
 * one at a time, running each session through to QUIT or disconnect before the next accept. Stop
 * ends listening, and the SocketException the blocked accept then throws ends that thread.
 */
using MimeKit;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Meltalix.Mailing.Tests
{
    /// <summary>
    /// SMTP server on 127.0.0.1 for the tests: takes every session (AUTH accepted) and keeps the
    /// messages it was given and the RCPT addresses.
    /// </summary>
    public class SmtpListener
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port; Port reads the one actually bound.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public List<MimeMessage> Messages { get; } = new List<MimeMessage>();
        public List<string> Recipients { get; } = new List<string>();
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public SmtpListener()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Sessions run in turn on this one thread, so a second client waits until the
                    // first finishes.
                    while (true)
                        Session(listener.AcceptTcpClient());
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Stop();

        void Session(TcpClient c)
        {
            using (c)
            {
                var r = new StreamReader(c.GetStream());
                var w = new StreamWriter(c.GetStream()) { NewLine = "\r\n", AutoFlush = true };
                w.WriteLine("220 localhost");
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    string cmd = line.ToUpperInvariant();
                    if (cmd.StartsWith("EHLO")) { w.WriteLine("250-localhost"); w.WriteLine("250 AUTH PLAIN LOGIN"); }
                    else if (cmd.StartsWith("AUTH")) w.WriteLine("235 ok");
                    else if (cmd.StartsWith("RCPT TO:")) { lock (Recipients) Recipients.Add(line.Substring(8).Trim('<', '>', ' ')); w.WriteLine("250 ok"); }
                    else if (cmd == "DATA")
                    {
                        w.WriteLine("354 go");
                        var data = new StringBuilder();
                        // A leading dot added by the sender is stripped ("..x" becomes ".x") and
                        // CRLF is put back before MimeKit parses the text.
                        while ((line = r.ReadLine()) != ".")
                            data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        lock (Messages)
                            Messages.Add(MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(data.ToString()))));
                        w.WriteLine("250 queued");
                    }
                    else if (cmd == "QUIT") { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 ok");
                }
            }
        }
    }
}

using MimeKit;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Mailer.Tests
{
    public class MailServiceTests
    {
        /// <summary>
        /// SMTP server for one session on 127.0.0.1: takes AUTH, keeps the RCPT addresses and the DATA text.
        /// </summary>
        static (List<string> rcpt, string data) Receive(TcpListener listener)
        {
            var rcpt = new List<string>();
            var data = new StringBuilder();
            using (var c = listener.AcceptTcpClient())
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
                    else if (cmd.StartsWith("RCPT TO:")) { rcpt.Add(line.Substring(8).Trim('<', '>', ' ')); w.WriteLine("250 ok"); }
                    else if (cmd == "DATA")
                    {
                        w.WriteLine("354 go");
                        while ((line = r.ReadLine()) != ".")
                            data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        w.WriteLine("250 queued");
                    }
                    else if (cmd == "QUIT") { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 ok");
                }
            }
            return (rcpt, data.ToString());
        }

        [Fact]
        public void SendMessage_HtmlZZalacznikiemIUkrytaKopia()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            (List<string> rcpt, string data) got = default;
            var server = new Thread(() => got = Receive(listener));
            server.IsBackground = true;
            server.Start();
            string att = Path.Combine(Path.GetTempPath(), "faktura_" + Path.GetRandomFileName() + ".pdf");
            File.WriteAllText(att, "%PDF-1.4 test");

            var setting = new MailSetting { Server = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port, User = "biuro@test.local", Password = "haslo", Nadawca = "Biuro" };
            new MailService(setting).SendMessage("Dokumenty firmy", "<p>Witaj</p>", new List<string> { att, att + ".brak" }, "ukryty@test.local", "a@test.local", "", " b@test.local ");
            Assert.True(server.Join(30000));
            listener.Stop();

            var (rcpt, data) = got;
            Assert.Equal(new[] { "a@test.local", "b@test.local", "ukryty@test.local" }, rcpt);
            var msg = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(data)));
            Assert.Equal("Dokumenty firmy", msg.Subject);
            Assert.Equal("biuro@test.local", msg.From.Mailboxes.Single().Address);
            Assert.Equal(new[] { "a@test.local", "b@test.local" }, msg.To.Mailboxes.Select(m => m.Address));
            Assert.Empty(msg.Bcc);
            Assert.Equal("<p>Witaj</p>", msg.HtmlBody);
            var part = (MimePart)msg.Attachments.Single();
            Assert.Equal(Path.GetFileName(att), part.FileName);
            var content = new MemoryStream();
            part.Content.DecodeTo(content);
            Assert.Equal("%PDF-1.4 test", Encoding.UTF8.GetString(content.ToArray()));
        }
    }
}

using Common.Functions;
using Common.Settings;
using Mailer;
using Meltalix.Business;
using Meltalix.DB.Model;
using MimeKit;
using Npgsql;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Common.MailClient.Tests
{
    public class MailSenderTests
    {
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_MAILCLIENT_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_mailclient_test;Username=meltalix;Password=meltalix";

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
        public void SendMessage_WysylaPrzezSmtpIZapisujeWiadomosc()
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn))
                    cmd.ExecuteNonQuery();
            }
            var csb = new NpgsqlConnectionStringBuilder(ConnectionString);
            ContextApp.PROGRAM_DATA_DIR = Path.Combine(Path.GetTempPath(), "meltalix-mailclient-tests-" + Guid.NewGuid().ToString("N"));
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            settings.Settings.Server = csb.Host + ":" + csb.Port;
            settings.Settings.Database = csb.Database;
            settings.Settings.UserID = csb.Username;
            settings.Settings.Password = csb.Password.Encrypt();
            settings.Save();
            var ctx = new ContextApp(null);
            ctx.InitDbSession(ApplicationSettings.GetConnectionItems(ctx.Settings.Settings)[0]);
            try
            {
                var user = new Users { Name = "jan", Rules = new Rules { Name = "Administrator" } };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(user.Rules);
                    ctx.DbSession.Save(user);
                    tr.Commit();
                }
                ctx.DbSession.Clear();
                ctx.InitLoginUser(ctx.DbSession.Get<Users>(user.ID));

                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                (List<string> rcpt, string data) got = default;
                var server = new Thread(() => got = Receive(listener)) { IsBackground = true };
                server.Start();
                var set = new MailSetting { Server = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port, User = "biuro@test.local", Password = "haslo" };

                var sender = new MailSender();
                sender.SendMessage(ctx, set, "Potwierdzenie odbioru", "<p>Dokumenty dotarły</p>", null, "klient@test.local");
                Assert.True(server.Join(30000));
                listener.Stop();

                Assert.Equal(new[] { "klient@test.local" }, got.rcpt);
                var msg = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(got.data)));
                Assert.Equal("Potwierdzenie odbioru", msg.Subject);
                Assert.Equal("biuro@test.local", msg.From.Mailboxes.Single().Address);
                Assert.Equal("<p>Dokumenty dotarły</p>", msg.HtmlBody);

                ctx.DbSession.Clear();
                var stored = ctx.DbSession.Get<EmailMessage>(sender.Message.ID);
                Assert.Equal("klient@test.local", stored.EmailTo);
                Assert.Equal("Potwierdzenie odbioru", stored.Subject);
                Assert.Equal(0, stored.Attachment);
                Assert.Equal(user.ID, stored.Users.ID);
            }
            finally
            {
                ctx.CloseDb();
            }
        }
    }
}

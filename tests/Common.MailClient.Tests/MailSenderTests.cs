/*
 * Sends one HTML message through a local SMTP listener, then checks what the listener received and
 * the EmailMessage row saved by the sender. A user is saved and logged in first because the stored
 * message must point at that user.
 */
using Common.Functions;
using Common.Settings;
using Mailer;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Mailing.Tests;
using Meltalix.Tests.Shared;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Common.MailClient.Tests
{
    public class MailSenderTests
    {
        /// <summary>
        /// An environment variable overrides the default local database.
        /// </summary>
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_MAILCLIENT_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_mailclient_test;Username=meltalix;Password=meltalix";

        [Fact]
        public void SendMessage_WysylaPrzezSmtpIZapisujeWiadomosc()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-mailclient-tests-");
            var ctx = new ContextApp(null);
            ctx.InitDbSession(ApplicationSettings.GetConnectionItems(ctx.Settings.Settings)[0]);
            try
            {
                var user = new Users { Name = "jan", Rules = new Rules { Name = "Administrator" } };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    // Rules is saved before the user that refers to it.
                    ctx.DbSession.Save(user.Rules);
                    ctx.DbSession.Save(user);
                    tr.Commit();
                }
                // Clearing the session makes the Get below load the user from the database rather
                // than the session cache; the second Clear does the same for the stored message.
                ctx.DbSession.Clear();
                ctx.InitLoginUser(ctx.DbSession.Get<Users>(user.ID));

                var smtp = new SmtpListener();
                var set = new MailSetting { Server = "127.0.0.1", Port = smtp.Port, User = "biuro@test.local", Password = "haslo" };

                var sender = new MailSender();
                sender.SendMessage(ctx, set, "Potwierdzenie odbioru", "<p>Dokumenty dotarły</p>", null, "klient@test.local");
                // The listener is stopped before the asserts read what it collected.
                smtp.Stop();

                Assert.Equal(new[] { "klient@test.local" }, smtp.Recipients);
                var msg = smtp.Messages.Single();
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
                // The database is closed even when an assertion fails.
                ctx.CloseDb();
            }
        }
    }
}

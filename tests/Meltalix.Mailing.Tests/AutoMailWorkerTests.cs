/*
 * Runs AutoMailWorker as the service would, against a freshly prepared database and a local SMTP
 * listener. Each test seeds users, clients and a WorkerData row, then clears the session so the
 * worker reads committed data. Uruchom stores the mail settings as JSON configuration, starts the
 * worker and stops the listener. The tests then read the single sent message and compare its
 * recipient, subject and HTML body with figures from the seeded rows or from a local SOAP
 * endpoint.
 */
using Common.Enums;
using Common.Functions;
using Common.Settings;
using Meltalix.Business;
using Meltalix.Business.Tests;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace Meltalix.Mailing.Tests
{
    public class AutoMailWorkerTests
    {
        /// <summary>
        /// The environment variable overrides the local default connection string.
        /// </summary>
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_MAILING_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_mailing_test;Username=meltalix;Password=meltalix";

        /// <summary>
        /// Stores the mail settings, sending through the SMTP listener, and runs the worker of row
        /// idWorker as the service does.
        /// </summary>
        static Meltalix.Business.Worker.WorkerResult Uruchom(ContextApp context, int idWorker, SmtpListener smtp, MailSytemItem ustawienia)
        {
            ustawienia.MailSetting = new Mailer.MailSetting { Server = "127.0.0.1", Port = smtp.Port, User = "powiadomienia@biuro.test" };
            // The settings are saved as JSON under MailSystemSetting in the database
            // configuration, which is where the worker, given only the context and the row id,
            // must find them.
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MailSystemSetting, JsonConvert.SerializeObject(ustawienia), context.DbSession);

            var worker = new AutoMailWorker();
            // Binds the worker to the WorkerData row saved by the test, through its id.
            worker.Init(context, context.DbSession, true, idWorker, "AutoMail", null);
            var res = worker.Start();
            // The listener is stopped after the worker returns, before the test reads its
            // messages.
            smtp.Stop();
            return res;
        }

        /// <summary>
        /// The worker with the combined activity report on: the counts and documents per hour of
        /// yesterday come from the invoices the user approved or corrected, and the mail goes to
        /// the listed user through the SMTP listener.
        /// </summary>
        [Fact]
        public void RaportAktywnosciZbiorczyLiczonyZBazy()
        {
            // With the invariant culture, numbers render as 2.00 with a dot, which the expected
            // HTML fragments depend on.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            ProgramDatabase.Prepare(ConnectionString, "meltalix-mailing-tests-");
            var smtp = new SmtpListener();

            var context = new ContextApp(null);
            context.InitDbSession(ApplicationSettings.GetConnectionItems(context.Settings.Settings)[0]);
            var s = context.DbSession;
            var anna = new Users { Name = "anna", ImieNazwisko = "Anna Nowak", Email = "anna@biuro.test" };
            var szef = new Users { Name = "szef", ImieNazwisko = "Jan Szef", Email = "szef@biuro.test" };
            // Ten o'clock yesterday, so these approvals fall into yesterday, this week and this
            // month.
            var wczoraj = DateTime.Today.AddDays(-1).AddHours(10);
            int idWorker;
            using (var t = s.BeginTransaction())
            {
                s.Save(anna);
                s.Save(szef);
                // Anna is the client's user, so she is the one reported; the other user owns no
                // client.
                var k = new Kontrahenci { Nazwa = "Klient Sp. z o.o.", NIP = "6770317026", OptimaLogin = "KLIENT", Aktywny = true, Users = anna };
                s.Save(k);
                // two scans in one hour, one corrected earlier in 10 minutes, one EVA invoice in one hour,
                // one scan approved by another user, one approved before the month
                void Faktura(string kto, DateTime kiedy, int ms, DaneFakturyType typ, int? poprawil) => s.Save(new DaneFaktury
                {
                    Kontrahent = k, Zatwierdzil = kto, DataZatwierdzenia = kiedy, CzasWprowadzenia = ms, DaneFakturyType = typ, Poprawil = poprawil
                });
                // Two plain approvals of 30 minutes each: a count of 2 in 1 hour gives the
                // expected Meltalix rate of 2.00 per hour.
                Faktura("anna", wczoraj, 1800000, DaneFakturyType.Meltalix, null);
                Faktura("anna", wczoraj, 1800000, DaneFakturyType.Meltalix, null);
                // Corrected by the other user, this one counts under the assistant mode: 1 invoice
                // in 10 minutes gives 6.00 per hour.
                Faktura("anna", wczoraj, 600000, DaneFakturyType.Meltalix, szef.ID);
                // One EVA invoice in an hour gives 1.00 per hour. SUMA is 2+1+1 = 4 and the
                // average rate is (2+6+1)/3 = 3.00.
                Faktura("anna", wczoraj, 3600000, DaneFakturyType.EVA, null);
                // Approved by the other user, so it adds nothing to Anna's figures.
                Faktura("szef", wczoraj, 600000, DaneFakturyType.Meltalix, null);
                // Two months back, so it falls outside the day, week and month columns.
                Faktura("anna", DateTime.Today.AddMonths(-2), 600000, DaneFakturyType.Meltalix, null);
                // The worker row the service would load; Init receives its id.
                var w = new WorkerData { Name = "AutoMail", Active = true, Freq = 1, AssemblyName = "Meltalix.Mailing", ClassName = "Meltalix.Mailing.AutoMailWorker", AddDate = DateTime.Now, UserAdd = "test", EditUser = "test" };
                s.Save(w);
                idWorker = w.ID;
                t.Commit();
            }
            // the worker reads what was saved, as in a fresh session of the service
            s.Clear();
            // The combined report is on, and it goes only to the user whose id is in the send
            // list.
            var res = Uruchom(context, idWorker, smtp, new MailSytemItem
            {
                AktywnoscKlientaAllCheck = true,
                AktywnoscAllSendMailList = szef.ID.ToString()
            });

            Assert.True(res.Success);
            var msg = smtp.Messages.Single();
            // Distinct allows the address to appear more than once in To, while still requiring a
            // single recipient.
            Assert.Equal("szef@biuro.test", msg.To.Mailboxes.Select(m => m.Address).Distinct().Single());
            Assert.Equal("Powiadomienia Meltalix - raport aktywności zbiorczy", msg.Subject);
            string html = msg.HtmlBody;
            // yesterday, this week, this month
            Assert.Contains("<td>Ilość faktur zatwierdzonych (Meltalix)</td><td>Anna Nowak</td><td>2.00</td><td>2.00</td><td>2.00</td>", html);
            Assert.Contains("<td>Ilość faktur zatwierdzonych (Tryb asystencki)</td><td>Anna Nowak</td><td>1.00</td>", html);
            Assert.Contains("<td>SUMA</td><td>Anna Nowak</td><td>4.00</td>", html);
            Assert.Contains("<td>Wydajność (Meltalix)</td><td>Anna Nowak</td><td>2.00</td>", html);
            Assert.Contains("<td>Wydajność (Tryb asystencki)</td><td>Anna Nowak</td><td>6.00</td>", html);
            Assert.Contains("<td>Wydajność (Eva)</td><td>Anna Nowak</td><td>1.00</td>", html);
            Assert.Contains("<td>Średnia wydajność</td><td>Anna Nowak</td><td>3.00</td>", html);
            // the other user has no clients of their own, so only Anna is in the report
            Assert.DoesNotContain("Jan Szef</td><td>", html);
            // A new session reads LastRun as the worker committed it at the end of its run.
            using (var s2 = DbCore.GetCurrentSession())
                Assert.NotNull(s2.Get<WorkerData>(idWorker).LastRun);
            context.CloseDb();
        }

        /// <summary>
        /// The worker with the payroll digest on: the client's payroll messages of yesterday, asked
        /// from the platform (stand-in) by the client's NIP, go to the client's payroll supervisor;
        /// older messages, already sent in earlier days' digests, are not asked for again.
        /// </summary>
        [Fact]
        public void AktywnoscKadryZaPoprzedniDzien()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            ProgramDatabase.Prepare(ConnectionString, "meltalix-mailing-tests-");
            var smtp = new SmtpListener();
            // One message from yesterday and one from two days ago; only the first may reach the
            // digest.
            var wiadomosci = new[]
            {
                Tuple.Create(DateTime.Today.AddDays(-1).AddHours(9), "Nowy pracownik: Jan Kowalski"),
                Tuple.Create(DateTime.Today.AddDays(-2).AddHours(9), "Zwolnienie lekarskie: Ewa Lis")
            };
            // Wraps a method's result parts in an RPC-encoded SOAP response whose element is the
            // method name plus Response, followed by a time element.
            string Wynik(string metoda, string czesci) => "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\">"
                + "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><tns:" + metoda + "Response xmlns:tns=\"urn:MeltalixWebApi\">" + czesci + "<time xsi:type=\"xsd:integer\">0</time></tns:" + metoda + "Response></soap:Body></soap:Envelope>";
            // the platform answers the client's messages from the day asked onward
            var portal = new LocalHttpStandIn((path, body) =>
            {
                // The first child of the SOAP Body is the call, and its local name is the method
                // asked for.
                XElement wywolanie = XDocument.Parse(body).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
                string metoda = wywolanie.Name.LocalName;
                // The session key call is answered first, with no message lookup.
                if (metoda == "getMeltalixSessionKey")
                    return Tuple.Create(200, "text/xml; charset=utf-8", Wynik(metoda, "<sessionKey xsi:type=\"xsd:string\">klucz</sessionKey>"));
                // The start argument is read as a date, and only messages at or after it are
                // returned. This filter is what keeps the older message out when the worker asks
                // from yesterday.
                var od = DateTime.Parse(wywolanie.Elements().First(e => e.Name.LocalName == "start").Value, CultureInfo.InvariantCulture);
                var lista = wiadomosci.Where(w => w.Item1 >= od).ToList();
                // The messages are returned as a SOAP array of items carrying the client's NIP, so
                // the worker can match them to the seeded client.
                return Tuple.Create(200, "text/xml; charset=utf-8", Wynik(metoda, "<items xsi:type=\"soapenc:Array\" soapenc:arrayType=\"tns:inboxItemEx[" + lista.Count + "]\">"
                    + string.Concat(lista.Select(w => "<item xsi:type=\"tns:inboxItemEx\"><id xsi:type=\"xsd:string\">1</id><nip xsi:type=\"xsd:string\">6770317026</nip><time xsi:type=\"xsd:string\">" + w.Item1.ToString("yyyy-MM-dd HH:mm:ss")
                        + "</time><text xsi:type=\"xsd:string\">" + w.Item2 + "</text><type xsi:type=\"xsd:integer\">2</type></item>")) + "</items>"));
            });
            // Settings.Default is reached by reflection, and the service address is set to the
            // local endpoint.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["Meltalix_Business_MeltalixService_MeltalixService"] = portal.Url + "service.soap";

            var context = new ContextApp(null);
            context.InitDbSession(ApplicationSettings.GetConnectionItems(context.Settings.Settings)[0]);
            var s = context.DbSession;
            var ewa = new Users { Name = "ewa", ImieNazwisko = "Ewa Kadrowa", Email = "kadry@biuro.test" };
            int idWorker;
            using (var t = s.BeginTransaction())
            {
                s.Save(ewa);
                // The client's payroll supervisor is the user who must receive the digest.
                s.Save(new Kontrahenci { Nazwa = "Klient Sp. z o.o.", NIP = "6770317026", OptimaLogin = "KLIENT", Aktywny = true, OpiekunKadry = ewa });
                var w = new WorkerData { Name = "AutoMail", Active = true, Freq = 1, AssemblyName = "Meltalix.Mailing", ClassName = "Meltalix.Mailing.AutoMailWorker", AddDate = DateTime.Now, UserAdd = "test", EditUser = "test" };
                s.Save(w);
                idWorker = w.ID;
                t.Commit();
            }
            s.Clear();
            // Only the payroll digest option is on.
            var res = Uruchom(context, idWorker, smtp, new MailSytemItem { AktywnoscKlientaKadryApi = true });
            // The endpoint is closed once the worker has finished.
            portal.Dispose();

            Assert.True(res.Success);
            var msg = smtp.Messages.Single();
            Assert.Equal("kadry@biuro.test", msg.To.Mailboxes.Select(m => m.Address).Distinct().Single());
            // The subject carries yesterday's date in dd-MM-yyyy form.
            Assert.Equal($"Powiadomienia Meltalix - dla działu kadrowego - aktywność klienta w dniu {DateTime.Today.AddDays(-1):dd-MM-yyyy}", msg.Subject);
            Assert.Contains("Nowy pracownik: Jan Kowalski", msg.HtmlBody);
            Assert.DoesNotContain("Zwolnienie lekarskie: Ewa Lis", msg.HtmlBody);
            context.CloseDb();
        }
    }
}

using Common.Enums;
using Common.SimpleLogger;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.Business.Tests;
using Meltalix.DB.Model;
using Meltalix.Mailing.Tests;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using NHibernate.Linq;
using Xunit;
using static SpyService.Tests.SpyFixture;

namespace SpyService.Tests
{
    [Collection("Spy")]
    public class WorkerJobTests
    {
        readonly SpyFixture fx;

        public WorkerJobTests(SpyFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>
        /// Stores an active daily row with no LastRun and weekends allowed; the tests expect it to
        /// run on the first Execute, whatever the weekday.
        /// </summary>
        static WorkerData Zadanie(string nazwa, string assembly, string klasa)
        {
            var w = new WorkerData { Name = nazwa, Active = true, Freq = 1, FreqType = FreqType.Dzien, RunWeekend = true, AssemblyName = assembly, ClassName = klasa, AddDate = DateTime.Now, UserAdd = "test", EditUser = "test" };
            using (var s = DbCore.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                s.Save(w);
                t.Commit();
            }
            return w;
        }

        /// <summary>
        /// The history collection is loaded while the session is open so the tests can read it
        /// after the session is disposed.
        /// </summary>
        static WorkerData Odczytaj(WorkerData w)
        {
            using (var s = DbCore.GetCurrentSession())
            {
                var r = s.Get<WorkerData>(w.ID);
                NHibernate.NHibernateUtil.Initialize(r.WorkerHistory);
                return r;
            }
        }

        /// <summary>
        /// The service's second job: the AutoMailWorker row runs, the absence notice goes to the
        /// listed user through the SMTP listener, and the run is in LastRun and the history.
        /// </summary>
        [Fact]
        public void WorkerJobUruchamiaAutoMailWorker()
        {
            // Started first, because its port goes into the mail settings saved below.
            var smtp = new SmtpListener();
            var kierownik = new Users { Name = "kierownik", ImieNazwisko = "Ewa Kierownik", Email = "ewa@biuro.test" };
            var pracownik = new Users { Name = "piotr", ImieNazwisko = "Piotr Chory" };
            using (var s = DbCore.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                s.Save(kierownik);
                s.Save(pracownik);
                // The absence covers today (yesterday to the day after tomorrow); its description
                // holds angle brackets so the test can check that the mail's HTML escapes them.
                s.Save(new NieobecnosciPrac { Pracownik = pracownik, StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(2), Powod = NieobecnoscPowod.L4, Opis = "<grypa>" });
                t.Commit();
            }
            // The send list holds user IDs, so the notice is addressed to kierownik's e-mail;
            // pracownik has no address and appears only as a table row.
            using (var s = DbCore.GetCurrentSession())
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MailSystemSetting, JsonConvert.SerializeObject(new MailSytemItem
                {
                    Nieobecnosci = true,
                    NieobecnosciSendMailList = kierownik.ID.ToString(),
                    MailSetting = new Mailer.MailSetting { Server = "127.0.0.1", Port = smtp.Port, User = "powiadomienia@biuro.test" }
                }), s);
            var w = Zadanie("AutoMail", "Meltalix.Mailing", "Meltalix.Mailing.AutoMailWorker");

            new WorkerJob().Execute();
            // The job closes the factory it opened, so it is opened again before any further
            // query.
            Polacz();
            smtp.Stop();

            // Single also proves the job sent exactly one message.
            var msg = smtp.Messages.Single();
            Assert.Equal("ewa@biuro.test", msg.To.Mailboxes.Single().Address);
            Assert.StartsWith("Powiadomienia Meltalix - nieobecności pracowników na dzień", msg.Subject);
            Assert.Contains("<td>Piotr Chory</td><td>Zwolnienie L4 (&lt;grypa&gt;)</td>", msg.HtmlBody);
            var r = Odczytaj(w);
            Assert.NotNull(r.LastRun);
            Assert.False(r.WorkerHistory.Single().IsError);
        }

        /// <summary>
        /// Common.Scan's ScanDownloaderWorker, shipped beside the service, through the service's job:
        /// the licence state (the OCR panel's address, Konfiguracja UrlOcr) is loaded before the run,
        /// so the client's waiting invoice comes from the online panel (stand-in) into DaneFaktury
        /// with its PDF, and the panel is told it was taken.
        /// </summary>
        [Fact]
        public void WorkerJobPobieraFakturyKlientaZPaneluOnline()
        {
            var k = fx.Klient("pobieranie");
            k.NIP = "5250001009";
            using (var s = DbCore.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                s.Update(k);
                t.Commit();
            }
            string url = null;
            string xml = DalreFen.DaneFaktury.Faktura.SerializeObject(new DalreFen.DaneFaktury.Faktura());
            using (var panel = new LocalHttpStandIn((path, body) =>
            {
                if (path.StartsWith("/login"))
                    return Tuple.Create(200, "application/json", "{\"token\":\"t1\"}");
                if (path.StartsWith("/invoices?nip=5250001009"))
                    return Tuple.Create(200, "application/json", "[\"IDX-1\"]");
                if (path.StartsWith("/invoice?nip=5250001009&indeks=IDX-1"))
                    return Tuple.Create(200, "application/json", JsonConvert.SerializeObject(new { Indeks = "IDX-1", DataSkanowania = "01.03.2024 10:00:00", DocUrl = url + "pliki/IDX-1.pdf", TypeDoc = 0, Xml = xml, RecognaizeQual = 90m, Catalog = "Zakupy" }));
                if (path.StartsWith("/pliki/"))
                    return Tuple.Create(200, "application/pdf", "%PDF-1.4 skan");
                // Any other path falls through here: another /invoices query gets an empty list,
                // and anything else, such as /invoice/commit, gets "{}".
                return Tuple.Create(200, "application/json", path.StartsWith("/invoices") ? "[]" : "{}");
            }))
            {
                url = panel.Url;
                KonfiguracjaTableHelper.UrlOcr = panel.Url;
                var w = Zadanie("Pobieranie", "Common.Scan", "Common.Scan.ScanDownloaderWorker");

                new WorkerJob().Execute();
                Polacz();

                Assert.Contains(panel.Requests, r => r.StartsWith("/invoice/commit"));
                Assert.NotNull(Odczytaj(w).LastRun);
            }
            using (var s = DbCore.GetCurrentSession())
            {
                var df = s.Query<DaneFaktury>().Single(d => d.Kontrahent.ID == k.ID);
                Assert.Equal("IDX-1", df.WebIndeks);
                // The saved file holds exactly the body served from /pliki/, so the stored PDF is
                // the downloaded one.
                Assert.Equal("%PDF-1.4 skan", File.ReadAllText(df.PdfName));
            }
        }

        /// <summary>
        /// The same job when the panel cannot give the invoice's PDF: the invoice stays waiting on
        /// the panel, nothing is stored in DaneFaktury and the panel is not told it was taken.
        /// </summary>
        [Fact]
        public void WorkerJobZostawiaFaktureBezPlikuWPaneluOnline()
        {
            var k = fx.Klient("bezpliku");
            k.NIP = "5250001090";
            using (var s = DbCore.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                s.Update(k);
                t.Commit();
            }
            string xml = DalreFen.DaneFaktury.Faktura.SerializeObject(new DalreFen.DaneFaktury.Faktura());
            using (var panel = new LocalHttpStandIn((path, body) =>
            {
                if (path.StartsWith("/login"))
                    return Tuple.Create(200, "application/json", "{\"token\":\"t1\"}");
                if (path.StartsWith("/invoices?nip=5250001090"))
                    return Tuple.Create(200, "application/json", "[\"IDX-2\"]");
                if (path.StartsWith("/invoice?nip=5250001090&indeks=IDX-2"))
                    return Tuple.Create(200, "application/json", JsonConvert.SerializeObject(new { Indeks = "IDX-2", DataSkanowania = "01.03.2024 10:00:00", DocUrl = "http://127.0.0.1:1/pliki/IDX-2.pdf", TypeDoc = 0, Xml = xml, RecognaizeQual = 90m, Catalog = "Zakupy" }));
                return Tuple.Create(200, "application/json", path.StartsWith("/invoices") ? "[]" : "{}");
            }))
            {
                KonfiguracjaTableHelper.UrlOcr = panel.Url;
                Zadanie("Pobieranie bez pliku", "Common.Scan", "Common.Scan.ScanDownloaderWorker");

                new WorkerJob().Execute();
                Polacz();

                // The invoice's details were fetched, but no commit followed, so the invoice stays
                // waiting on the panel.
                Assert.Contains(panel.Requests, r => r.StartsWith("/invoice?nip=5250001090"));
                Assert.DoesNotContain(panel.Requests, r => r.StartsWith("/invoice/commit"));
            }
            using (var s = DbCore.GetCurrentSession())
                Assert.Empty(s.Query<DaneFaktury>().Where(d => d.Kontrahent.ID == k.ID).ToList());
        }

        /// <summary>
        /// A row every minute (or every hour) whose last run started a few seconds after its tick is
        /// due at the next (60th) tick, a little under a minute (an hour) later, and not a tick before.
        /// </summary>
        [Fact]
        public void ZadanieCoMinuteWKazdymTicku()
        {
            var tick = DateTime.Today.AddHours(10);
            // Worked example: the tick is 10:00 and the last run started at 10:00:05. With Minuta,
            // 10:01 is due even though only 55 seconds have passed.
            var w = new WorkerData { Active = true, Freq = 1, FreqType = FreqType.Minuta, RunWeekend = true, LastRun = tick.AddSeconds(5) };
            Assert.True(WorkerJob.Termin(w, tick.AddMinutes(1)));
            w.FreqType = FreqType.Godzina;
            // With Godzina, 10:59 is not due, yet 11:00 is due after 59 minutes 55 seconds: the
            // check tolerates the few seconds between tick and start.
            Assert.False(WorkerJob.Termin(w, tick.AddMinutes(59)));
            Assert.True(WorkerJob.Termin(w, tick.AddHours(1)));
        }

        /// <summary>
        /// A row whose part is not beside the service: logged and skipped, no run recorded.
        /// </summary>
        [Fact]
        public void ZadanieBezBibliotekiPominiete()
        {
            // No assembly of this name is beside the service, so the job cannot load the class.
            var w = Zadanie("Brak", "Meltalix.Brak", "Meltalix.Brak.BrakWorker");

            new WorkerJob().Execute();
            Polacz();

            var r = Odczytaj(w);
            // A skipped row gets neither LastRun nor a history entry.
            Assert.Null(r.LastRun);
            Assert.Empty(r.WorkerHistory);
            // The skip is written to the day's log in LogFile.LOGS_DIR, named by the date.
            Assert.Contains("Pominięto zadanie Brak: nie wczytano Meltalix.Brak/Meltalix.Brak.BrakWorker", File.ReadAllText(Path.Combine(LogFile.LOGS_DIR, DateTime.Today.ToString("yyyy-MM-dd") + ".log")));
        }
    }
}

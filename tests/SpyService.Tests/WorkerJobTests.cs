using Common.Enums;
using Common.SimpleLogger;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Mailing.Tests;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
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
            var smtp = new SmtpListener();
            var kierownik = new Users { Name = "kierownik", ImieNazwisko = "Ewa Kierownik", Email = "ewa@biuro.test" };
            var pracownik = new Users { Name = "piotr", ImieNazwisko = "Piotr Chory" };
            using (var s = DbCore.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                s.Save(kierownik);
                s.Save(pracownik);
                s.Save(new NieobecnosciPrac { Pracownik = pracownik, StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(2), Powod = NieobecnoscPowod.L4, Opis = "<grypa>" });
                t.Commit();
            }
            using (var s = DbCore.GetCurrentSession())
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MailSystemSetting, JsonConvert.SerializeObject(new MailSytemItem
                {
                    Nieobecnosci = true,
                    NieobecnosciSendMailList = kierownik.ID.ToString(),
                    MailSetting = new Mailer.MailSetting { Server = "127.0.0.1", Port = smtp.Port, User = "powiadomienia@biuro.test" }
                }), s);
            var w = Zadanie("AutoMail", "Meltalix.Mailing", "Meltalix.Mailing.AutoMailWorker");

            new WorkerJob().Execute();
            Polacz();
            smtp.Stop();

            var msg = smtp.Messages.Single();
            Assert.Equal("ewa@biuro.test", msg.To.Mailboxes.Single().Address);
            Assert.StartsWith("Powiadomienia Meltalix - nieobecności pracowników na dzień", msg.Subject);
            Assert.Contains("<td>Piotr Chory</td><td>Zwolnienie L4 (&lt;grypa&gt;)</td>", msg.HtmlBody);
            var r = Odczytaj(w);
            Assert.NotNull(r.LastRun);
            Assert.False(r.WorkerHistory.Single().IsError);
        }

        /// <summary>
        /// A row whose part is not beside the service: logged and skipped, no run recorded.
        /// </summary>
        [Fact]
        public void ZadanieBezBibliotekiPominiete()
        {
            var w = Zadanie("Brak", "Meltalix.Brak", "Meltalix.Brak.BrakWorker");

            new WorkerJob().Execute();
            Polacz();

            var r = Odczytaj(w);
            Assert.Null(r.LastRun);
            Assert.Empty(r.WorkerHistory);
            Assert.Contains("Pominięto zadanie Brak: nie wczytano Meltalix.Brak/Meltalix.Brak.BrakWorker", File.ReadAllText(Path.Combine(LogFile.LOGS_DIR, DateTime.Today.ToString("yyyy-MM-dd") + ".log")));
        }
    }
}

/*
 * Runs the debt-collection worker end to end against a PostgreSQL database and an Optima company
 * database filled by OptimaFixture. The constructor wipes the database, writes fresh application
 * settings, connects, fills the Optima host, and stores the office together with its SMTP and SMS
 * configuration. Each test then adds clients with Klient, their dues with Naleznosc, the scheme
 * with Schemat and the worker row with Zadanie, in that order. It runs SpyService.WorkerJob once
 * and calls Polacz before reading the results. The SMTP listener and the local HTTP endpoint for
 * SMS record what the worker sent and are stopped in Dispose. This static, process-wide state is
 * why test parallelization is switched off for the assembly.
 */
using ADODB;
using Common.Enums;
using Common.Functions;
using Common.Optima.Tests;
using Common.Settings;
using Meltalix.Business;
using Meltalix.Business.Tests;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Mailing.Tests;
using NHibernate.Linq;
using Npgsql;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelteVia.Analizer.Tests
{
    /// <summary>
    /// A debt-collection scheme with its stages (rows as the scheme screens create them), the
    /// clients' dues in the Optima host stand-in, and the "Windykacja" worker run as a WorkerData
    /// row by SpyService's runner, with the SMTP and SMSApi stand-ins on 127.0.0.1.
    /// </summary>
    public partial class WindykacjaRunTests : IDisposable
    {
        /// <summary>
        /// Built once per process and shared by every test and by Polacz.
        /// </summary>
        static readonly NpgsqlConnectionStringBuilder Db = Polaczenie();

        static NpgsqlConnectionStringBuilder Polaczenie()
        {
            // MELTALIX_ANALIZER_TV_TEST_DB is used exactly as given. Otherwise MELTALIX_TEST_DB or
            // the local default is taken, and its database is replaced with
            // meltalix_analizer_tv_test. Example: with only MELTALIX_TEST_DB set, its host and
            // user are kept but the tests run in meltalix_analizer_tv_test.
            string env = Environment.GetEnvironmentVariable("MELTALIX_ANALIZER_TV_TEST_DB");
            var b = new NpgsqlConnectionStringBuilder(env ?? Environment.GetEnvironmentVariable("MELTALIX_TEST_DB") ?? "Host=127.0.0.1;Port=5432;Username=meltalix;Password=meltalix");
            if (env == null)
                b.Database = "meltalix_analizer_tv_test";
            return b;
        }

        /// <summary>
        /// The listener's port is written into the SMTP configuration in the constructor.
        /// </summary>
        readonly SmtpListener smtp = new SmtpListener();
        /// <summary>
        /// Answers every SMS request with 200 and "OK", and records the requests in sms.Requests.
        /// </summary>
        readonly LocalHttpStandIn sms = new LocalHttpStandIn((path, body) => Tuple.Create(200, "text/plain", "OK"));

        public WindykacjaRunTests()
        {
            using (var conn = new NpgsqlConnection(Db.ConnectionString))
            {
                conn.Open();
                // Drops every object the connecting user owns, cascading to what depends on them,
                // so nothing from an earlier test survives.
                new NpgsqlCommand("DROP OWNED BY CURRENT_USER CASCADE", conn).ExecuteNonQuery();
            }
            // Each test gets its own data directory under the temp folder, named by a fresh GUID,
            // so settings files never mix between tests.
            ContextApp.PROGRAM_DATA_DIR = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "TelteVia.Analizer.Tests", Guid.NewGuid().ToString("N"))).FullName;
            var settings = new ApplicationSettings(ContextApp.PROGRAM_DATA_DIR);
            // The settings expect "host:port" in Server, the same form Polacz builds. The password
            // is stored encrypted.
            settings.Settings.Server = Db.Host + ":" + Db.Port;
            settings.Settings.Database = Db.Database;
            settings.Settings.UserID = Db.Username;
            settings.Settings.Password = Db.Password.Encrypt();
            settings.Save();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            // Points the SMS client at the local endpoint; this is process-wide and holds for all
            // later tests too.
            Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", sms.Url);
            // The session factory has to exist before Zapisz and DbCore.GetCurrentSession can be
            // used below.
            Polacz();
            OptimaFixture.FillHost();

            // The office's OptimaLogin is OptimaFixture.Firma, which ties it to the Optima
            // company. Its Nazwa is the sender name the note printout shows.
            var biuro = new Kontrahenci { Nazwa = "Biuro Testowe Sp. z o.o.", NIP = "5260001246", OptimaLogin = OptimaFixture.Firma, Aktywny = true };
            Zapisz(biuro);
            using (var s = DbCore.GetCurrentSession())
            {
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.BiuroRachunkoweID, biuro.ID, s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SMTPServer, "127.0.0.1", s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SMTPPort, smtp.Port, s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SMTPUser, "windykacja@biuro.test", s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SMTPNadawca, "windykacja@biuro.test", s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsUser, "biuro", s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsPass, Converters.Encrypt("sekret"), s);
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsFrom, "Biuro", s);
            }
        }

        public void Dispose()
        {
            // Stops both listeners so their ports are released before the next test builds new
            // ones.
            smtp.Stop();
            sms.Dispose();
        }

        static void Polacz()
        {
            // Fails the test at once if the session factory cannot be created. It takes a plain
            // password, unlike the encrypted one in the settings file.
            Assert.True(new DbCore().CreateDbFactory($"Server={Db.Host}:{Db.Port};Database={Db.Database};User ID={Db.Username};Password={Db.Password}", false, false));
        }

        static void Zapisz(params object[] obiekty)
        {
            // All objects are saved in one transaction in the order given, so referenced rows go
            // first: Schemat passes its templates before the scheme.
            using (var s = DbCore.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                foreach (var o in obiekty)
                    s.Save(o);
                t.Commit();
            }
        }

        /// <summary>A contractor of the office's Optima company with one due payment (BnkZdarzenia) of a sale invoice.</summary>
        static void Naleznosc(int kntId, string kod, string email, int id, string numer, DateTime termin, decimal kwota)
        {
            var db = new Connection(OptimaFixture.Baza);
            db.Execute($"INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Email, Knt_Telefon1, Knt_Nieaktywny) VALUES ({kntId}, '{kod}', '{kod} Sp. z o.o.', '', '{email}', '', 0)");
            // BZd_DokumentID is the event id plus 1000, so 501 points to document 1501. The
            // document is dated 14 days before its due date, and BZd_KwotaRoz 0 means nothing is
            // paid. The invariant culture writes 1230m as "1230" whatever the machine's culture
            // is.
            db.Execute("INSERT INTO CDN.BnkZdarzenia (BZd_BZdID, BZd_DokumentID, BZd_NumerPelny, BZd_Termin, BZd_DataDok, BZd_Kwota, BZd_KwotaRoz, BZd_PodmiotID, BZd_Rozliczono, BZd_DokumentTyp, BZd_Kierunek) "
                + $"VALUES ({id}, {id + 1000}, '{numer}', '{termin:yyyy-MM-dd}', '{termin.AddDays(-14):yyyy-MM-dd}', '{kwota.ToString(System.Globalization.CultureInfo.InvariantCulture)}', '0', {kntId}, 1, 1, 1)");
        }

        /// <summary>
        /// The scheme: an e-mail and an SMS reminder 7 days after the due date and a block after
        /// 30 days; the given clients (codes as in Optima) belong to it.
        /// </summary>
        static SchematWindykacji Schemat(params Kontrahenci[] klienci)
        {
            var mail = new SzablonWindykacji { Typ = TypDzialania.Email, Nazwa = "Przypomnienie", Tresc = "", TrescHTML = "Szanowni Państwo, prosimy o zapłatę.", StopkaHTML = "Biuro Testowe" };
            var smsT = new SzablonWindykacji { Typ = TypDzialania.SMS, Nazwa = "SMS 7 dni", Tresc = "Prosimy o zaplate zaleglych faktur." };
            var s = new SchematWindykacji { Kod = "STD", Nazwa = "Standardowy", TypSchematu = TypSchematuWindyk.Faktura, EtapyWindykacji = new List<EtapWindykacji>(), Kontrahenci = new List<Kontrahenci>(), KontrahenciNoty = new List<Kontrahenci>() };
            // Both reminder stages fall on day 7 after the due date and the block stage on day 30.
            // Only the SMS stage has SendWeekend.
            s.EtapyWindykacji.Add(new EtapWindykacji { Schemat = s, Typ = TypDzialania.Email, Kod = "E7", Nazwa = "E-mail 7 dni", Termin = 7, Temat = "Przypomnienie o płatności", SzablonWiadomosci = mail });
            s.EtapyWindykacji.Add(new EtapWindykacji { Schemat = s, Typ = TypDzialania.SMS, Kod = "S7", Nazwa = "SMS 7 dni", Termin = 7, SzablonWiadomosci = smsT, SendWeekend = true });
            s.EtapyWindykacji.Add(new EtapWindykacji { Schemat = s, Typ = TypDzialania.BlokujKlienta, Kod = "B30", Nazwa = "Blokada 30 dni", Termin = 30 });
            Zapisz(mail, smsT, s);
            // Clients are linked to the scheme in a second session, after the scheme is committed.
            using (var ses = DbCore.GetCurrentSession())
            using (var t = ses.BeginTransaction())
            {
                foreach (var k in klienci)
                {
                    k.SchematWindykacji = s;
                    ses.Update(k);
                }
                t.Commit();
            }
            return s;
        }

        static WorkerData Zadanie()
        {
            var w = new WorkerData { Name = "Windykacja", Active = true, Freq = 1, FreqType = FreqType.Dzien, RunWeekend = true, AssemblyName = "TelteVia.Analizer", ClassName = "TelteVia.Analizer.TelteViaWorker", AddDate = DateTime.Now, UserAdd = "test", EditUser = "test", UserFk = OptimaFixture.Operator, PassFk = Converters.Encrypt(OptimaFixture.Haslo) };
            Zapisz(w);
            return w;
        }

        static Kontrahenci Klient(string kod, string telefon)
        {
            // Both OptimaLogin and BazaBiuraKod are the Optima code, which is how the tests pair a
            // program client with its Knt_Kod row.
            var k = new Kontrahenci { Nazwa = kod + " Sp. z o.o.", NIP = "", OptimaLogin = kod, BazaBiuraKod = kod, Telefon = telefon, Aktywny = true };
            Zapisz(k);
            return k;
        }

        /// <summary>
        /// The first stage reaches only the client 7 days overdue: one reminder mail to the
        /// address taken from Optima and one SMS to the client's phone; a client not yet due gets
        /// nothing. The actions are logged with their message, and the stage's tasks are done.
        /// </summary>
        [Fact]
        public void PierwszyEtapWysylaMailISmsTylkoZalegajacym()
        {
            var alfa = Klient("ALFA2", "600100200");
            var beta = Klient("BETA", "600300400");
            // ALFA2's invoice fell due exactly 7 days ago, which is the day of E7 and S7. BETA's
            // falls due in 10 days, so it is not overdue.
            Naleznosc(10, "ALFA2", "ksiegowosc@alfa.test", 501, "FS/1/2026", DateTime.Today.AddDays(-7), 1230m);
            Naleznosc(11, "BETA", "biuro@beta.test", 502, "FS/2/2026", DateTime.Today.AddDays(10), 500m);
            Schemat(alfa, beta);
            var w = Zadanie();

            new SpyService.WorkerJob().Execute();
            Polacz();

            var mail = Assert.Single(smtp.Messages);
            Assert.Equal("ksiegowosc@alfa.test", mail.To.Mailboxes.Single().Address);
            Assert.Equal("Przypomnienie o płatności", mail.Subject);
            Assert.Contains("prosimy o zapłatę", mail.HtmlBody);
            // Takes the request text after its first space and parses it as a query string to read
            // the "to" and "message" fields.
            var wyslane = System.Web.HttpUtility.ParseQueryString(Assert.Single(sms.Requests).Substring(sms.Requests[0].IndexOf(' ') + 1));
            Assert.Equal("600100200", wyslane["to"]);
            Assert.Equal("Prosimy o zaplate zaleglych faktur.", wyslane["message"]);
            using (var s = DbCore.GetCurrentSession())
            {
                var logi = s.Query<WindykacjaLog>().ToList();
                // The stage codes are sorted, so the order in which the worker sent the mail and
                // the SMS does not matter.
                Assert.Equal(new[] { "E7", "S7" }, logi.Select(l => l.EtapKod).OrderBy(x => x).ToArray());
                Assert.All(logi, l => { Assert.Equal(alfa.ID, l.Podmiot.ID); Assert.False(l.Blad); Assert.Equal("FS/1/2026", l.NumerDok); });
                Assert.Equal("600100200", logi.Single(l => l.EtapKod == "S7").Adresat);
                Assert.NotNull(logi.Single(l => l.EtapKod == "S7").Message);
                Assert.All(s.Query<TelteViaToDo>().ToList(), t => Assert.Equal(TelteViaToDoFlag.Wykonany, t.Flag));
                // The block stage's day, 30 days after the due date, has not come yet.
                Assert.False(s.Get<Kontrahenci>(alfa.ID).Zablokowany);
                Assert.False(s.Get<WorkerData>(w.ID).WorkerHistory.Single().IsError);
            }
        }

        /// <summary>
        /// 30 days after the due date the block stage blocks the client, without a mail or an SMS
        /// (the reminder stages fire on their own day only).
        /// </summary>
        [Fact]
        public void PozniejszyEtapBlokujeKlienta()
        {
            var gamma = Klient("GAMMA", "600500600");
            // Due exactly 30 days ago, so this is B30's day. The day of E7 and S7 passed 23 days
            // ago.
            Naleznosc(12, "GAMMA", "gamma@gamma.test", 503, "FS/3/2026", DateTime.Today.AddDays(-30), 800m);
            Schemat(gamma);
            Zadanie();

            new SpyService.WorkerJob().Execute();
            Polacz();

            Assert.Empty(smtp.Messages);
            Assert.Empty(sms.Requests);
            using (var s = DbCore.GetCurrentSession())
            {
                Assert.True(s.Get<Kontrahenci>(gamma.ID).Zablokowany);
                Assert.Equal("B30", s.Query<WindykacjaLog>().Single().EtapKod);
            }
        }

        /// <summary>
        /// A done task of the e-mail stage for another invoice of the client, whose event ID
        /// contains this invoice's one (501 against 50), does not count for this invoice: its
        /// reminder is sent.
        /// </summary>
        [Fact]
        public void ZadanieInnejFakturyNieWstrzymujePrzypomnienia()
        {
            var alfa = Klient("ALFA2", "600100200");
            Naleznosc(10, "ALFA2", "ksiegowosc@alfa.test", 50, "FS/5/2026", DateTime.Today.AddDays(-7), 1230m);
            var schemat = Schemat(alfa);
            // A done task of stage E7 already lists "501". The invoice's event id is 50, which
            // "501" contains as text, so a match on text alone would hold back the reminder that
            // the test expects.
            Zapisz(new TelteViaToDo { EtapWindykacji = schemat.EtapyWindykacji[0], Klient = alfa, Flag = TelteViaToDoFlag.Wykonany, DataUtworzenia = DateTime.Today.AddDays(-1), TypSchematu = TypSchematuWindyk.Faktura, FakturyList = "501" });
            Zadanie();

            new SpyService.WorkerJob().Execute();
            Polacz();

            Assert.Equal("ksiegowosc@alfa.test", Assert.Single(smtp.Messages).To.Mailboxes.Single().Address);
        }
    }
}

/*
 * Integration tests of the ZeUS workers against Płatnik. DodajPlatnika registers a payer in
 * Płatnik's database, starting Płatnik first when it is not running. DodajKlienta adds the
 * matching client in the program database, and Kedu builds KEDU XML with one ZUSDRA block per
 * payer. Each test writes KEDU files into the fixture's folder and runs ImportKeduWorker, then
 * checks one of four cases: the import itself, sending with e-mail and SMS notices, the module
 * list rebuilt from Płatnik, or a paged Płatnik query. The fixture is shared, so rows left by
 * earlier tests stay; each test uses its own NIP and filters by its client's ID.
 */
using Common.Enums;
using Meltalix.Business.Tests;
using Meltalix.DB.Model;
using Meltalix.Mailing.Tests;
using NHibernate.Linq;
using Platnik.DB;
using Platnik.DB.Entities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Zeus.Logic;
using Zeus.Utils.UI;
using Zeus.Utils.Workers;

namespace Zeus.Utils.Tests
{
    [Collection("Zeus")]
    public class ZeusJobsTests
    {
        private readonly ZeusFixture fx;

        public ZeusJobsTests(ZeusFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>
        /// Each tuple becomes one ZUSDRA block with id_bloku counted from 1, a fixed period of
        /// 2026-11, the NIP in II/p1, the name in II/p6 and the amount text in IX/p2; e.g. two
        /// tuples give id_bloku 1 and 2.
        /// </summary>
        internal static string Kedu(params (string nip, string nazwa, string kwota)[] platnicy)
        {
            var dra = platnicy.Select((p, i) =>
                $"<ZUSDRA id_bloku=\"{i + 1}\"><I><p1><p1>1</p1></p1><p2><p1>01</p1><p2>2026-11</p2></p2></I>" +
                $"<II><p1>{p.nip}</p1><p2>012345678</p2><p6>{p.nazwa}</p6></II><IX><p2>{p.kwota}</p2></IX></ZUSDRA>");
            // The blocks are wrapped in a KEDU root with the 5.5 namespace; zero tuples give an
            // empty KEDU root.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><KEDU xmlns=\"http://www.zus.pl/2024/KEDU_5_5\" wersja_schematu=\"1\">" + string.Concat(dra) + "</KEDU>";
        }

        /// <summary>
        /// Starts the installed Płatnik (so its database exists) and registers a payer in it, as
        /// the office would in Płatnik.
        /// </summary>
        internal Platnik.DB.Entities.Platnik DodajPlatnika(string nip, string nazwa)
        {
            // P2Start.exe is started only when Płatnik is not already running, and the call waits
            // for it to exit before the database file is opened.
            if (!PlatnikFunctions.IsPlatnikRun())
                Process.Start(new ProcessStartInfo(Path.Combine(fx.PlatnikDir, "P2Start.exe")) { UseShellExecute = false }).WaitForExit();
            var db = new MainDB();
            // Opens Płatnik's own NHibernate factory with a Jet OLEDB connection string on the
            // fixture's MdbFile.
            db.CreateFactory("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fx.MdbFile + ";", DbType.MsAccess);
            using (var s = db.GetCurrentSession())
            using (var t = s.BeginTransaction())
            {
                var p = new Platnik.DB.Entities.Platnik { NAZWASKR = nazwa, STATUSWR = '0', STATUSPT = 'N', ZKPRCHR = ' ', CECHA_PLATNIKA = ' ', STATUS_AKTYWNOSCI = 'A', STATUS_POTW_W_ZUS = ' ', STATUS_WER_AUT = ' ' };
                s.Save(p);
                // The NIP is stored on the PlatnIdent row linked to the payer, not on the Platnik
                // row itself.
                s.Save(new PlatnIdent { Platnik = p, Nip = nip, Nazwaskr = nazwa, StatusDane = "K" });
                t.Commit();
                // The factory is closed before returning; the caller uses the returned payer's ID
                // and NAZWASKR.
                db.Close();
                return p;
            }
        }

        internal KlientPlatnik DodajKlienta(Platnik.DB.Entities.Platnik p, string nip, string email, string telefon)
        {
            var s = fx.Context.DbSession;
            using (var t = s.BeginTransaction())
            {
                // The client has ZeUS and both notification flags on; the e-mail and phone passed
                // in may be empty, as in SendJobTests.
                var k = new Kontrahenci { Nazwa = p.NAZWASKR, NIP = nip, Aktywny = true, ZeusEnable = true, Email = email, Telefon = telefon, ZeusWysylajEmail = true, ZeusWysylajSMS = true };
                s.Save(k);
                // KlientPlatnik ties the program's client to the Płatnik payer through PlatnikId
                // and keeps the payer's short name.
                var kp = new KlientPlatnik { Klient = k, NIP = nip, PlatnikId = p.ID, PlatnikSkrot = p.NAZWASKR };
                s.Save(kp);
                t.Commit();
                return kp;
            }
        }

        /// <summary>
        /// The KEDU folder holds a file of two payers (one known to Płatnik, one new) and a
        /// malformed file: the worker starts Płatnik, imports the good file, makes and verifies the
        /// set of the client's payer, closes Płatnik, and reports the malformed file.
        /// </summary>
        [Fact]
        public void ImportKeduTworzyZestawWPlatniku()
        {
            var alfa = DodajPlatnika("5261040828", "ALFA");
            var kp = DodajKlienta(alfa, "5261040828", "alfa@klient.test", "500100200");
            File.WriteAllText(Path.Combine(fx.KeduDir, "alfa.xml"), Kedu(("5261040828", "ALFA SP Z OO", "1234.56"), ("7010002137", "BETA JAN KOWALSKI", "980.00")));
            // A truncated file: the test expects an error message about it while the file stays in
            // the folder.
            File.WriteAllText(Path.Combine(fx.KeduDir, "zly.xml"), "<KEDU><ZUSDRA><I>");

            var log = new List<string>();
            // RunPlatnikQuestion is set to false here; the other tests construct the worker
            // without setting it.
            var worker = new ImportKeduWorker { ImportOptions = new ImportKeduOptions(), RunPlatnikQuestion = false };
            // The worker's ZeusEvent messages are collected so the test can assert on them; the
            // full log goes into the failure text below.
            worker.ZeusEvent += (o, e) => log.Add(e.Msg);
            worker.Init(fx.Context);
            worker.DoWork(null);

            Assert.Contains(log, m => m.StartsWith("Błąd wczytywania pliku"));
            // The period 2026-11 from Kedu appears in the message as "LISTOPAD 2026".
            Assert.True(log.Contains("Zaimportowano zestaw LISTOPAD 2026 klienta ALFA"), string.Join("\n", log));
            var pk = fx.Context.DbSession.Query<PlikKedu>().Single(x => x.Klient.ID == kp.ID);
            fx.Context.DbSession.Refresh(pk);
            Assert.Equal(KeduStatusDb.Zaimportowany, pk.KeduStatus);
            // After import the client's file is gone from its recorded path, while the malformed
            // file is still there.
            Assert.False(File.Exists(pk.SciezkaPliku));
            Assert.True(File.Exists(Path.Combine(fx.KeduDir, "zly.xml")));

            var pc = new PlatnikClass(fx.Context.DbSession);
            var zestaw = pc.GetZestawById(pk.ZestawPlatnikId.Value);
            Assert.Equal(alfa.ID, zestaw.Platnik.ID);
            Assert.Equal("P", zestaw.StatusKontroli);
            // The DRA amount read back from Płatnik is the ALFA block's 1234.56; the BETA block's
            // NIP is unknown to Płatnik and shows up as a new payer in the next check.
            Assert.Equal(1234.56m, pc.GetKwotaDRA(zestaw.Id));
            Assert.Contains(pc.Platnicy, p => p.NIP == "7010002137" && p.NazwaSkr == "BETA JAN KOWALSKI");
            // The worker must have closed Płatnik by the time DoWork returns.
            Assert.False(PlatnikFunctions.IsPlatnikRun());
        }
    
        /// <summary>
        /// A set due for sending: the worker sends it through Płatnik, reads the amount of its DRA
        /// and notifies the client by e-mail and SMS from the main templates.
        /// </summary>
        [Fact]
        public void WysylkaZestawuZPowiadomieniem()
        {
            var gamma = DodajPlatnika("1132853869", "GAMMA");
            var kp = DodajKlienta(gamma, "1132853869", "gamma@klient.test", "600100200");
            File.WriteAllText(Path.Combine(fx.KeduDir, "gamma.xml"), Kedu(("1132853869", "GAMMA SP J", "2500.10")));
            var import = new ImportKeduWorker { ImportOptions = new ImportKeduOptions() };
            import.Init(fx.Context);
            import.DoWork(null);
            var s = fx.Context.DbSession;
            var pk = s.Query<PlikKedu>().Single(x => x.Klient.ID == kp.ID);
            using (var t = s.BeginTransaction())
            {
                pk.KeduStatus = KeduStatusDb.KeduStatusBelongToSend;
                // The start time is set one minute in the past so the set is already due when
                // WyslijZestawyWorker runs.
                pk.TerminRozpoczeciaWysylki = DateTime.Now.AddMinutes(-1);
                s.Update(pk);
                // Templates are added only when none exist, because the shared fixture database
                // may already hold main templates from an earlier test.
                if (!s.Query<ZeusSzablonWiadomosci>().Any())
                {
                    s.Save(new ZeusSzablonWiadomosci { TypSzablonu = TypSzablonu.SMS, GlownySzablon = true, Tresc = "ZUS {Okres}: {Kwota} zl" });
                    s.Save(new ZeusSzablonWiadomosci { TypSzablonu = TypSzablonu.Email, GlownySzablon = true, Temat = "Składki ZUS", Tresc = "{NazwaKlienta}\ndo zapłaty {Kwota} zł za {Okres}, rachunek {RachunekZUS}" });
                }
                t.Commit();
            }

            var smtp = new SmtpListener();
            // Every request to this local HTTP listener gets 200 with "OK:1:0.16"; SMSAPI_ENDPOINT
            // is pointed at its sms.do path for the worker's run.
            using (var sms = new LocalHttpStandIn((path, body) => Tuple.Create(200, "text/plain", "OK:1:0.16")))
            {
                System.Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", sms.Url + "sms.do");
                fx.Context.MailSetting = new Mailer.MailSetting { Server = "127.0.0.1", Port = smtp.Port, User = "zeus@biuro.test" };
                fx.Context.SmsApiParams = new Meltalix.Data.Items.SmsApiParams { Username = "biuro", Password = "tajne", From = "Biuro" };
                var worker = new WyslijZestawyWorker();
                worker.Init(fx.Context);
                worker.DoWork(null);
                smtp.Stop();

                s.Refresh(pk);
                Assert.Equal(KeduStatusDb.Wyslany, pk.KeduStatus);
                // The stored amount 250010 corresponds to 2500.10 taken as an integer number of
                // hundredths.
                Assert.Equal(250010, pk.KwotaDRA);
                Assert.True(pk.WyslanoEmail);
                Assert.True(pk.WyslanoSMS);
                // Each recorded request starts with the path and a space ("/sms.do "); removing
                // that prefix leaves the form body parsed as a query string.
                var form = System.Web.HttpUtility.ParseQueryString(sms.Requests.Single().Substring("/sms.do ".Length));
                Assert.Equal("600100200", form["to"]);
                // The template's {Okres} and {Kwota} come out in Polish form, e.g. 2500.10 as "2
                // 500,10" and 2026-11 as "Listopad 2026".
                Assert.Equal("ZUS Listopad 2026: 2 500,10 zl", form["message"]);
                var msg = smtp.Messages.Single();
                Assert.Equal("gamma@klient.test", msg.To.Mailboxes.Single().Address);
                Assert.Equal("Składki ZUS", msg.Subject);
                Assert.Contains("do zapłaty 2 500,10 zł za Listopad 2026", msg.HtmlBody ?? msg.TextBody);
            }

            // The send is also confirmed on Płatnik's side, after the worker has closed Płatnik.
            Assert.True(new PlatnikClass(s).IsZestawSend(pk.ZestawPlatnikId.Value));
            Assert.False(PlatnikFunctions.IsPlatnikRun());
        }

        /// <summary>
        /// The module's list for a period: a set made in Płatnik for the client's payer, whose
        /// record the office no longer has, is read back from Płatnik into a new record.
        /// </summary>
        [Fact]
        public void ListaModuluZPlatnika()
        {
            var delta = DodajPlatnika("9542751668", "DELTA");
            var kp = DodajKlienta(delta, "9542751668", "delta@klient.test", "");
            File.WriteAllText(Path.Combine(fx.KeduDir, "delta.xml"), Kedu(("9542751668", "DELTA SA", "77.00")));
            var import = new ImportKeduWorker { ImportOptions = new ImportKeduOptions() };
            import.Init(fx.Context);
            import.DoWork(null);
            var s = fx.Context.DbSession;
            var stary = s.Query<PlikKedu>().Single(x => x.Klient.ID == kp.ID);
            int zestawId = stary.ZestawPlatnikId.Value;
            using (var t = s.BeginTransaction())
            {
                // The record is removed from the client's collection and then deleted, so the
                // controller has to rebuild it from the set in Płatnik.
                kp.PlikiKedu.Remove(stary);
                s.Delete(stary);
                t.Commit();
            }

            var source = new System.Windows.Forms.BindingSource();
            var controller = new ZeusModuleController(fx.Context, source);
            // The period passed is November 2026, the period written by Kedu.
            controller.LoadDataSource(new DateTime(2026, 11, 1), null);

            var item = ((List<Zeus.Utils.Items.ZeusResultItem>)source.DataSource).Single(x => x.Klient.ID == kp.ID);
            Assert.Equal(zestawId, item.PlikKedu.ZestawPlatnikId);
            // The rebuilt record's Okres is "202611", i.e. year then two-digit month.
            Assert.Equal("202611", item.PlikKedu.Okres);
            Assert.Equal(KeduStatusDb.Zaimportowany, item.PlikKedu.KeduStatus);
            Assert.False(item.IsKorekta);
            Assert.Contains(controller.PlatnikClass.Platnicy, p => p.PlatnikId == delta.ID && p.NIP == "9542751668");
        }

        /// <summary>
        /// A paged query over Płatnik's database: the second page of one row is the second payer.
        /// </summary>
        [Fact]
        public void ZapytanieStronicowaneWBaziePlatnika()
        {
            DodajPlatnika("7792433421", "STRONA1");
            var drugi = DodajPlatnika("5252248481", "STRONA2");
            var db = new MainDB();
            db.CreateFactory("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fx.MdbFile + ";", DbType.MsAccess);
            using (var s = db.GetCurrentSession())
            {
                // Orders names matching "STRONA%" and skips one row: STRONA1 then STRONA2 gives
                // STRONA2 on the second page of one row; no other test in the collection uses that
                // prefix.
                var strona = s.QueryOver<Platnik.DB.Entities.Platnik>().WhereRestrictionOn(x => x.NAZWASKR).IsLike("STRONA%").OrderBy(x => x.NAZWASKR).Asc.Skip(1).Take(1).List();
                Assert.Equal(drugi.ID, strona.Single().ID);
            }
            // The factory is closed only after the session's using block has disposed the session.
            db.Close();
        }
}
}

/*
 * Drives FaktobotAutoWorker end to end: clients with payment periods are saved to a freshly
 * prepared product database, and an Optima session is logged in against the host filled by
 * OptimaFixture. The worker's progress labels and the rows in CDN.TraNag and CDN.TraElem show what
 * it issued. The constructor prepares the database, opens the context session and sets the static
 * program type, then fills the host and adds a second contractor. Each test writes the Faktobot
 * configuration JSON, saves clients through Zapisz, logs in, calls Init and GetKontrahenci on the
 * Optima object, and only then runs the worker through Uruchom.
 */
using ADODB;
using Common.Core.Interfaces;
using Common.Core.Items;
using Common.Enums;
using Common.Functions;
using Common.Optima;
using Common.Optima.Tests;
using Common.Settings;
using Faktobot.Logic.Items;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Faktobot.Logic.Tests
{
    /// <summary>
    /// FaktobotAutoWorker on its own scratch product database and the Optima host stand-in: the
    /// clients flagged for automatic invoicing get the month's sales invoice in Optima, once.
    /// </summary>
    public class FaktobotAutoWorkerTests : IDisposable
    {
        /// <summary>
        /// MELTALIX_FAKTOBOT_TEST_DB overrides the connection; without it, a local PostgreSQL
        /// database is used.
        /// </summary>
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_FAKTOBOT_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_faktobot_test;Username=meltalix;Password=meltalix";

        private readonly ContextApp context;

        public FaktobotAutoWorkerTests()
        {
            // The scratch database is prepared before the context reads its settings from it.
            ProgramDatabase.Prepare(ConnectionString, "meltalix-faktobot-tests-");
            context = new ContextApp(null);
            // Opens the session on the first connection listed in the settings.
            context.InitDbSession(ApplicationSettings.GetConnectionItems(context.Settings.Settings)[0]);
            // This field is static, so every context in the process sees Optima as the FK program.
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;

            OptimaFixture.FillHost();
            // Adds contractor BETA with the same NIP as the BETA_FIRMA client used in the first
            // test.
            new Connection(OptimaFixture.Baza).Execute("INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Pesel, Knt_Email, Knt_TelefonSms, Knt_KatID, Knt_KatZakID, Knt_Nieaktywny) VALUES (2, 'BETA', 'Beta Sp. z o.o.', '5260250274', '', 'beta@beta.pl', '', 2, 1, 0)");
        }

        public void Dispose()
        {
            // Closes the database session opened in the constructor.
            context.CloseDb();
        }

        /// <summary>
        /// Saves clients and their payment rows in one transaction. Each entity is cast to
        /// Kontrahenci, so passing any other type throws.
        /// </summary>
        private void Zapisz(params object[] encje)
        {
            using (var tr = context.DbSession.BeginTransaction())
            {
                foreach (var e in encje)
                {
                    context.DbSession.Save(e);
                    // Payment rows are saved explicitly, after their client.
                    foreach (var p in ((Kontrahenci)e).PlatnosciKnt)
                        context.DbSession.Save(p);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Builds an active client whose auto-invoice document is FA, with one office payment
        /// covering the whole year; its amount is the fee that the first test finds as the invoice
        /// net total.
        /// </summary>
        private static Kontrahenci Klient(string login, string nip, string akronim, bool auto, decimal abonament)
        {
            var k = new Kontrahenci { Nazwa = login, OptimaLogin = login, NIP = nip, Aktywny = true, WystawiajFakturyAuto = auto, FaktobotKntAkronim = akronim, DefDokumentuAutoFaktury = "FA" };
            k.PlatnosciKnt.Add(new PlatnosciKnt { Kontrahenci = k, DataOd = new DateTime(2024, 1, 1), DataDo = new DateTime(2024, 12, 31), Kwota = abonament, PlatnoscKntTyp = PlatnoscKntTyp.Biuro });
            return k;
        }

        private List<string> Uruchom(OptimaClass optima)
        {
            var etykiety = new List<string>();
            var worker = new FaktobotAutoWorker(context);
            // The period, issue date and due date all sit around the invoiced month; Program is
            // the Optima object that the test has already logged in.
            var param = new FaktobotAutoWorkerParams { OkresFvat = new DateTime(2024, 3, 15), DataWystawienia = new DateTime(2024, 3, 31), TerminPlatnosci = new DateTime(2024, 4, 14), Program = optima, FormaPlatnosci = "przelew" };
            // Zbierz records each progress label in order, and those labels are what the tests
            // compare.
            worker.DoWork(new Zbierz(etykiety), param, new Licznik());
            return etykiety;
        }

        [Fact]
        public void IssuesTheMonthsInvoicesForTheClientsDueAndNoneTwice()
        {
            // Selects the basic service line and its product code; that code reappears as the
            // invoice element name.
            using (var s = DbCore.GetCurrentSession())
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.FaktobotConfig, "{\"Podstawowa\":{\"Select\":true,\"KodTowarUsluga\":\"OBSLUGA KSIEGOWA\"}}", s);
            var alfa = Klient("ALFA_FIRMA", "7010002137", "ALFA", true, 500m);
            var beta = Klient("BETA_FIRMA", "5260250274", "BETA", true, 300m);
            // GAMMA shares ALFA's acronym but is not flagged for automatic invoices, so it gets
            // none.
            var gamma = Klient("GAMMA_FIRMA", "5260000000", "ALFA", false, 900m);
            Zapisz(alfa, beta, gamma);
            // Logs in with the fixture's operator, password and company. Init binds the session to
            // the context, and GetKontrahenci loads the host's contractors, which the worker
            // matches by acronym.
            var optima = (OptimaClass)Common.FK.Core.LoginFkCore.SimpleLogin(OptimaFixture.Operator, OptimaFixture.Haslo, OptimaFixture.Firma, ProgramFKTyp.Optima);
            optima.Init(context);
            optima.GetKontrahenci();

            var pierwszy = Uruchom(optima);

            // Invoices are numbered in issue order, with ALFA first.
            Assert.Equal(new[] { "Dodano fakture: FA/1/2024 dla klienta ALFA_FIRMA", "Dodano fakture: FA/2/2024 dla klienta BETA_FIRMA" }, pierwszy);
            Recordset nag = optima.GetOptimaValue("select TrN_NumerPelny, TrN_PodNipE, TrN_RazemNetto, TrN_TypDokumentu from CDN.TraNag order by TrN_TrNID");
            Assert.Equal(2, nag.RecordCount);
            nag.MoveFirst();
            Assert.Equal("7010002137", nag.Fields["TrN_PodNipE"].Value);
            // The net total equals ALFA's fee of 500.
            Assert.Equal(500m, Convert.ToDecimal(nag.Fields["TrN_RazemNetto"].Value));
            Recordset elem = optima.GetOptimaValue("select TrE_TwrNazwa from CDN.TraElem");
            Assert.Equal("OBSLUGA KSIEGOWA", elem.Fields["TrE_TwrNazwa"].Value);

            // A second run for the same month must find both invoices already in Optima.
            var drugi = Uruchom(optima);

            Assert.Equal(2, drugi.Count);
            Assert.All(drugi, l => Assert.Contains("istnieje z programie FK", l));
            // There are still only two headers, so nothing was issued twice.
            Assert.Equal(2, optima.GetOptimaValue("select count(*) from CDN.TraNag").Fields[0].Value);
        }

        [Fact]
        public void ClientWithoutAnAcronymInTheFkProgramGetsNoInvoice()
        {
            using (var s = DbCore.GetCurrentSession())
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.FaktobotConfig, "{\"Podstawowa\":{\"Select\":true,\"KodTowarUsluga\":\"OBSLUGA\"}}", s);
            // DELTA's acronym matches no host contractor, and EPS has no acronym at all; each case
            // gets its own message.
            Zapisz(Klient("DELTA_FIRMA", "5260000001", "DELTA", true, 200m), Klient("EPS_FIRMA", "5260000002", "", true, 200m));
            var optima = (OptimaClass)Common.FK.Core.LoginFkCore.SimpleLogin(OptimaFixture.Operator, OptimaFixture.Haslo, OptimaFixture.Firma, ProgramFKTyp.Optima);
            optima.Init(context);
            optima.GetKontrahenci();

            var etykiety = Uruchom(optima);

            Assert.Equal(new[] { "Brak klienta z akronimem : DELTA", "Brak przypisanego akronimu dla klienta EPS_FIRMA" }, etykiety);
            // Neither client produced a header.
            Assert.Equal(0, optima.GetOptimaValue("select count(*) from CDN.TraNag").Fields[0].Value);
        }

        [Fact]
        public void InvoicesAboveTheLimitAreBilledAtTheRateEach()
        {
            using (var s = DbCore.GetCurrentSession())
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.FaktobotConfig, "{\"Podstawowa\":{\"Select\":true,\"KodTowarUsluga\":\"OBSLUGA\"},\"FakturyPonadLimit\":{\"Select\":true,\"KodTowarUsluga\":\"FAKTURY PONAD LIMIT\"}}", s);
            var alfa = Klient("ALFA_FIRMA", "7010002137", "ALFA", true, 500m);
            alfa.FaktobotLiczSprzedaz = false;
            // The invoice limit and the per-invoice rate are kept on the payment row, not on the
            // client.
            alfa.PlatnosciKnt[0].LimitFaktur = 2;
            alfa.PlatnosciKnt[0].KwotaFvatPonadLimit = 2m;
            Zapisz(alfa);
            var baza = new Connection(OptimaFixture.Baza);
            // These three VAT register headers of type 2 for the invoiced month (year and month
            // coded as 202403) give the worker invoices to count against the limit.
            baza.Execute("INSERT INTO CDN.VatNag (VaN_VaNID, VaN_Typ, VaN_RokMies) VALUES (1, 2, 202403)");
            baza.Execute("INSERT INTO CDN.VatNag (VaN_VaNID, VaN_Typ, VaN_RokMies) VALUES (2, 2, 202403)");
            baza.Execute("INSERT INTO CDN.VatNag (VaN_VaNID, VaN_Typ, VaN_RokMies) VALUES (3, 2, 202403)");
            var optima = (OptimaClass)Common.FK.Core.LoginFkCore.SimpleLogin(OptimaFixture.Operator, OptimaFixture.Haslo, OptimaFixture.Firma, ProgramFKTyp.Optima);
            optima.Init(context);
            optima.GetKontrahenci();

            // FakturyPonadLimit is selected in the configuration, yet ALFA still gets a single
            // invoice.
            Assert.Equal(new[] { "Dodano fakture: FA/1/2024 dla klienta ALFA_FIRMA" }, Uruchom(optima));
            // 3 invoices above the limit of 2 at 2.00 each: 500 + 3 x 2.00.
            Assert.Equal(506m, Convert.ToDecimal(optima.GetOptimaValue("select TrN_RazemNetto from CDN.TraNag").Fields["TrN_RazemNetto"].Value));
        }

        /// <summary>
        /// A progress sink that keeps only the labels, in the order they are reported.
        /// </summary>
        private class Zbierz : IProgress<ProgressItem>
        {
            private readonly List<string> etykiety;
            public Zbierz(List<string> etykiety) { this.etykiety = etykiety; }
            public void Report(ProgressItem value) { etykiety.Add(value.Label); }
        }

        /// <summary>
        /// The worker needs an ILoggerDialog; this one ignores the maximum value it is given.
        /// </summary>
        private class Licznik : ILoggerDialog
        {
            public void SetMaxValue(int max) { }
        }
    }
}

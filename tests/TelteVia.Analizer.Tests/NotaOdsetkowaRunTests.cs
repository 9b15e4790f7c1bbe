/*
 * Adds the interest-note tests to the partial WindykacjaRunTests class, which supplies the
 * database, the SMTP listener, the configuration and the helpers Klient, Zapisz and Polacz.
 * NotaOdsetkowa writes a contractor, a bank account, a payment form, a note header with two
 * interest items and the note's payment event straight into the Optima company database.
 * SchematNot stores a note scheme with one printing e-mail stage and attaches it to the given
 * program clients, and ZadanieNot registers the worker row. Each test seeds these in that order,
 * runs SpyService.WorkerJob once and calls Polacz. It then checks the listener's messages and the
 * WindykacjaLog, TelteViaToDo and WorkerHistory rows.
 */
using ADODB;
using Common.Enums;
using Common.Functions;
using Common.Optima.Tests;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using MimeKit;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace TelteVia.Analizer.Tests
{
    /// <summary>
    /// The interest-note scheme: the note and its payment in the Optima host stand-in, a stage
    /// that mails the printed note, and the "Noty odsetkowe" worker run as a WorkerData row by
    /// SpyService's runner.
    /// </summary>
    public partial class WindykacjaRunTests
    {
        /// <summary>
        /// A contractor with an interest note of Optima (two overdue invoices, 10,00 of it paid)
        /// whose payment fell due 7 days ago.
        /// </summary>
        static void NotaOdsetkowa(int kntId, string kod, string email, int notaId, string numer)
        {
            var db = new Connection(OptimaFixture.Baza);
            // The note falls due 7 days before today and is dated 14 days before today, so the
            // 7-day stage of SchematNot comes due on the day the test runs.
            DateTime termin = DateTime.Today.AddDays(-7);
            db.Execute($"INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Email, Knt_Telefon1, Knt_Ulica, Knt_NrDomu, Knt_NrLokalu, Knt_KodPocztowy, Knt_Miasto, Knt_Nieaktywny) VALUES ({kntId}, '{kod}', '{kod} Sp. z o.o.', '', '{email}', '', 'Polna', '5', '2', '00-950', 'Warszawa', 0)");
            db.Execute("INSERT INTO CDN.BnkRachunki (BRa_BRaID, BRa_Akronim, BRa_RachunekNr) VALUES (1, 'PKO', '12 1020 1026 0000 0102 0000 1111')");
            db.Execute("INSERT INTO CDN.FormyPlatnosci (FPl_FPlId, FPl_Nazwa, FPl_BRaID) VALUES (2, 'przelew 7 dni', 1)");
            // NON_KwotaCalkowita 37.25 is the sum of the two items' interest below (25.10 +
            // 12.15), printed as "Razem odsetki: 37,25". NON_FPlId 2 leads through the payment
            // form to account 1, so the printout shows "PKO/" followed by the account number.
            db.Execute($"INSERT INTO CDN.NotyOdsNag (NON_NONId, NON_NumerPelny, NON_DataDok, NON_Termin, NON_FPlId, NON_PodmiotID, NON_KwotaCalkowita) VALUES ({notaId}, '{numer}', '{termin.AddDays(-7):yyyy-MM-dd}', '{termin:yyyy-MM-dd}', 2, {kntId}, '37.25')");
            db.Execute($"INSERT INTO CDN.NotyOdsElem (NOE_NOEId, NOE_NONId, NOE_Numer, NOE_Opis, NOE_DataOd, NOE_DataDo, NOE_Zwloka, NOE_Podstawa, NOE_OdsetkiStopa, NOE_OdsetkiKwota) VALUES (1, {notaId}, 'FS/5/2026', 'Sprzedaż usług', '2026-09-01', '2026-11-30', 90, '1230.00', '11.25', '25.10')");
            db.Execute($"INSERT INTO CDN.NotyOdsElem (NOE_NOEId, NOE_NONId, NOE_Numer, NOE_Opis, NOE_DataOd, NOE_DataDo, NOE_Zwloka, NOE_Podstawa, NOE_OdsetkiStopa, NOE_OdsetkiKwota) VALUES (2, {notaId}, 'FS/6/2026', '', '2026-10-01', '2026-11-30', 60, '600.00', '11.25', '12.15')");
            // BZd_KwotaRoz 10.00 is the settled part, so the printout is expected to read
            // "Zapłacono: 10,00" and 37.25 − 10.00 = "Do zapłaty: 27,25". The event points back to
            // the note through BZd_DokumentID and the number.
            db.Execute("INSERT INTO CDN.BnkZdarzenia (BZd_BZdID, BZd_DokumentID, BZd_NumerPelny, BZd_Termin, BZd_DataDok, BZd_Kwota, BZd_KwotaRoz, BZd_PodmiotID, BZd_Rozliczono, BZd_DokumentTyp, BZd_Kierunek) "
                + $"VALUES (601, {notaId}, '{numer}', '{termin:yyyy-MM-dd}', '{termin.AddDays(-7):yyyy-MM-dd}', '37.25', '10.00', {kntId}, 1, 11, 1)");
        }

        /// <summary>The note scheme: one e-mail stage 7 days after the note's due date, with the printout of the given id.</summary>
        static void SchematNot(string wydrukId, params Kontrahenci[] klienci)
        {
            var mail = new SzablonWindykacji { Typ = TypDzialania.Email, Nazwa = "Nota", Tresc = "", TrescHTML = "W załączeniu nota odsetkowa.", StopkaHTML = "Biuro Testowe" };
            var s = new SchematWindykacji { Kod = "NOT", Nazwa = "Noty", TypSchematu = TypSchematuWindyk.NotaOdsetkowa, EtapyWindykacji = new List<EtapWindykacji>(), Kontrahenci = new List<Kontrahenci>(), KontrahenciNoty = new List<Kontrahenci>() };
            // GenerujWydruk with WydrukFkID makes the stage attach a printout. The tests pass "1"
            // for a printout that is expected to exist and "99" for one that is not.
            s.EtapyWindykacji.Add(new EtapWindykacji { Schemat = s, Typ = TypDzialania.Email, Kod = "N7", Nazwa = "Nota 7 dni", Termin = 7, Temat = "Nota odsetkowa", SzablonWiadomosci = mail, GenerujWydruk = true, WydrukFkID = wydrukId });
            Zapisz(mail, s);
            // The clients are updated in a second session after the scheme is committed, so
            // SchematWindykacjiNot refers to a stored row.
            using (var ses = DbCore.GetCurrentSession())
            using (var t = ses.BeginTransaction())
            {
                foreach (var k in klienci)
                {
                    k.SchematWindykacjiNot = s;
                    ses.Update(k);
                }
                t.Commit();
            }
        }

        static WorkerData ZadanieNot()
        {
            // ClassName and AssemblyName select the note worker class that the runner loads. The
            // worker logs in as OptimaFixture.Operator, and its password is stored encrypted in
            // PassFk.
            var w = new WorkerData { Name = "Noty odsetkowe", Active = true, Freq = 1, FreqType = FreqType.Dzien, RunWeekend = true, AssemblyName = "TelteVia.Analizer", ClassName = "TelteVia.Analizer.TelteViaNotyOdestWorker", AddDate = DateTime.Now, UserAdd = "test", EditUser = "test", UserFk = OptimaFixture.Operator, PassFk = Converters.Encrypt(OptimaFixture.Haslo) };
            Zapisz(w);
            return w;
        }

        static string Tekst(byte[] pdf)
        {
            // All words of all pages are joined with single spaces, so a phrase asserted below is
            // found even when the PDF stores each word separately.
            using (var doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
                return string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
        }

        /// <summary>
        /// The note's stage prints the note from Optima's data (sender, contractor, interest per
        /// invoice, paid and due amounts) to a PDF and mails it to the contractor; the action is
        /// logged.
        /// </summary>
        [Fact]
        public void NotaOdsetkowaDrukowanaIWyslanaMailem()
        {
            var delta = Klient("DELTA", "600700800");
            // The Optima code DELTA equals the program client's OptimaLogin and BazaBiuraKod,
            // which Klient sets to the same code.
            NotaOdsetkowa(20, "DELTA", "ksiegowosc@delta.test", 7, "NO/1/2026");
            SchematNot("1", delta);
            var w = ZadanieNot();

            // Runs the worker job once. Polacz then re-creates the session factory on the test
            // database before the results are read.
            new SpyService.WorkerJob().Execute();
            Polacz();

            var mail = Assert.Single(smtp.Messages);
            Assert.Equal("ksiegowosc@delta.test", mail.To.Mailboxes.Single().Address);
            Assert.Equal("Nota odsetkowa", mail.Subject);
            var zalacznik = (MimePart)Assert.Single(mail.Attachments);
            // The attachment name is the note number with its slashes replaced by underscores:
            // NO/1/2026 gives NO_1_2026.
            Assert.Equal("Nota odsetkowa NO_1_2026.pdf", zalacznik.FileName);
            var pdf = new MemoryStream();
            zalacznik.Content.DecodeTo(pdf);
            string nota = Tekst(pdf.ToArray());
            // The sender name comes from the office row made in the constructor. The address lines
            // join Knt_Ulica, NrDomu and NrLokalu ("Polna 5/2"), and the amounts are printed with
            // a decimal comma.
            foreach (var s in new[] { "NO/1/2026", "DELTA Sp. z o.o.", "Polna 5/2", "00-950 Warszawa", "Biuro Testowe Sp. z o.o.", "FS/5/2026", "25,10", "FS/6/2026", "12,15",
                "Razem odsetki: 37,25", "Zapłacono: 10,00", "Do zapłaty: 27,25", "PKO/12 1020 1026 0000 0102 0000 1111" })
                Assert.Contains(s, nota);
            using (var s = DbCore.GetCurrentSession())
            {
                var log = s.Query<WindykacjaLog>().Single();
                Assert.Equal("N7", log.EtapKod);
                Assert.False(log.Blad);
                Assert.Equal("NO/1/2026", log.NumerDok);
                Assert.Equal(delta.ID, log.Podmiot.ID);
                // The stage's task is marked done and the worker's single history entry has no
                // error.
                Assert.Equal(TelteViaToDoFlag.Wykonany, s.Query<TelteViaToDo>().Single().Flag);
                Assert.False(s.Get<WorkerData>(w.ID).WorkerHistory.Single().IsError);
            }
        }

        /// <summary>
        /// A stage naming a printout the program does not have sends nothing: the failure is
        /// logged with its reason and the task stays open for the next run.
        /// </summary>
        [Fact]
        public void NotaZNieznanymWydrukiemNieJestWysylana()
        {
            var delta = Klient("DELTA", "600700800");
            NotaOdsetkowa(20, "DELTA", "ksiegowosc@delta.test", 7, "NO/1/2026");
            // No printout has id 99, unlike "1" in the test above.
            SchematNot("99", delta);
            ZadanieNot();

            new SpyService.WorkerJob().Execute();
            Polacz();

            Assert.Empty(smtp.Messages);
            using (var s = DbCore.GetCurrentSession())
            {
                var log = s.Query<WindykacjaLog>().Single();
                Assert.True(log.Blad);
                Assert.Equal("Brak wydruku z ID 99", log.BlagMsg);
                // The task stays DoWykonania, so a later run tries the stage again.
                Assert.Equal(TelteViaToDoFlag.DoWykonania, s.Query<TelteViaToDo>().Single().Flag);
            }
        }
    }
}

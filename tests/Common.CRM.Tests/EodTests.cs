/*
 * Drives the CRM's EOD logic against the scratch database without any screen. The first test runs
 * the report worker the way the scheduler would and reads the mails caught by a local SMTP
 * listener. The second imports a two-page PDF through the module controller and takes one of the
 * resulting documents through its approvals. Each test builds its rows in a committed transaction,
 * clears the session so the code under test reads them back from the database, and closes the
 * database at the end.
 */
using Common.CRM.Controllers;
using Common.Enums;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Mailing.Tests;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.CRM.Tests
{
    public class EodTests
    {
        /// <summary>
        /// The EOD report worker run as the scheduler runs it: each user with documents waiting
        /// for their approval gets one mail with their count; a user without an address is
        /// skipped and their entry stays for the next run; entries already mailed are not counted.
        /// </summary>
        [Fact]
        public void RaportEodWysylaMailDoUzytkownikowZDokumentamiDoAkceptacji()
        {
            // The listener is started before the SMTP settings are written because the SMTPPort
            // configuration is set from the port the listener holds.
            var smtp = new SmtpListener();
            var context = CrmTestDb.NewContext();
            var s = context.DbSession;
            var anna = new Users { Name = "anna", ImieNazwisko = "Anna Nowak", Email = "anna@biuro.test" };
            // An empty address makes this the user the worker has to skip.
            var jan = new Users { Name = "jan", ImieNazwisko = "Jan Bez Maila", Email = "" };
            int idWorker;
            using (var t = s.BeginTransaction())
            {
                s.Save(anna);
                s.Save(jan);
                var k = new Kontrahenci { Nazwa = "Biuro", NIP = "6770317026", OptimaLogin = "BIURO", Aktywny = true };
                s.Save(k);
                // Each call saves a new document waiting for approval and one approval entry for
                // the given user. The calls below therefore give the first user two unsent entries
                // and one already sent, and the second user one unsent entry.
                EODToAccept Wpis(Users u, bool wyslany)
                {
                    var d = new EODDocument { Klient = k, Nazwa = "dok", FilePath = "x.pdf", DataUtworzenia = DateTime.Now, StatusEOD = EODStatus.EoEDoAkceptacji };
                    s.Save(d);
                    var a = new EODToAccept { EODDocument = d, Uzytkownik = u, IsSendMail = wyslany, Note = "" };
                    s.Save(a);
                    return a;
                }
                Wpis(anna, false);
                Wpis(anna, false);
                Wpis(anna, true);
                Wpis(jan, false);
                // The worker row names the worker by assembly and class name, and its ID is kept
                // for Init and for reading LastRun afterwards.
                var w = new WorkerData { Name = "EOD Raporty", Active = true, Freq = 1, AssemblyName = "Common.CRM", ClassName = "Common.CRM.EODReportWorker", AddDate = DateTime.Now, UserAdd = "test", EditUser = "test" };
                s.Save(w);
                idWorker = w.ID;
                t.Commit();
            }
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SMTPServer, "127.0.0.1", s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SMTPPort, smtp.Port, s);
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SMTPUser, "eod@biuro.test", s);
            // Clearing the session makes the worker load the entries and settings from the
            // database rather than from the objects cached here.
            s.Clear();

            var worker = new EODReportWorker();
            worker.Init(context, s, true, idWorker, "EOD Raporty", null);
            var res = worker.Start();
            // The listener is stopped before the asserts, so Messages holds only what this run
            // sent.
            smtp.Stop();

            Assert.True(res.Success);
            var msg = smtp.Messages.Single();
            Assert.Equal("anna@biuro.test", msg.To.Mailboxes.Single().Address);
            Assert.Equal("EOD Meltalix", msg.Subject);
            // The count is two, not three, because the entry saved with IsSendMail already true is
            // left out.
            Assert.Contains("Masz do zatwierdzenia 2 dokumentów", msg.TextBody ?? msg.HtmlBody);
            // The session is cleared again so the IsSendMail flags and LastRun are read as the
            // worker stored them.
            s.Clear();
            var wpisy = s.Query<EODToAccept>().ToList();
            Assert.All(wpisy.Where(a => a.Uzytkownik.Name == "anna"), a => Assert.True(a.IsSendMail));
            // The user without an address keeps an unsent entry, which is what lets a later run
            // pick it up.
            Assert.False(wpisy.Single(a => a.Uzytkownik.Name == "jan").IsSendMail);
            Assert.NotNull(s.Get<WorkerData>(idWorker).LastRun);
            context.CloseDb();
        }

        /// <summary>
        /// The EOD workflow: a two-page PDF read page by page gives two documents of the office's
        /// company; both users must approve; only the last approval marks the document accepted
        /// and hands its file into the company's purchase folder for OCR.
        /// </summary>
        [Fact]
        public void DokumentEodZatwierdzonyPrzezWszystkichTrafiaDoKataloguZakupow()
        {
            var context = CrmTestDb.NewContext();
            var s = context.DbSession;
            // This is both the company's folder and the folder checked for the purchase copy; the
            // EOD copies go under its EOD subfolder.
            var dir = Path.Combine(ContextApp.PROGRAM_DATA_DIR, "klienci", "BIURO");
            var anna = new Users { Name = "anna", ImieNazwisko = "Anna Nowak", Email = "anna@biuro.test" };
            var jan = new Users { Name = "jan", ImieNazwisko = "Jan Kowalski", Email = "jan@biuro.test" };
            Kontrahenci firma;
            using (var t = s.BeginTransaction())
            {
                s.Save(anna);
                s.Save(jan);
                firma = new Kontrahenci { Nazwa = "Biuro", NIP = "6770317026", OptimaLogin = "BIURO", Aktywny = true, FolderPath = dir };
                s.Save(firma);
                t.Commit();
            }
            // EODFirma names the company the imported documents belong to, and it is saved before
            // CopyDocuments runs.
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.EODFirma, firma.ID, s);
            context.InitLoginUser(anna);
            var plik = Path.Combine(ContextApp.PROGRAM_DATA_DIR, "faktury.pdf");
            using (var pdf = new PdfDocument())
            {
                pdf.AddPage();
                pdf.AddPage();
                pdf.Save(plik);
            }

            var controller = new EODModuleController(context);
            var source = new BindingSource();
            // The binding source is loaded first so that the two copied documents can be seen
            // added to it afterwards (source.Count of 2).
            controller.LoadSource(source, DateTime.Today, DateTime.Today, false);
            // With these arguments the two-page file gives two documents with files under the EOD
            // folder, and the source PDF no longer exists afterwards.
            var docs = controller.CopyDocuments(false, false, new List<string> { plik }, true);

            Assert.Equal(2, docs.Count);
            Assert.False(File.Exists(plik));
            Assert.All(docs, d => Assert.True(File.Exists(d.FilePath)));
            Assert.All(docs, d => Assert.StartsWith(Path.Combine(dir, "EOD"), d.FilePath));
            Assert.Equal(2, source.Count);

            var doc = docs[0];
            using (var t = s.BeginTransaction())
            {
                // Both users are assigned to the first document inside a transaction, which leaves
                // it waiting for approval.
                controller.DodajCheckListDoDokumentu(new List<EODDocument> { doc }, new List<Users> { anna, jan }, "Faktura za prąd", "do zapłaty");
                t.Commit();
            }
            Assert.Equal(EODStatus.EoEDoAkceptacji, doc.StatusEOD);

            // The purchase folder is the company folder itself, and it must stay missing or empty
            // until the last approval.
            var zakupy = dir;
            controller.ZatwierdzDokument(doc, anna);
            // Flushing writes the approval before the status and folder are checked.
            s.Flush();
            Assert.Equal(EODStatus.EoEDoAkceptacji, doc.StatusEOD);
            // After one of two approvals, the status is unchanged and no file has been handed to
            // the folder.
            Assert.False(Directory.Exists(zakupy) && Directory.GetFiles(zakupy).Length > 0);

            controller.ZatwierdzDokument(doc, jan);
            s.Flush();
            Assert.Equal(EODStatus.Zaakceptowany, doc.StatusEOD);
            var skan = Assert.Single(Directory.GetFiles(zakupy));
            // The file in the purchase folder is a byte-for-byte copy of the document's EOD file.
            Assert.Equal(File.ReadAllBytes(doc.FilePath), File.ReadAllBytes(skan));

            var obcy = new Users { Name = "obcy", ImieNazwisko = "Spoza listy" };
            s.Save(obcy);
            // A user who is not on the document's approval list is refused with a plain Exception;
            // the second document had no list assigned here.
            Assert.Throws<Exception>(() => controller.ZatwierdzDokument(docs[1], obcy));
            context.CloseDb();
        }
    }
}

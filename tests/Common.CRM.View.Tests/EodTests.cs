/*
 * Plays the EOD module through its screens in the running main window. Each test empties the
 * database, starts the main window on the UI thread and drives the ribbon. A handler passed to
 * RunUi answers each dialog that opens, returning true for the windows it handled and false for
 * the rest. Results are gathered in local lists and counters inside the UI callbacks and asserted
 * only after RunUi returns, together with SQL run on the database through QueryScalar. Helpers set
 * up the EOD company, create a PDF and read the stored documents or the grid as strings.
 */
using Common.CRM.View.Dialogs;
using Common.CRM.View.Module;
using Common.Enums;
using Common.Functions;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Meltalix;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.CRM.View.Tests
{
    public class EodTests
    {
        /// <summary>
        /// "EOD" from the menu with the office's company set (EODFirma) and a user allowed to add
        /// (CanEODAdd): "Plik" / "Faktury jednoplikowe" takes a PDF through the file options, the
        /// document is stored as Nowy in the company's EOD folder and the question offers the
        /// acceptance schema; the schema dialog refuses to pass it on with nobody ticked, then
        /// with Anna ticked moves it to "W obiegu" with her step; "Zatwierdź dokument" on its tile
        /// opens the approval (0/1), whose OK accepts the document and hands its file to the
        /// company's purchase folder.
        /// </summary>
        [Fact]
        public void DokumentEodPrzechodziObiegZEkranu()
        {
            // The database is emptied first, since the asserts count the rows in eoddocuments and
            // eodtoaccepts.
            CrmViewFixture.PrepareDatabase();
            // The PDF gets a unique name, so its file name also identifies the stored document in
            // the asserts.
            var plik = NowyPdf();
            var nazwa = Path.GetFileName(plik);
            var komunikaty = new List<string>();
            var naPytanie = new List<string>();
            var tablica = new List<string>();
            int schematow = 0;
            int zatwierdzen = 0;
            // The folder is set inside the UI callback and read after RunUi returns, for the file
            // checks at the end.
            string dir = null;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                // The company and the add right are set before the module is opened and the file
                // menu is used.
                dir = UstawFirme(ctx, true);
                CrmViewFixture.OpenModule(main, "EOD");
                var modul = main.MdiChildren.OfType<EODModule>().Single();
                KliknijPlik(modul, "Faktury jednoplikowe");
                var view = (ColumnView)((GridControl)CrmViewFixture.Find(modul, "eodGrid")).MainView;
                // This first grid snapshot is taken after the import and both schema dialogs have
                // already run.
                tablica.Add(Tablica(view));
                // Focusing row 0 makes the single document the one the approve button acts on.
                view.FocusedRowHandle = 0;
                Przycisk(modul, "Zatwierdź dokument").PerformClick();
                tablica.Add(Tablica(view));
                main.Close();
            }, f =>
            {
                // The question is recorded together with the stored documents at that moment,
                // which shows the document is already saved when the question appears.
                if (f.Name == "KomunikatForm")
                {
                    naPytanie.Add(Dokumenty());
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                if (f is FileOptionsDialog)
                {
                    ((FileOptionsDialog)f).AddFiles(new[] { plik });
                    // The file is given to the dialog through AddFiles, with no file picker
                    // involved, and then confirmed.
                    CrmViewFixture.Click(f, "okButton");
                    return true;
                }
                // Only the first two schema dialogs are handled; a third would fall through and
                // return false.
                if (f is EODPrzypiszCheckListDialog && schematow < 2)
                {
                    schematow++;
                    var lista = (CheckedListBox)CrmViewFixture.Find(f, "usersList");
                    // On the second pass the user is found by her list text, full name plus login
                    // in brackets, and the description is filled in.
                    if (schematow == 2)
                    {
                        lista.SetItemChecked(lista.Items.IndexOf("Anna Nowak (anna)"), true);
                        CrmViewFixture.Find(f, "opisEdit").Text = "do zapłaty";
                    }
                    CrmViewFixture.Click(f, "okButton");
                    // On the first pass nobody is ticked, so OK leaves the dialog open with
                    // DialogResult.None. The document keeps its first stored state with an empty
                    // description, and no approval entry exists.
                    if (schematow == 1)
                    {
                        Assert.Equal(DialogResult.None, f.DialogResult);
                        Assert.Equal("0:" + nazwa + ":", Dokumenty());
                        Assert.Equal("0", CrmViewFixture.QueryScalar("SELECT count(*) FROM eodtoaccepts"));
                    }
                    return true;
                }
                // The post-increment lets only the first approval dialog be handled, while
                // zatwierdzen still counts every one that opened; the test expects one.
                if (f is EODZatwierdzDialog && zatwierdzen++ == 0)
                {
                    // 0/1 means no approvals yet out of the one user assigned.
                    Assert.Equal("0/1", CrmViewFixture.Find(f, "akceptacjaLabel").Text);
                    // By now the stored row carries the description from the schema dialog and a
                    // changed status value.
                    Assert.Equal("10:" + nazwa + ":do zapłaty", Dokumenty());
                    CrmViewFixture.Click(f, "okButton");
                    return true;
                }
                return false;
            });

            // Exactly one message box appeared, the schema question, so no error was shown along
            // the way.
            Assert.Equal(new[] { "Czy chcesz przypisać schemat akceptacji?" }, komunikaty);
            Assert.Equal("0:" + nazwa + ":", naPytanie.Single());
            Assert.Equal(2, schematow);
            Assert.Equal(1, zatwierdzen);
            // The grid shows the document in circulation before the approval click and accepted
            // after it.
            Assert.Equal(new[] { nazwa + "/W obiegu", nazwa + "/Zaakceptowany" }, tablica);
            Assert.Equal("200:" + nazwa + ":do zapłaty", Dokumenty());
            // There is one approval row, belonging to the assigned user, and it is marked
            // accepted.
            Assert.Equal("anna|true", CrmViewFixture.QueryScalar(
                "SELECT u.name || '|' || a.isaccept FROM eodtoaccepts a JOIN users u ON u.id = a.userid"));
            var eod = CrmViewFixture.QueryScalar("SELECT filepath FROM eoddocuments");
            Assert.StartsWith(Path.Combine(dir, "EOD"), eod);
            // The company folder holds exactly one file, a byte copy of the stored EOD file.
            var skan = Assert.Single(Directory.GetFiles(dir));
            Assert.Equal(File.ReadAllBytes(eod), File.ReadAllBytes(skan));
        }

        /// <summary>
        /// A user without CanEODAdd who picks "Plik" / "Faktury jednoplikowe" is told she may not
        /// add documents; no file options open and nothing is stored.
        /// </summary>
        [Fact]
        public void BezPrawaDodawaniaEodNieDodajeDokumentu()
        {
            CrmViewFixture.PrepareDatabase();
            var komunikaty = new List<string>();
            bool plikiOtwarte = false;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                // The company setup is the same as in the first test, but the logged-in user is
                // left without the add right.
                UstawFirme(ctx, false);
                CrmViewFixture.OpenModule(main, "EOD");
                KliknijPlik(main.MdiChildren.OfType<EODModule>().Single(), "Faktury jednoplikowe");
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                // This branch runs only if the dialog opens; the dialog is then cancelled so the
                // UI run can end, and the assert on plikiOtwarte fails the test.
                if (f is FileOptionsDialog)
                {
                    plikiOtwarte = true;
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return false;
            });

            Assert.Equal(new[] { "Nie masz uprawnień do dodawania/usuwania dokumentów" }, komunikaty);
            Assert.False(plikiOtwarte);
            // The refusal leaves no stored document.
            Assert.Equal("0", CrmViewFixture.QueryScalar("SELECT count(*) FROM eoddocuments"));
        }

        /// <summary>
        /// The office's company with its folder, saved as the EOD company the way the program
        /// keeps it (configuration EODFirma), a second user, and the logged-in user's CanEODAdd.
        /// </summary>
        private static string UstawFirme(ContextApp ctx, bool mozeDodawac)
        {
            var s = ctx.DbSession;
            var dir = Path.Combine(ContextApp.PROGRAM_DATA_DIR, "klienci", "BIURO");
            var firma = new Kontrahenci { Nazwa = "Biuro", NIP = "6770317026", OptimaLogin = "BIURO", Aktywny = true, FolderPath = dir };
            using (var t = s.BeginTransaction())
            {
                s.Save(firma);
                // A second user with a hashed password gives the schema dialog more than one user
                // to choose from.
                s.Save(new Users { Name = "jan", ImieNazwisko = "Jan Kowalski", Password = "x".ToMd5() });
                // The add right is changed on the logged-in user object itself and saved in the
                // same transaction.
                ctx.LoginUser.CanEODAdd = mozeDodawac;
                s.Update(ctx.LoginUser);
                t.Commit();
            }
            // EODFirma is written after the commit, using the ID the company got when it was
            // saved.
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.EODFirma, firma.ID, s);
            return dir;
        }

        private static string NowyPdf()
        {
            // The GUID in the name keeps separate runs from sharing one temp file.
            var plik = Path.Combine(Path.GetTempPath(), "faktura-eod-" + Guid.NewGuid().ToString("N") + ".pdf");
            using (var pdf = new PdfDocument())
            {
                pdf.AddPage();
                pdf.Save(plik);
            }
            return plik;
        }

        private static string Dokumenty()
        {
            // Gives all documents as one string: status, name and description per row, joined by
            // commas. A null description becomes empty, and with no rows string_agg returns null.
            return CrmViewFixture.QueryScalar("SELECT string_agg(statuseod || ':' || nazwa || ':' || coalesce(opis, ''), ',') FROM eoddocuments");
        }

        private static string Tablica(ColumnView view)
        {
            // Each row becomes name/status description, with rows joined by semicolons; the status
            // cell is cast to EODStatus to read its description attribute.
            return string.Join(";", Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellDisplayText(r, "Nazwa") + "/" + ((EODStatus)view.GetRowCellValue(r, "StatusEOD")).DescriptionAttr()));
        }

        /// <summary>Opens the "Plik" menu of the module's ribbon and clicks its item.</summary>
        private static void KliknijPlik(EODModule modul, string pozycja)
        {
            var plik = (ToolStripDropDownItem)Przycisk(modul, "Plik");
            // The drop-down is shown and the message queue pumped so the menu is open when its
            // item is clicked; the second DoEvents lets the click's handlers and dialogs run.
            plik.DropDown.Show(modul, new System.Drawing.Point(10, 10));
            Application.DoEvents();
            plik.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == pozycja).PerformClick();
            Application.DoEvents();
        }

        private static ToolStripItem Przycisk(EODModule modul, string tekst)
        {
            // Single makes the test fail here unless the ribbon has exactly one item with this
            // text.
            return ((ToolStrip)modul.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Text == tekst);
        }
    }
}

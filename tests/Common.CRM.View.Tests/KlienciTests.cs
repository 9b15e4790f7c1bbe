/*
 * Drives the client-folder module ("Teczki klientów") through RunUi: the first delegate prepares
 * data and triggers an action, and the second handles each form that pops up. The tests reach
 * private members of BaseGridView and TeczkiKlientowView by reflection to read the grid's data
 * source, focus a row and start editing. They then check the effect in the database or in the
 * generated PDF. Each test begins with PrepareDatabase, and one of them temporarily switches the
 * static FK program type.
 */
using Common.CRM.View.Controls;
using Common.CRM.View.Dialogs;
using Common.CRM.View.Module;
using Common.Enums;
using Common.Optima.Tests;
using Meltalix.Business;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.CRM.View.Tests
{
    public class KlienciTests
    {
        /// <summary>
        /// Saves two active clients in one committed transaction, and only the first has an e-mail.
        /// The listing test expects exactly these two rows.
        /// </summary>
        private static void DodajKlientow(ContextApp ctx)
        {
            using (var tr = ctx.DbSession.BeginTransaction())
            {
                ctx.DbSession.Save(new Kontrahenci { Nazwa = "Piekarnia Kłos", NIP = "5260001246", OptimaLogin = "KLOS", Aktywny = true, TypPodmiotu = TypPodmiotuDB.KontrahentMob, Email = "klos@example.com" });
                ctx.DbSession.Save(new Kontrahenci { Nazwa = "Auto Serwis Nowak", NIP = "7740001454", OptimaLogin = "NOWAK", Aktywny = true, TypPodmiotu = TypPodmiotuDB.KontrahentMob });
                tr.Commit();
            }
        }

        /// <summary>
        /// Reads the private mainView field of BaseGridView, focuses the given row handle and calls
        /// the private parameterless EditKontrahent, as if the user chose edit on that row.
        /// Renaming either private member makes GetField or GetMethod return null and the call
        /// fail.
        /// </summary>
        private static void EdytujFocused(TeczkiKlientowView teczki, int wiersz)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(Common.Core.View.Controls.BaseGridView)
                .GetField("mainView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(teczki);
            view.FocusedRowHandle = wiersz;
            typeof(TeczkiKlientowView).GetMethod("EditKontrahent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(teczki, null);
        }

        /// <summary>
        /// "Teczki klientów" from the menu lists the clients of the database; the client form
        /// (its first tab, registration data) saves a changed name with the editing user.
        /// </summary>
        [Fact]
        public void TeczkiKlientowListujaIZapisujaZmienionaNazwe()
        {
            CrmViewFixture.PrepareDatabase();
            // Starts at -1 so that a UI run that never reaches the count is distinguishable from
            // an empty list.
            int wierszy = -1;
            var komunikaty = new List<string>();
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                DodajKlientow(ctx);
                CrmViewFixture.OpenModule(main, "Teczki klientów");
                var modul = main.MdiChildren.OfType<ClientsViewV2>().SingleOrDefault();
                if (modul == null)
                {
                    throw new InvalidOperationException("Nie otwarto okna: " + string.Join(" / ", komunikaty));
                }
                var teczki = (TeczkiKlientowView)CrmViewFixture.Find(modul, "teczkiKlientowView");
                // The grid's DataSource, read from the private mainGrid field, is cast to
                // BindingSource. Its Count is the number of listed clients.
                var zrodlo = (BindingSource)((DevExpress.XtraGrid.GridControl)typeof(Common.Core.View.Controls.BaseGridView)
                    .GetField("mainGrid", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(teczki)).DataSource;
                wierszy = zrodlo.Count;
                // FindIndex gives the position of the KLOS client in the bound list, or -1 if it
                // is absent. That position is then used as the focused row handle.
                var indeks = zrodlo.List.Cast<Kontrahenci>().ToList().FindIndex(k => k.OptimaLogin == "KLOS");
                EdytujFocused(teczki, indeks);
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                if (f is Klient2Dialog)
                {
                    CrmViewFixture.Find(f, "nazwaEdit").Text = "Piekarnia Kłos sp. z o.o.";
                    CrmViewFixture.Click(f, "okButton");
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            // Two rows means the grid lists exactly the clients added above, which relies on
            // PrepareDatabase leaving no other clients.
            Assert.Equal(2, wierszy);
            // The edituser column is expected to hold the logged-in user's name after the save.
            Assert.Equal("Piekarnia Kłos sp. z o.o.|anna", CrmViewFixture.QueryScalar("SELECT nazwa || '|' || edituser FROM kontrahenci WHERE optimalogin = 'KLOS'"));
        }

        /// <summary>
        /// The administrator's "Zmień folder skanów" on a client shows its scan folder (the one OCR reads) and saves
        /// the new one there; the documents folder stays as it was.
        /// </summary>
        [Fact]
        public void ZmienFolderSkanowZapisujeFolderSkanowKlienta()
        {
            CrmViewFixture.PrepareDatabase();
            // A fixed temp path is used. Directory.Delete at the end throws if the folder is
            // missing or not empty, so the test also relies on the folder existing after the save.
            var nowy = Path.Combine(Path.GetTempPath(), "i42-skany-klos");
            string pokazany = null;
            var komunikaty = new List<string>();
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Piekarnia Kłos", NIP = "5260001246", OptimaLogin = "KLOS", Aktywny = true, TypPodmiotu = TypPodmiotuDB.KontrahentMob, FolderPath = "/skany/klos", FolderDokumentow = "/dokumenty/klos" });
                    tr.Commit();
                }
                // The folder buttons are the administrator's.
                ctx.LoginUser.Rules.Name = "Administrator";
                CrmViewFixture.OpenModule(main, "Teczki klientów");
                var modul = main.MdiChildren.OfType<ClientsViewV2>().Single();
                var teczki = (TeczkiKlientowView)CrmViewFixture.Find(modul, "teczkiKlientowView");
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(Common.Core.View.Controls.BaseGridView)
                    .GetField("mainView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(teczki);
                // Row handle 0 is the only client saved in this test.
                view.FocusedRowHandle = 0;
                CrmViewFixture.RibbonItem(modul, Common.CRM.Langs.CRM.ZmienFolderSkanow).PerformClick();
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                if (f is EditClientPathDialog)
                {
                    // The displayed value is captured before it is overwritten, so the assertion
                    // checks what the dialog showed initially.
                    pokazany = CrmViewFixture.Find(f, "folderEdit").Text;
                    CrmViewFixture.Find(f, "folderEdit").Text = nowy;
                    CrmViewFixture.Click(f, "okButton");
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            Assert.Equal("/skany/klos", pokazany);
            // Both folder columns are concatenated so one query proves the scan folder changed and
            // the documents folder did not.
            Assert.Equal(nowy + "|/dokumenty/klos", CrmViewFixture.QueryScalar("SELECT folderpath || '|' || folderdokumentow FROM kontrahenci WHERE optimalogin = 'KLOS'"));
            Directory.Delete(nowy);
        }

        /// <summary>
        /// "Generuj dokumenty" → "Andeks do umowy" on a client with a contract writes the annex PDF the dialog
        /// names: the contract's date, the office and the client, the new fee and its date (read back with pdftotext).
        /// </summary>
        [Fact]
        public void AneksDoUmowyZapisujePdfZDanymiUmowyIStron()
        {
            CrmViewFixture.PrepareDatabase();
            // A Guid in "N" format (32 hex digits) keeps the PDF name unique per run.
            var plik = Path.Combine(Path.GetTempPath(), "aneks-" + Guid.NewGuid().ToString("N") + ".pdf");
            var komunikaty = new List<string>();
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                var biuro = new Kontrahenci { Nazwa = "Biuro Rachunkowe Saldo", NIP = "1130001010", Aktywny = true, TypPodmiotu = TypPodmiotuDB.KontrahentMob };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(biuro);
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Piekarnia Kłos", NIP = "5260001246", OptimaLogin = "KLOS", Aktywny = true, TypPodmiotu = TypPodmiotuDB.KontrahentMob, DataPodpisaniaUmowy = new DateTime(2024, 2, 1) });
                    tr.Commit();
                }
                // The office's ID is stored in the configuration before AppLoader.Load runs again.
                Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.BiuroRachunkoweID, biuro.ID, ctx.DbSession);
                AppLoader.Load(ctx, false);
                CrmViewFixture.OpenModule(main, "Teczki klientów");
                var modul = main.MdiChildren.OfType<ClientsViewV2>().Single();
                var teczki = (TeczkiKlientowView)CrmViewFixture.Find(modul, "teczkiKlientowView");
                var zrodlo = (BindingSource)((DevExpress.XtraGrid.GridControl)typeof(Common.Core.View.Controls.BaseGridView)
                    .GetField("mainGrid", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(teczki)).DataSource;
                ((DevExpress.XtraGrid.Views.Grid.GridView)typeof(Common.Core.View.Controls.BaseGridView)
                    .GetField("mainView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(teczki)).FocusedRowHandle
                    = zrodlo.List.Cast<Kontrahenci>().ToList().FindIndex(k => k.OptimaLogin == "KLOS");
                ((ToolStripDropDownItem)CrmViewFixture.RibbonItem(modul, "Generuj dokumenty")).ShowDropDown();
                // The drop-down is opened first and only then is its annex item looked up and
                // clicked.
                CrmViewFixture.RibbonItem(modul, "Andeks do umowy").PerformClick();
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                // The dialog is filled only while it has no result yet, so it is not filled again
                // once OK has set its result.
                if (f is AneksDialog && f.DialogResult == DialogResult.None)
                {
                    ((DevExpress.XtraEditors.DateEdit)CrmViewFixture.Find(f, "dataOdEdit")).EditValue = new DateTime(2027, 1, 1);
                    CrmViewFixture.Find(f, "kwotaEdit").Text = "450";
                    CrmViewFixture.Find(f, "plikEdit").Text = plik;
                    CrmViewFixture.Click(f, "okButton");
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            string tekst;
            // pdftotext with "-layout" and "-" as the output writes the text to standard output;
            // UseShellExecute must be false for the redirect to work, and pdftotext has to be on
            // the PATH.
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + plik + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                // Output is read to the end before WaitForExit, so a full pipe buffer cannot block
                // the child process while the test waits.
                tekst = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
            File.Delete(plik);
            // Runs of spaces are collapsed to one, because layout mode pads columns with spaces
            // that would break the phrase matches.
            foreach (var s in new[] { "Aneks do umowy", "Umowa z dnia 01.02.2024", "Biuro Rachunkowe Saldo", "Piekarnia Kłos", "5260001246", "Obowiązuje od 01.01.2027", "Opłata miesięczna 450,00 zł" })
                Assert.Contains(s, System.Text.RegularExpressions.Regex.Replace(tekst, " +", " "));
        }

        /// <summary>The client form with an empty name is refused: message, nothing saved.</summary>
        [Fact]
        public void FormularzKlientaBezNazwyNieZapisuje()
        {
            CrmViewFixture.PrepareDatabase();
            var komunikaty = new List<string>();
            // anulowano records that the cancel path ran, and zatwierdzono records that the
            // empty-name OK has been tried.
            bool anulowano = false, zatwierdzono = false;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                DodajKlientow(ctx);
                CrmViewFixture.OpenModule(main, "Teczki klientów");
                var teczki = (TeczkiKlientowView)CrmViewFixture.Find(main.MdiChildren.Single(), "teczkiKlientowView");
                // Row handle 0 is one of the two clients added above.
                EdytujFocused(teczki, 0);
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                if (f is Klient2Dialog)
                {
                    // The dialog is left alone while a message form is open, so that message is
                    // closed by the KomunikatForm branch before the dialog is touched again.
                    if (Application.OpenForms.Cast<Form>().Any(o => o.Name == "KomunikatForm"))
                    {
                        return false;
                    }
                    // The first pass clears the name and presses OK, which must raise the error
                    // message. The next pass cancels, ending the dialog without saving.
                    if (!zatwierdzono)
                    {
                        zatwierdzono = true;
                        CrmViewFixture.Find(f, "nazwaEdit").Text = "";
                        CrmViewFixture.Click(f, "okButton");
                    }
                    else
                    {
                        anulowano = true;
                        CrmViewFixture.Click(f, "cancelButton");
                    }
                    return true;
                }
                return false;
            });

            Assert.True(anulowano);
            // Exactly one message, the form-errors text, may appear.
            Assert.Equal(new[] { "Formularz zwiera błędy, przejrzyj wszystkie formularze i zakładki i popraw błędy." }, komunikaty);
            // Zero rows shows that neither an empty name nor any edit-user mark reached the
            // database.
            Assert.Equal("0", CrmViewFixture.QueryScalar("SELECT count(*) FROM kontrahenci WHERE nazwa = '' OR edituser IS NOT NULL"));
        }

        /// <summary>
        /// "Dodaj klienta" on Optima offers the FK program's companies no client has yet (KLOS is
        /// taken); the chosen one is saved as a new client with the company's name.
        /// </summary>
        [Fact]
        public void DodajKlientaOferujeWolneFirmyProgramuFK()
        {
            CrmViewFixture.PrepareDatabase();
            // The static program type is saved and restored in the finally block so that later
            // tests see the original value.
            var program = ContextApp.PROGRAM_TYP;
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            OptimaFixture.FillHost();
            // A company row named KLOS is added to the configuration database. Since the existing
            // KLOS client holds it, the dialog must leave it out.
            new ADODB.Connection("CDN_KNF_Konfiguracja").Execute("INSERT INTO CDN.Bazy (Baz_Nazwa, Baz_NazwaBazy, Baz_Nieaktywna) VALUES ('KLOS', 'CDN_KLOS', 0)");
            var komunikaty = new List<string>();
            var firmy = new List<string>();
            try
            {
                CrmViewFixture.RunUi(() =>
                {
                    var main = CrmViewFixture.StartMain(out var ctx);
                    DodajKlientow(ctx);
                    CrmViewFixture.OpenModule(main, "Teczki klientów");
                    CrmViewFixture.RibbonItem(main.MdiChildren.Single(), Common.CRM.Langs.CRM.DodajKlienta).PerformClick();
                    main.Close();
                }, f =>
                {
                    if (f.Name == "KomunikatForm")
                    {
                        komunikaty.Add(CrmViewFixture.CloseMessage(f));
                        return true;
                    }
                    if (f is Common.Optima.Dialogs.LoginOptimaDialog)
                    {
                        CrmViewFixture.Find(f, "operatorEdit").Text = OptimaFixture.Operator;
                        CrmViewFixture.Find(f, "hasloEdit").Text = OptimaFixture.Haslo;
                        CrmViewFixture.Click(f, "okButton");
                        return true;
                    }
                    if (f is AddKntDialog)
                    {
                        var firma = (ComboBox)CrmViewFixture.Find(f, "firmaEdit");
                        firmy.AddRange(firma.Items.Cast<string>());
                        // With nothing offered, the dialog is cancelled so the run can finish, and
                        // the assertion on the list then fails.
                        if (firma.Items.Count == 0)
                        {
                            CrmViewFixture.Click(f, "cancelButton");
                            return true;
                        }
                        // The first offered company is chosen and confirmed, which should create a
                        // new client from it.
                        firma.SelectedIndex = 0;
                        CrmViewFixture.Click(f, "okButton");
                        return true;
                    }
                    return false;
                });
            }
            finally
            {
                ContextApp.PROGRAM_TYP = program;
            }

            Assert.Empty(komunikaty);
            Assert.Equal(new[] { OptimaFixture.Firma }, firmy);
            // The new client is found by the login FIRMA_TEST and must carry the company's name.
            Assert.Equal("Biuro Testowe Sp. z o.o.", CrmViewFixture.QueryScalar("SELECT nazwa FROM kontrahenci WHERE optimalogin = 'FIRMA_TEST'"));
        }
    }
}

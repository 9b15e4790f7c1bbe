/*
 * Exercises the verification window through the panel as a user would: Skan rewrites a scan saved
 * by Dane with a fuller invoice, Otworz opens the panel after the Optima login, and OtworzDokument
 * presses Enter on the grid's first row and runs the test's steps in the modal window from an
 * Application.Idle handler. Pole and Pozycje reach the window's controls by name and its bound VAT
 * lines, Ok presses its OK button. After the window closes, tests check the messages Otworz's form
 * handler collected, Optima's CDN.VatNag and CDN.VatTab rows and the reloaded DaneFaktury.
 */
using ADODB;
using Common.Core.View.Controls;
using Common.Enums;
using Common.Optima.Tests;
using Common.Scan.View.Dialogs;
using DalreFen.DaneFaktury;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Meltalix.DB.Model;
using Meltalix.Tests;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Scan.View.Tests
{
    /// <summary>
    /// The verification window (FakturaCoreDialog) as Enter on the panel's grid opens it: the scan's PDF
    /// beside the OCR'd fields in the Optima view; OK checks the fields, writes the VAT register entry
    /// into Optima (stand-in) and marks the scan as entered.
    /// </summary>
    public partial class ModuleTests
    {
        /// <summary>A one-page PDF, as the scanner leaves it in the client's folder.</summary>
        private static string Pdf()
        {
            // Writes the PDF by hand: five objects in order, each offset recorded before it is
            // appended, then the xref table and trailer that point back at them.
            string plik = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            // /Length 44 matches the 44 characters of the content line between stream and
            // endstream.
            var obiekty = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 200] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length 44 >>\nstream\nBT /F1 18 Tf 20 100 Td (FZ 21/03/2024) Tj ET\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var tekst = new System.Text.StringBuilder("%PDF-1.4\n");
            var pozycje = new List<int>();
            for (int i = 0; i < obiekty.Length; i++)
            {
                // The StringBuilder length is the byte offset of the object, since the file is
                // written as ASCII with one byte per character; the header %PDF-1.4 plus its
                // newline is 9 characters, so object 1 sits at offset 9.
                pozycje.Add(tekst.Length);
                tekst.Append(i + 1).Append(" 0 obj\n").Append(obiekty[i]).Append("\nendobj\n");
            }
            int xref = tekst.Length;
            // Six xref entries: the free entry 0 with generation 65535, then one ten-digit offset
            // per object, e.g. 0000000009 for object 1.
            tekst.Append("xref\n0 ").Append(obiekty.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var p in pozycje) tekst.Append(p.ToString("D10")).Append(" 00000 n \n");
            // startxref holds the offset of the xref keyword, taken just before the table was
            // appended.
            tekst.Append("trailer\n<< /Size ").Append(obiekty.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            System.IO.File.WriteAllText(plik, tekst.ToString(), System.Text.Encoding.ASCII);
            return plik;
        }

        /// <summary>The scan's OCR'd invoice: number, dates, the seller's NIP, payment and one VAT line.</summary>
        private DaneFaktury Skan(string nip, string pdf = null)
        {
            // Dane saves the client with a full card and a Nowy scan; the invoice built here adds
            // dates, payment, register, VAT period and one line, and Update replaces the saved
            // XML.
            var df = Dane(OptimaFixture.Firma, true, pdf);
            var f = new Faktura();
            f.NrFaktury.NrFaktury = "FZ 21/03/2024";
            f.Data.Data = "05-03-2024";
            f.Kontrahent.NIP = nip;
            f.Termin.Name = "19-03-2024";
            f.Platnosc.Platnosc = "przelew";
            f.Rejestr = "ZAKUP";
            f.OkresVAT = "202403";
            f.RozliczajWDeklaracjiVAT = true;
            f.PozycjeFvat.PozycjaNr = new[] { new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23%", Kategoria = "TOWARY" } };
            df.Xml = Faktura.SerializeObject(f);
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                fx.Context.DbSession.Update(df);
                t.Commit();
            }
            return df;
        }

        /// <summary>Opens the focused scan of the panel as Enter on its grid does; dialog plays the user in the verification window.</summary>
        private static void OtworzDokument(Form okno, Action<FakturaCoreDialog> dialog)
        {
            // Row 0 is focused so Enter opens the first scan.
            var grid = okno.Controls.Find("mainGrid", true).OfType<GridControl>().First();
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).FocusedRowHandle = 0;
            bool otwarte = false;
            // The verification window is modal, so the Enter handling does not return until it
            // closes; Idle fires inside that modal loop, and the flag keeps the test's steps to
            // one run although Idle keeps firing while the window waits.
            EventHandler idle = (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<FakturaCoreDialog>().FirstOrDefault(d => d.Visible);
                if (dlg == null || otwarte) return;
                otwarte = true;
                dialog(dlg);
            };
            Application.Idle += idle;
            try
            {
                // OnKeyUp is protected on Control, so it is reached through reflection to raise
                // the grid's own key handling as a real Enter would.
                typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { new KeyEventArgs(Keys.Enter) });
            }
            finally
            {
                // Removed in finally so a failure leaves no Idle handler to act on later tests'
                // windows.
                Application.Idle -= idle;
            }
            // Fails when no visible FakturaCoreDialog appeared during the Enter handling.
            Assert.True(otwarte, "Okno weryfikacji dokumentu nie zostało otwarte");
        }

        private static T Pole<T>(Form dlg, string nazwa) where T : Control
        {
            // Find searches nested controls; Single fails the test when the name is missing or
            // matches more than one control of type T.
            return dlg.Controls.Find(nazwa, true).OfType<T>().Single();
        }

        private static List<Common.Optima.Classes.PozycjaClass> Pozycje(Form dlg)
        {
            // The list holds the window's own line objects: PozycjaClass must be a reference type,
            // since tests assign properties on the result of Single, so edits here change the
            // lines the window saves.
            return ((BindingSource)Pole<GridControl>(dlg, "pozycjeGrid").DataSource).List.Cast<Common.Optima.Classes.PozycjaClass>().ToList();
        }

        /// <summary>
        /// Callers read DialogResult afterwards: when OK's checks refuse the data the window stays
        /// open and must be closed by hand, or the modal loop would not end.
        /// </summary>
        private static void Ok(Form dlg)
        {
            ((Button)dlg.Controls.Find("okButton", true).Single()).PerformClick();
        }

        [Fact]
        public void OknoWeryfikacjiPokazujeSkanIPolaOdczytaneZFaktury()
        {
            string pdf = Pdf();
            Skan("7010002137", pdf);
            var komunikaty = new List<string>();
            string plik = null, numer = null, nip = null, nazwa = null;
            int strony = 0;
            object data = null;
            List<decimal> netto = null, vat = null;

            // Values are copied out inside the callback and asserted after the panel has closed.
            Otworz(komunikaty, out GridControl grid, okno => OtworzDokument(okno, dlg =>
            {
                var podglad = Pole<ScanViewer>(dlg, "scanViewer");
                plik = podglad.FilePath;
                strony = podglad.PageCount;
                numer = Pole<TextEdit>(dlg, "fvatNrEdit").Text;
                data = Pole<DateEdit>(dlg, "dataFvatEdit").EditValue;
                nip = Pole<Control>(dlg, "kntKodEdit").Text;
                nazwa = Pole<TextEdit>(dlg, "nazwaKntEdit").Text;
                netto = Pozycje(dlg).Select(p => p.KwotaNetto).ToList();
                vat = Pozycje(dlg).Select(p => p.KwotaVat).ToList();
                dlg.Close();
            }));

            // No message box appeared while the window was opened and closed.
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.Equal(pdf, plik);
            Assert.Equal(1, strony);
            Assert.Equal("FZ 21/03/2024", numer);
            // The text date of the scan arrives in the DateEdit as a DateTime value.
            Assert.Equal(new DateTime(2024, 3, 5), data);
            Assert.Equal("7010002137", nip);
            // The name is not in the scan's XML; the window took it from the contractor Optima has
            // for this NIP.
            Assert.Equal("Alfa S.A.", nazwa);
            Assert.Equal(new[] { 100m }, netto);
            Assert.Equal(new[] { 23m }, vat);
        }

        [Fact]
        public void PoprawionyNumerIKwotaTrafiajaDoRejestruVatIDokumentJestWprowadzony()
        {
            var df = Skan("7010002137");
            // Optima's own dictionary of supplier statuses (the host fills it).
            global::Optima.Common.Logic.OptimaContext.Instance.Slowniki.StatusyDostawcy[0] = "Krajowa";
            var komunikaty = new List<string>();

            Otworz(komunikaty, out GridControl grid, okno => OtworzDokument(okno, dlg =>
            {
                Pole<TextEdit>(dlg, "fvatNrEdit").Text = "FZ 22/03/2024";
                // Edited on the bound object, so the new amount reaches the register without
                // typing in the grid.
                Pozycje(dlg).Single().KwotaNetto = 200m;
                Ok(dlg);
                if (dlg.DialogResult != DialogResult.OK) dlg.Close();
            }));

            // The VAT period (03.2024) lies outside the working period: asked, answered Tak.
            Assert.Equal(new[] { Meltalix.Lang.MainLang.doc_date_no_period_quest }, komunikaty);
            // One header with the corrected number and one VatTab line with net 200 show that the
            // window's edits, not the scan's XML, were posted.
            Assert.Equal(1, new Connection(OptimaFixture.Baza).Tabela("CDN.VatNag").Rows.Count);
            Recordset nag = new Connection(OptimaFixture.Baza).Execute("select VaN_VaNID, VaN_Dokument from CDN.VatNag");
            Assert.Equal("FZ 22/03/2024", nag.Fields["VaN_Dokument"].Value);
            Recordset tab = new Connection(OptimaFixture.Baza).Execute("select VaT_Netto from CDN.VatTab");
            Assert.Equal(200m, Convert.ToDecimal(tab.Fields["VaT_Netto"].Value));
            fx.Context.DbSession.Clear();
            var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            Assert.Equal(nag.Fields["VaN_VaNID"].Value.ToString(), zapisany.IdDokProgramFK);
            // A scan starting as Nowy ends as Zatwierdzony, while one posted from Poprawiony ends
            // as ZatwierdzonyPoprawiony; Zatwierdzil holds the name of the user Otworz logs in.
            Assert.Equal(DaneFakturyStatus.Zatwierdzony, zapisany.Status);
            Assert.Equal("anna", zapisany.Zatwierdzil);
        }

        /// <summary>"Podziel" on the VAT line 101.99 / 23.46: both halves' VAT is rounded to the grosz in Optima's register.</summary>
        [Fact]
        public void PodzielonaPozycjaMaVatDoGroszaWRejestrze()
        {
            Skan("7010002137");
            global::Optima.Common.Logic.OptimaContext.Instance.Slowniki.StatusyDostawcy[0] = "Krajowa";
            var komunikaty = new List<string>();

            Otworz(komunikaty, out GridControl grid, okno => OtworzDokument(okno, dlg =>
            {
                Pozycje(dlg).Single().KwotaNetto = 101.99m;
                Pozycje(dlg).Single().KwotaVat = 23.46m;
                // Podziel turns the one line into two: net 101.99 becomes 50.99 and 51.00, which
                // add back to 101.99, and VAT 23.46 becomes 11.73 twice, which adds back to 23.46.
                Pole<SimpleButton>(dlg, "podzielButton").PerformClick();
                Ok(dlg);
                if (dlg.DialogResult != DialogResult.OK) dlg.Close();
            }));

            Assert.Equal(new[] { Meltalix.Lang.MainLang.doc_date_no_period_quest }, komunikaty);
            var tab = new Connection(OptimaFixture.Baza).Tabela("CDN.VatTab").Rows.Cast<System.Data.DataRow>();
            // Net amounts are sorted as the order of the VatTab rows is not checked; the VAT
            // values need no sorting because both are equal.
            Assert.Equal(new[] { 50.99m, 51.00m }, tab.Select(r => Convert.ToDecimal(r["VaT_Netto"])).OrderBy(k => k));
            Assert.Equal(new[] { 11.73m, 11.73m }, tab.Select(r => Convert.ToDecimal(r["VaT_VAT"])));
        }

        /// <summary>
        /// "Tryb poprawiania" ticked at the login: the scan corrected in its window becomes Poprawiony (who, how
        /// long, the session's count) and nothing reaches Optima; logged in again without it, "Księguj poprawione"
        /// posts the corrected invoice.
        /// </summary>
        [Fact]
        public void TrybPoprawianiaZostawiaPoprawionyDoKsiegowaniaPrzezKsiegujPoprawione()
        {
            var df = Skan("7010002137");
            global::Optima.Common.Logic.OptimaContext.Instance.Slowniki.StatusyDostawcy[0] = "Krajowa";
            var komunikaty = new List<string>();
            // Read by Otworz's login handler, which ticks the login dialog's correction checkbox
            // from it.
            trybPoprawiania = true;

            Otworz(komunikaty, out GridControl grid, okno => OtworzDokument(okno, dlg =>
            {
                Pole<TextEdit>(dlg, "fvatNrEdit").Text = "FZ 22/03/2024";
                Ok(dlg);
                if (dlg.DialogResult != DialogResult.OK) dlg.Close();
            }));

            // In correction mode OK gives the read-only message instead of the period question,
            // and no header reaches Optima.
            Assert.Equal(new[] { Meltalix.Lang.MainLang.program_read_only }, komunikaty);
            Assert.Equal(0, new Connection(OptimaFixture.Baza).Tabela("CDN.VatNag").Rows.Count);
            fx.Context.DbSession.Clear();
            var poprawiony = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            Assert.Equal(DaneFakturyStatus.Poprawiony, poprawiony.Status);
            // Poprawil holds the logged user's ID; the newest Statystyki row counts one corrected
            // invoice for this session.
            Assert.Equal(fx.Context.LoginUser.ID, poprawiony.Poprawil);
            Assert.NotNull(poprawiony.CzasPoprawiania);
            Assert.Equal(1, fx.Context.DbSession.Query<Statystyki>().OrderByDescending(s => s.ID).First().IloscFakturPoprawionych);

            // Reset before the second login, or the module would open in correction mode again.
            trybPoprawiania = false;
            komunikaty.Clear();
            // The second opening posts through the ribbon; Otworz's handler confirms the
            // ExportInvoicesToFKDialog this shows with ClickOk.
            Otworz(komunikaty, out grid, okno =>
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)okno.Controls.Find("mainGrid", true).OfType<GridControl>().First().MainView).FocusedRowHandle = 0;
                ProgramFixture.RibbonItem(okno, "Księguj poprawione").PerformClick();
            });

            Recordset nag = new Connection(OptimaFixture.Baza).Execute("select VaN_VaNID, VaN_Dokument from CDN.VatNag");
            Assert.Equal("FZ 22/03/2024", nag.Fields["VaN_Dokument"].Value);
            fx.Context.DbSession.Clear();
            var zaksiegowany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            Assert.Equal(DaneFakturyStatus.ZatwierdzonyPoprawiony, zaksiegowany.Status);
            Assert.Equal(nag.Fields["VaN_VaNID"].Value.ToString(), zaksiegowany.IdDokProgramFK);
        }

        /// <summary>
        /// Optima as a program started on its own finds it: the host only in its files (written before,
        /// nothing of it in memory); the module's Optima login takes the company from them and the
        /// posted document is in the company's file afterwards.
        /// </summary>
        [Fact]
        public void OptimaZPlikowPrzyjmujeLogowanieIZapisujeDokumentWPliku()
        {
            var df = Skan("7010002137");
            global::Optima.Common.Logic.OptimaContext.Instance.Slowniki.StatusyDostawcy[0] = "Krajowa";
            // Copies every file of the data directory into memory, keyed by file name, before the
            // databases are dropped.
            var pliki = System.IO.Directory.GetFiles(Environment.GetEnvironmentVariable("OPTIMA_DATA_DIR")).ToDictionary(System.IO.Path.GetFileName, System.IO.File.ReadAllText);
            Connection.UsunWszystkieBazy();
            // CreateDirectory returns the directory whether or not it still exists; the files are
            // then written back so the host's data exists only on disk.
            string katalog = System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("OPTIMA_DATA_DIR")).FullName;
            foreach (var p in pliki)
                System.IO.File.WriteAllText(System.IO.Path.Combine(katalog, p.Key), p.Value);
            var komunikaty = new List<string>();

            Otworz(komunikaty, out GridControl grid, okno => OtworzDokument(okno, dlg =>
            {
                Ok(dlg);
                if (dlg.DialogResult != DialogResult.OK) dlg.Close();
            }));

            Assert.Equal(new[] { Meltalix.Lang.MainLang.doc_date_no_period_quest }, komunikaty);
            // The company's file is named after OptimaFixture.Baza with .json; its CDN.VatNag
            // array holds the posted header with the scan's unchanged number.
            var plik = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(katalog, OptimaFixture.Baza + ".json")));
            Assert.Equal(new[] { "FZ 21/03/2024" }, plik["CDN.VatNag"].Select(w => (string)w["VaN_Dokument"]));
            fx.Context.DbSession.Clear();
            Assert.Equal(DaneFakturyStatus.Zatwierdzony, fx.Context.DbSession.Get<DaneFaktury>(df.ID).Status);
        }

        [Fact]
        public void PustyNumerFakturyNieJestZapisywany()
        {
            var df = Skan("7010002137");
            var komunikaty = new List<string>();
            bool otwarte = false;

            Otworz(komunikaty, out GridControl grid, okno => OtworzDokument(okno, dlg =>
            {
                Pole<TextEdit>(dlg, "fvatNrEdit").Text = "";
                Ok(dlg);
                // Read right after OK: still visible means the window refused to close.
                otwarte = dlg.Visible;
                dlg.Close();
            }));

            // The check's message text ends in a newline.
            Assert.Equal(new[] { "Numer faktury jest pusty\n" }, komunikaty);
            Assert.True(otwarte);
            Assert.Equal(0, new Connection(OptimaFixture.Baza).Tabela("CDN.VatNag").Rows.Count);
            fx.Context.DbSession.Clear();
            var zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
            Assert.Null(zapisany.IdDokProgramFK);
            // Status stays Nowy and no id is set, as nothing was saved.
            Assert.Equal(DaneFakturyStatus.Nowy, zapisany.Status);
        }

        /// <summary>
        /// A scan posted with "Rozliczaj w deklaracji VAT" unticked (no VAT period in Optima), opened again for
        /// editing as the EVA screen opens an approved document: the window shows the entry's VAT line from Optima.
        /// </summary>
        [Fact]
        public void DokumentBezOkresuVatOtwartyDoEdycjiMaPozycjeZOptimy()
        {
            var df = Skan("7010002137");
            global::Optima.Common.Logic.OptimaContext.Instance.Slowniki.StatusyDostawcy[0] = "Krajowa";
            var komunikaty = new List<string>();
            List<decimal> netto = null;

            Otworz(komunikaty, out GridControl grid, okno =>
            {
                OtworzDokument(okno, dlg =>
                {
                    // First pass: posted with the VAT declaration box unticked.
                    Pole<CheckEdit>(dlg, "rozlDekVatCheck").Checked = false;
                    Ok(dlg);
                    if (dlg.DialogResult != DialogResult.OK) dlg.Close();
                });
                // Second pass, the same Idle pattern as OtworzDokument; netto doubles as the
                // run-once flag, since it is null only until the lines are read.
                EventHandler idle = (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<FakturaCoreDialog>().FirstOrDefault(d => d.Visible);
                    if (dlg == null || netto != null) return;
                    netto = Pozycje(dlg).Select(p => p.KwotaNetto).ToList();
                    dlg.Close();
                };
                Application.Idle += idle;
                try
                {
                    // OnEditFaktura is private on the panel, so it is invoked by reflection with
                    // true and a fresh Stopwatch to open the window again for the scan just
                    // posted.
                    okno.GetType().GetMethod("OnEditFaktura", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(okno, new object[] { true, new System.Diagnostics.Stopwatch() });
                }
                finally
                {
                    Application.Idle -= idle;
                }
            });

            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            fx.Context.DbSession.Clear();
            // The id the first pass stored is Optima's header id, and the reopened window lists
            // the single line with net 100.
            Assert.Equal(new Connection(OptimaFixture.Baza).Execute("select VaN_VaNID from CDN.VatNag").Fields["VaN_VaNID"].Value.ToString(), fx.Context.DbSession.Get<DaneFaktury>(df.ID).IdDokProgramFK);
            Assert.Equal(new[] { 100m }, netto);
        }

        /// <summary>The seller's NIP is looked up among Optima's contractors; one Optima lacks is refused on OK.</summary>
        [Fact]
        public void KontrahentSpozaOptimyNieJestZapisywany()
        {
            var df = Skan("9999999999");
            var komunikaty = new List<string>();
            string nazwa = null;

            Otworz(komunikaty, out GridControl grid, okno => OtworzDokument(okno, dlg =>
            {
                // Read before OK: the name stays empty because Optima has no contractor with this
                // NIP.
                nazwa = Pole<TextEdit>(dlg, "nazwaKntEdit").Text;
                Ok(dlg);
                if (dlg.DialogResult != DialogResult.OK) dlg.Close();
            }));

            Assert.Equal("", nazwa);
            Assert.Equal(new[] { "Sprawdź dane kontrahenta\n" }, komunikaty);
            Assert.Equal(0, new Connection(OptimaFixture.Baza).Tabela("CDN.VatNag").Rows.Count);
            fx.Context.DbSession.Clear();
            Assert.Null(fx.Context.DbSession.Get<DaneFaktury>(df.ID).IdDokProgramFK);
        }
    }
}

/*
 * Drives the bank-statement panel end to end through the main window on a window thread, where a
 * per-test handler answers every dialog the panel opens. The first test fills a client folder with
 * a text PDF, a scanned PDF and a non-PDF file, then runs OCR and corrects one statement's number.
 * It posts both statements to an open cash/bank report inserted into the accounting database,
 * joins them, exports MT940 to a chosen folder, and checks folders, database rows and files. The
 * second test seeds a bank account and a local web-services process with JSON files, downloads
 * operations three times, and checks the stored statements and postings.
 */
using ADODB;
using Common.Enums;
using Common.Migrations.View.Dialogs;
using Common.Optima.Dialogs;
using Common.Optima.Tests;
using Common.Scan.View.Dialogs;
using Common.Scan.View.Modules;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Tests;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Scan.View.Tests
{
    /// <summary>
    /// Bank statements as the user reaches them: the main window's "Transakcje bankowe" button opens
    /// ScanPanelWyciagBase behind the Optima login; OCR reads the client's Wyciag folder (a text PDF
    /// and a scan), the list shows both, one is corrected, posted to Optima's cash/bank report,
    /// the two are joined and written as MT940.
    /// </summary>
    [Collection("Optima")]
    public class WyciagiTests
    {
        /// <summary>
        /// Shared fixture for the accounting database and session; the Collection attribute makes
        /// tests that use it run one after another.
        /// </summary>
        private readonly OptimaFixture fx;

        /// <summary>
        /// Runs before each test: the host is filled and the program type is set to the accounting
        /// variant again, because ContextApp.PROGRAM_TYP is static and other tests may change it.
        /// </summary>
        public WyciagiTests(OptimaFixture fx)
        {
            this.fx = fx;
            OptimaFixture.FillHost();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
        }

        /// <summary>
        /// Eleven statement lines. The header uses '|' for columns, and the two transaction rows
        /// are passed in already split by '|'. Each row is followed by a counterparty line whose
        /// two leading '|' push its text into the third column. The first counterparty's account is
        /// the one seeded into the payment schemes in the first test.
        /// </summary>
        private static string[] Wyciag(string nr, string okres, string pocz, string kwota1, string kwota2, string konc) => new[] {
            "Wyciąg bankowy nr " + nr, "Rachunek: PL61 1090 1014 0000 0712 1981 2874", "Waluta rachunku: PLN",
            "Okres: " + okres, "Saldo początkowe: " + pocz, "Data operacji|Data księg.|Opis operacji|Kwota|Saldo po operacji",
            kwota1, "||Jan Kowalski 27 1140 2004 0000 3002 0135 5387", kwota2, "||ABC Usługi Sp. z o.o.", "Saldo końcowe: " + konc };

        /// <summary>Lines top down, columns split by '|'; amounts right-aligned in their column, as banks print them
        /// (in the rows without thousand spaces, so the balance is one word and is read with the row's amount).</summary>
        private static void Linie(string[] lines, Func<string, double> width, Action<string, double, int> draw)
        {
            // Column j of line i starts at x = 40 + 110·j, and line i sits at y = 60 + 15·i. A
            // column that is wholly an amount, such as "1500,00" or "-300,00", ends at x + 100. In
            // column 3 it ends at 470, so its start is 470 minus its measured width. Text like
            // "Saldo początkowe: 10 000,00" fails the pattern and stays left-aligned.
            for (int i = 0; i < lines.Length; i++)
                foreach (var (col, x) in lines[i].Split('|').Select((c, j) => (c, 40 + 110 * j)))
                    draw(col, System.Text.RegularExpressions.Regex.IsMatch(col, @"^-?[\d ]+,\d\d$") ? x + 100 - width(col) : x, 60 + 15 * i);
        }

        /// <summary>
        /// Font resolver that returns the DejaVuSans face for every family, bold and italic
        /// request. GetFont searches /usr/share/fonts recursively, and First throws if no
        /// DejaVuSans.ttf is found.
        /// </summary>
        private class DejaVu : PdfSharp.Fonts.IFontResolver
        {
            public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new PdfSharp.Fonts.FontResolverInfo("DejaVuSans");
            public byte[] GetFont(string faceName) => File.ReadAllBytes(Directory.GetFiles("/usr/share/fonts", "DejaVuSans.ttf", SearchOption.AllDirectories).First());
        }

        /// <summary>The statement as a PDF page: its text drawn, or (skan) a 300 dpi picture of it.</summary>
        private static void Pdf(string path, string[] lines, bool skan)
        {
            // The font resolver is global to PdfSharp and is set only once, so later calls and
            // other tests reuse the first resolver.
            if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FontResolver = new DejaVu();
            var doc = new PdfDocument();
            var page = doc.AddPage();
            // 595 × 842 points is A4, and both branches draw in that point space.
            page.Width = XUnit.FromPoint(595);
            page.Height = XUnit.FromPoint(842);
            using (var g = XGraphics.FromPdfPage(page))
            {
                if (!skan)
                {
                    var font = new XFont("DejaVu Sans", 9);
                    Linie(lines, c => g.MeasureString(c, font).Width, (col, x, y) => g.DrawString(col, font, XBrushes.Black, x, y));
                }
                else
                {
                    // 2480 × 3508 pixels at 300 dpi is also A4. With PageUnit set to Point, 595 pt
                    // × 300 / 72 ≈ 2480 px, so Linie's coordinates land where they would on the
                    // text page.
                    using (var bmp = new System.Drawing.Bitmap(2480, 3508))
                    {
                        bmp.SetResolution(300, 300);
                        using (var gb = System.Drawing.Graphics.FromImage(bmp))
                        using (var font = new System.Drawing.Font("DejaVu Sans", 10))
                        {
                            gb.Clear(System.Drawing.Color.White);
                            gb.PageUnit = System.Drawing.GraphicsUnit.Point;
                            Linie(lines, c => gb.MeasureString(c, font).Width, (col, x, y) => gb.DrawString(col, font, System.Drawing.Brushes.Black, (float)x, y));
                        }
                        bmp.Save(path + ".png", System.Drawing.Imaging.ImageFormat.Png);
                    }
                    // The bitmap goes through a temporary PNG next to the target file. It is
                    // scaled over the whole page, so the PDF holds only a picture with no text,
                    // and the PNG is deleted afterwards.
                    using (var img = XImage.FromFile(path + ".png"))
                        g.DrawImage(img, 0, 0, 595, 842);
                    File.Delete(path + ".png");
                }
            }
            doc.Save(path);
        }

        /// <summary>
        /// Saves an active contractor bound to the fixture's firm login, with FolderPath pointing
        /// at the client folder. In the same transaction the login is first cleared from any other
        /// contractor, so the new one is the only contractor tied to that firm.
        /// </summary>
        private Kontrahenci Klient(string folder)
        {
            var klient = new Kontrahenci { Nazwa = "Klient Testowy", NIP = "5260001246", OptimaLogin = OptimaFixture.Firma, Aktywny = true, TypPodmiotu = TypPodmiotuDB.KontrahentMob, FolderPath = folder };
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                fx.Context.DbSession.CreateQuery("update Kontrahenci set OptimaLogin = null where OptimaLogin = :login")
                    .SetParameter("login", OptimaFixture.Firma).ExecuteUpdate();
                fx.Context.DbSession.Save(klient);
                t.Commit();
            }
            return klient;
        }

        /// <summary>
        /// Finds the first grid named mainGrid at any depth, focuses the first given row handle,
        /// and selects every given handle. At least one handle is needed, because wiersze[0] is
        /// read.
        /// </summary>
        private static void Zaznacz(Form okno, params int[] wiersze)
        {
            var widok = (GridView)okno.Controls.Find("mainGrid", true).OfType<GridControl>().First().MainView;
            // The focused row is the one Enter opens, so the first handle must be the row meant
            // for the statement window.
            widok.FocusedRowHandle = wiersze[0];
            foreach (int w in wiersze)
                widok.SelectRow(w);
        }

        /// <summary>Enter on the list's focused row: the panel opens its statement window.</summary>
        private static void Enter(Form okno) => typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(okno.Controls.Find("mainGrid", true).First(), new object[] { new KeyEventArgs(Keys.Enter) });

        /// <summary>Posts into the open cash/bank report 1 (entries without a contractor too) and closes; the dialog's log.</summary>
        private static string Ksieguj(ZapisyKBImportWBDialog kb)
        {
            ((LookUpEdit)ProgramFixture.Find(kb, "raportEdit")).EditValue = 1;
            ((CheckEdit)ProgramFixture.Find(kb, "addKntEmptyCheck")).Checked = true;
            // Report 1 is the BRp_BRpID that each test inserts as open. Import runs with the
            // empty-contractor option checked, so entries whose payer is not matched are still
            // posted.
            ProgramFixture.Click(kb, "importButton");
            // The log is read before OK so that it is taken from the dialog while it is still
            // open; tests pass it as the failure message when the posting count is wrong.
            string log = string.Join("\n", ((ListBox)ProgramFixture.Find(kb, "logListBox")).Items.Cast<object>());
            ProgramFixture.Click(kb, "okButton");
            return log;
        }

        /// <summary>Closes a message (kept in komunikaty) or logs in to Optima; false for any other window.</summary>
        private static bool Odpowiedz(Form f, List<string> komunikaty)
        {
            // Message windows are recognised by form name rather than type. CloseMessage returns
            // the message text, which is collected in arrival order for later assertions.
            if (f.Name == "KomunikatForm")
            {
                komunikaty.Add(ProgramFixture.CloseMessage(f));
                return true;
            }
            // The login dialog is filled with the fixture's operator and password and confirmed.
            if (f is OptimaLoginModDlg dlg)
            {
                ProgramFixture.Find(dlg, "operatorEdit").Text = OptimaFixture.Operator;
                ProgramFixture.Find(dlg, "hasloEdit").Text = OptimaFixture.Haslo;
                ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The action runs the user's steps in order, and the handler answers each window they
        /// open: the login, messages, the OCR log, the statement window, the posting dialog and the
        /// folder browser.
        /// </summary>
        [Fact]
        public void TransakcjeBankoweOdczytPoprawaKsiegowanieLaczenieMt940()
        {
            // A GUID-named temp root keeps runs apart; Wyciag under the client folder is where OCR
            // reads, and mt940 receives the export.
            string dir = Path.Combine(Path.GetTempPath(), "wyciagi-" + Guid.NewGuid().ToString("N"));
            string wyciagi = Directory.CreateDirectory(Path.Combine(dir, "klient", "Wyciag")).FullName;
            string cel = Directory.CreateDirectory(Path.Combine(dir, "mt940")).FullName;
            // First statement, drawn as text: 10 000,00 + 1500,00 − 300,00 = 11 200,00, matching
            // the closing balance given.
            Pdf(Path.Combine(wyciagi, "listopad.pdf"), Wyciag("11/2026", "01.11.2026 - 30.11.2026", "10 000,00",
                "03.11.2026|03.11.2026|Przelew przychodzący|1500,00|11500,00", "10.11.2026|10.11.2026|Przelew wychodzący|-300,00|11200,00", "11 200,00"), false);
            // Second statement, drawn as a scan and opening at the first one's closing balance: 11
            // 200,00 + 2000,00 − 700,00 = 12 500,00.
            Pdf(Path.Combine(wyciagi, "grudzien.pdf"), Wyciag("12/2026", "01.12.2026 - 31.12.2026", "11 200,00",
                "04.12.2026|04.12.2026|Przelew przychodzący|2000,00|13200,00", "15.12.2026|15.12.2026|Przelew wychodzący|-700,00|12500,00", "12 500,00"), true);
            // A .pdf file that is not a PDF, expected later to be moved to the Bledne folder.
            File.WriteAllText(Path.Combine(wyciagi, "notatka.pdf"), "to nie jest PDF");
            var klient = Klient(Path.Combine(dir, "klient"));
            // An open cash/bank report with ID 1 (BRp_Zamkniety 0) whose date range covers both
            // statement periods, so all four entries can be posted into it.
            new Connection(OptimaFixture.Baza).Execute("INSERT INTO CDN.BnkRaporty (BRp_BRpID, BRp_NumerPelny, BRp_DataDok, BRp_DataZam, BRp_Zamkniety) VALUES (1, 'RKB/1/2026/BANK', '2026-11-01', '2026-12-31', 0)");
            // The payer's account is ALFA's (a contractor with a NIP) in Optima's payment schemes.
            new Connection(OptimaFixture.Baza).Execute("INSERT INTO CDN.SchematPlatnosci (SPL_PodmiotID, SPL_RachunekNr, SPL_RachunekNr0) VALUES (1, '27 1140 2004 0000 3002 0135 5387', '27114020040000300201355387')");

            var komunikaty = new List<string>();
            string ocrLog = null, importLog = null;
            List<ScanBankImportsDataClass> wiersze = null;
            ScanBankImportsDataClass poprawiony = null;
            ProgramFixture.RunOnWindowThread(() =>
            {
                var main = ProgramFixture.MainWindow(new MainForm(), fx.Context, new[] { "Transakcje bankowe" }, ctx => ctx.Licencja.LimitKlientow = 50);
                ProgramFixture.OpenModule(main, "Transakcje bankowe");
                var okno = main.MdiChildren.Single();
                Assert.IsType<ScanPanelWyciagBase>(okno);
                ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.OcrStart).PerformClick();
                var grid = okno.Controls.Find("mainGrid", true).OfType<GridControl>().First();
                // Rows are sorted by period start so that wiersze[0] is the earlier statement,
                // which the balance assertions below rely on.
                wiersze = ((BindingSource)grid.DataSource).List.Cast<ScanBankImportsDataClass>().OrderBy(w => w.Import.PeriodFrom).ToList();
                Assert.Equal(2, wiersze.Count);

                // The second row's statement number corrected in the statement window (Enter on its row).
                Zaznacz(okno, 1);
                // Taken from the grid's own list at index 1, which need not be wiersze[1]. Later
                // checks therefore use this row's own period and balances.
                poprawiony = (ScanBankImportsDataClass)((BindingSource)grid.DataSource).List[1];
                // Opens the statement window, where the handler prefixes the number with "K/" and
                // confirms.
                Enter(okno);

                // Both rows are selected so that posting, joining and export act on both
                // statements.
                Zaznacz(okno, 0, 1);
                ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.ImportFK).PerformClick();
                ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.PolaczWyciagi).PerformClick();
                ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.GetFileMt940).PerformClick();
                main.Close();
            }, f =>
            {
                // Windows not recognised here return false and are left to the fixture.
                if (Odpowiedz(f, komunikaty))
                    return true;
                // Only a finished log window is taken, so the captured text includes the
                // end-of-OCR line.
                if (f is Common.Core.View.Dialogs.LoggerDialog log && log.Finished)
                {
                    ocrLog = log.Log;
                    ProgramFixture.Click(log, "closeButton");
                    return true;
                }
                if (f is WyciagCoreDialog wd)
                {
                    ProgramFixture.Find(wd, "nrWyciaguEdit").Text = "K/" + ProgramFixture.Find(wd, "nrWyciaguEdit").Text;
                    ProgramFixture.Click(wd, "okButton");
                    return true;
                }
                // Only the first posting dialog is answered, because importLog is null only until
                // then.
                if (f is ZapisyKBImportWBDialog kb && importLog == null)
                {
                    importLog = Ksieguj(kb);
                    return true;
                }
                // The folder browser is reached by type name. Its private owner field is the
                // FolderBrowserDialog, whose path is set to the mt940 folder before the dialog is
                // accepted.
                if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                {
                    var owner = (FolderBrowserDialog)f.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                    owner.SelectedPath = cel;
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                return false;
            });

            // OCR: both statements read (the scan through Tesseract), the non-PDF file set aside.
            Assert.Contains("Zakończono odczyt wyciągów bankowych", ocrLog);
            // Only the non-PDF file ends up in Bledne; both real PDFs go to Przetworzone.
            Assert.Single(Directory.GetFiles(Path.Combine(wyciagi, "Bledne")));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(wyciagi, "Przetworzone")).Length);
            // The account is stored as its 26 digits, with the country prefix and spaces removed.
            Assert.All(wiersze, w => Assert.Equal("61109010140000071219812874", w.Import.AccountNr));
            Assert.Equal(new[] { 10000m, 11200m }, wiersze.Select(w => w.SaldoPoczatkowe));
            Assert.Equal(new[] { 11200m, 12500m }, wiersze.Select(w => w.SaldoKoncowe));
            Assert.Equal(new DateTime(2026, 12, 31), wiersze[1].Import.PeriodTo);
            Assert.All(wiersze, w => Assert.Equal(2, w.Import.Transakcje.Count));
            // The corrected number is saved.
            fx.Context.DbSession.Clear();
            // The OCR-read number is the text between "NrWyciagu":" and the next quote in the
            // stored JSON; the saved number must be that text with the "K/" prefix.
            string numer = "K/" + poprawiony.Import.DaneWyciag.WyciagJson.Split(new[] { "\"NrWyciagu\":\"" }, StringSplitOptions.None)[1].Split('"')[0];
            Assert.Equal(numer, fx.Context.DbSession.Get<BankImport>(poprawiony.Import.ID).NrWyciagu);
            // Both statements' four entries posted to the open cash/bank report with their amounts and directions, numbered by Optima.
            var zapisy = new Connection(OptimaFixture.Baza).Tabela("CDN.BnkZapisy").Rows.Cast<DataRow>().ToList();
            Assert.True(zapisy.Count == 4, importLog);
            // Amounts are stored without sign, and the direction column carries it: 1 for incoming
            // and −1 for outgoing. In table order the second statement's entries come first.
            Assert.Equal(new[] { 2000m, 700m, 1500m, 300m }, zapisy.Select(r => Convert.ToDecimal(r["BZp_Kwota"])));
            Assert.Equal(new[] { 1, -1, 1, -1 }, zapisy.Select(r => Convert.ToInt32(r["BZp_Kierunek"])));
            Assert.All(zapisy, r => Assert.Equal(1, Convert.ToInt32(r["BZp_BRpID"])));
            Assert.Contains(zapisy, r => Convert.ToString(r["BZp_NumerPelny"]).EndsWith("/1/RKB/1/2026/BANK"));
            Assert.Contains(zapisy, r => Convert.ToInt32(r["BZp_PodmiotID"]) == 1);
            // The joined statement and one MT940 file per statement, each with its entries.
            var pliki = Directory.GetFiles(cel).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // Files are sorted by name. The joined file has empty period parts, so "__" puts it
            // first, and each statement's file carries its period as ddMMyy.
            Assert.Equal(new[] { "wyciag_SantanderBP__.sta", "wyciag_SantanderBP_011126_301126.sta", "wyciag_SantanderBP_011226_311226.sta" }, pliki);
            // The joined file holds one :61: line for each of the four transactions.
            Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(Path.Combine(cel, pliki[0])), ":61:").Count);
            string mt940 = File.ReadAllText(Path.Combine(cel, $"wyciag_SantanderBP_{poprawiony.Import.PeriodFrom:ddMMyy}_{poprawiony.Import.PeriodTo:ddMMyy}.sta"));
            Assert.Contains(":28C: " + numer, mt940);
            // The expected :60F: line uses the period end date as well, and the balance is written
            // with an invariant dot, as in 11200.00.
            Assert.Contains($":60F:C{poprawiony.Import.PeriodTo:yyMMdd}PLN{poprawiony.SaldoPoczatkowe.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)}", mt940);
            Assert.Contains($":62F:C{poprawiony.Import.PeriodTo:yyMMdd}PLN{poprawiony.SaldoKoncowe.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)}", mt940);
        }

        /// <summary>
        /// "Pobierz z emSzmal" of "Transakcje bankowe": the client's account (its bank login kept in
        /// the database) asked at the emSzmal stand-in of stubs/WebServices (050's setting
        /// Meltalix_Business_ExternalApi_EmSzmalAPI) for the month's operations with the password the
        /// user types; they become a new statement of the account, listed in the panel, opened and
        /// posted to Optima's cash/bank report. Two later downloads of the month store only the new
        /// operation as a second statement, then none.
        /// </summary>
        [Fact]
        public void TransakcjeBankowePobranieZEmSzmal()
        {
            // The folder path is only passed in and never created; this test reads no files from
            // it.
            var klient = Klient(Path.Combine(Path.GetTempPath(), "emszmal-" + Guid.NewGuid().ToString("N")));
            // The account number matches the one in the service's accounts file, and provider ID 7
            // and the login match that file's entry, so the download can find the account.
            var rachunek = new BankAccount { Name = "Firmowy", Number = "27114020040000300201355387", Currency = "PLN", Active = true, Kontrahent = klient,
                Provider = new BankAccountProvider { ProviderId = 7, Name = "Bank" }, ProviderLogin = "jan.kowalski", CreatedOn = DateTime.Now };
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                fx.Context.DbSession.Save(rachunek.Provider);
                fx.Context.DbSession.Save(rachunek);
                t.Commit();
            }
            // API ID and key must match the entry in licencje.json served below.
            Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.emSzmalApiId, "biuro-api", fx.Context.DbSession);
            Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.emSzmalApiKey, "klucz-api", fx.Context.DbSession);
            // First day of the current month; the month's download window and the report dates are
            // based on it.
            var pierwszy = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            string Operacja(string konto, DateTime dzien, string kwota, string saldo, string opis) => "{\"AccountNumber\":\"" + konto + "\",\"TransactionRefNumber\":\"" + opis + "\",\"TransactionOperationDate\":\"" + dzien.ToString("yyyy-MM-dd")
                + "\",\"TransactionBookingDate\":\"" + dzien.ToString("yyyy-MM-dd") + "\",\"TransactionAmount\":" + kwota + ",\"TransactionBalance\":" + saldo + ",\"TransactionType\":\"P\",\"TransactionDescription\":\"" + opis + "\",\"TransactionPartnerName\":\"Jan Nowak\"}";
            // Open report 1 spans the whole current month, from its first day to the day before
            // next month's first.
            new Connection(OptimaFixture.Baza).Execute($"INSERT INTO CDN.BnkRaporty (BRp_BRpID, BRp_NumerPelny, BRp_DataDok, BRp_DataZam, BRp_Zamkniety) VALUES (1, 'RKB/1/BANK', '{pierwszy:yyyy-MM-dd}', '{pierwszy.AddMonths(1).AddDays(-1):yyyy-MM-dd}', 0)");
            var komunikaty = new List<string>();
            int pobrania = 0, listowane = 0;
            List<ScanBankImportsDataClass> wiersze = null;
            Form otwarty = null, pobierany = null;
            string importLog = null;
            using (var ws = new Meltalix.Tests.Shared.WebServicesProcess())
            {
                ws.Zapisz("emszmal/licencje.json", "[{\"APIId\":\"biuro-api\",\"APIKey\":\"klucz-api\"}]");
                ws.Zapisz("emszmal/rachunki.json", "[{\"APIId\":\"biuro-api\",\"ProviderId\":7,\"UserLogin\":\"jan.kowalski\",\"UserPassword\":\"haslo1\",\"AccountNumber\":\"27114020040000300201355387\",\"AccountCurrency\":\"PLN\",\"AccountBalance\":1250.0,\"AccountAvailableFunds\":1250.0}]");
                // Four operations, of which only two are in this month for this account: one is
                // dated the day before the month starts, and one belongs to another account. The
                // message "Pobrano operacji: 2" reflects this. The first in-month balance, 1500.00
                // − 500.00 = 1000.00, is the statement's expected opening balance.
                string operacje = "[" + Operacja("27114020040000300201355387", pierwszy.AddDays(-1), "100.00", "1000.00", "poprzedni miesiac") + ","
                    + Operacja("27114020040000300201355387", pierwszy, "500.00", "1500.00", "FV/1") + ","
                    + Operacja("27114020040000300201355387", DateTime.Today, "-250.00", "1250.00", "FV/2") + ","
                    + Operacja("11109010140000071219812875", DateTime.Today, "7.00", "7.00", "inny rachunek");
                ws.Zapisz("emszmal/operacje.json", operacje + "]");
                var ustawienia = typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings");
                // The setting is written through the generated Settings.Default indexer, found by
                // reflection, so the download calls the local process's URL.
                ustawienia.GetProperty("Item", new[] { typeof(string) }).SetValue(ustawienia.GetProperty("Default").GetValue(null), ws.Url + "emszmal", new object[] { "Meltalix_Business_ExternalApi_EmSzmalAPI" });
                ProgramFixture.RunOnWindowThread(() =>
                {
                    var main = ProgramFixture.MainWindow(new MainForm(), fx.Context, new[] { "Transakcje bankowe" }, ctx => ctx.Licencja.LimitKlientow = 50);
                    ProgramFixture.OpenModule(main, "Transakcje bankowe");
                    var okno = main.MdiChildren.Single();
                    ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.ImportESzmal).PerformClick();
                    // The reloaded list shows the download; Enter opens it, then it is posted to Optima's cash/bank report.
                    wiersze = ((BindingSource)okno.Controls.Find("mainGrid", true).OfType<GridControl>().First().DataSource).List.Cast<ScanBankImportsDataClass>().ToList();
                    Zaznacz(okno, 0);
                    Enter(okno);
                    ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.ImportFK).PerformClick();
                    // Later in the month: one more operation, then nothing new.
                    ws.Zapisz("emszmal/operacje.json", operacje + "," + Operacja("27114020040000300201355387", DateTime.Today, "80.00", "1330.00", "FV/3") + "]");
                    ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.ImportESzmal).PerformClick();
                    // The third download finds nothing new.
                    ProgramFixture.RibbonItem(okno, Common.Scan.Langs.Scan.ImportESzmal).PerformClick();
                    // The row count is read after all three downloads: one statement per download
                    // that found operations.
                    listowane = ((BindingSource)okno.Controls.Find("mainGrid", true).OfType<GridControl>().First().DataSource).List.Count;
                    main.Close();
                }, f =>
                {
                    if (Odpowiedz(f, komunikaty))
                        return true;
                    // Each new download dialog is counted once, given the password from the
                    // accounts file, and confirmed. The same instance seen again falls through to
                    // the next check.
                    if (f is EmSzmalImportDialog es && es != pobierany)
                    {
                        pobierany = es;
                        pobrania++;
                        ProgramFixture.Find(es, "hasloEdit").Text = "haslo1";
                        ProgramFixture.Click(es, "okButton");
                        return true;
                    }
                    // The message count has reached the download count only once this download's
                    // message has been shown. A dialog still showing at that point is cancelled.
                    if (f == pobierany && komunikaty.Count >= pobrania)
                    {
                        // Left open after its message (nothing new): cancelled.
                        ProgramFixture.Click(f, "cancelButton");
                        return true;
                    }
                    if (f is WyciagCoreDialog wd)
                    {
                        // The opened window is kept so that its concrete type can be checked.
                        otwarty = wd;
                        ProgramFixture.Click(wd, "okButton");
                        return true;
                    }
                    if (f is ZapisyKBImportWBDialog kb && importLog == null)
                    {
                        importLog = Ksieguj(kb);
                        return true;
                    }
                    return false;
                });
            }

            // One message for each download, in order: two operations, one, then none.
            Assert.Equal(new[] { "Pobrano operacji: 2", "Pobrano operacji: 1", "Brak nowych operacji w wybranym okresie." }, komunikaty);
            fx.Context.DbSession.Clear();
            var wyciagi = fx.Context.DbSession.Query<BankImport>().Where(b => b.Account.ID == rachunek.ID).OrderBy(b => b.ID).ToList();
            // Two stored statements for the account and two rows listed, so the third download
            // stored nothing.
            Assert.Equal(new[] { 2, 2 }, new[] { wyciagi.Count, listowane });
            Assert.Equal("FV/3", Assert.Single(wyciagi[1].Transakcje).Description);
            // The second statement opens at the first one's closing 1250 and closes at 1250 + 80 =
            // 1330.
            Assert.Equal(new[] { 1250m, 1330m }, new[] { wyciagi[1].SaldoPoczatkowe, wyciagi[1].SaldoKoncowe });
            var wyciag = wyciagi[0];
            Assert.Equal(new[] { "FV/1", "FV/2" }, wyciag.Transakcje.OrderBy(t => t.SortOrder).Select(t => t.Description));
            Assert.Equal(1000m, wyciag.SaldoPoczatkowe);
            Assert.Equal(1250m, wyciag.SaldoKoncowe);
            // Rows were captured right after the first download, so there is exactly one, and it
            // is the first statement.
            var wiersz = Assert.Single(wiersze);
            Assert.Equal(wyciag.ID, wiersz.Import.ID);
            Assert.Equal(new[] { 1000m, 1250m }, new[] { wiersz.SaldoPoczatkowe, wiersz.SaldoKoncowe });
            Assert.IsType<EmSzmalWyciagDialog>(otwarty);
            var zapisy = new Connection(OptimaFixture.Baza).Tabela("CDN.BnkZapisy").Rows.Cast<DataRow>().ToList();
            Assert.True(zapisy.Count == 2, importLog);
            Assert.All(zapisy, r => Assert.Equal(1, Convert.ToInt32(r["BZp_BRpID"])));
            // Only the first download was posted, because importLog stops later postings. The −250
            // operation is stored as 250, with its direction kept apart.
            Assert.Equal(new[] { 500m, 250m }, zapisy.Select(r => Convert.ToDecimal(r["BZp_Kwota"])));
        }
    }
}

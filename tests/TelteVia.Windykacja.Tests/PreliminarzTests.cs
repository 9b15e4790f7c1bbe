/*
 * Drives the Preliminarz module of the desktop program through its UI, against an Optima company
 * database and local SMTP, SMS and portal endpoints. Each test prepares the program database,
 * fills Optima with WypelnijOptime and calls Uruchom. Uruchom saves the office, one client and two
 * message templates, opens the module, reads the listed rows and runs the test's action on the
 * open module. Every dialog raised meanwhile goes first to Uruchom's handler (Optima login,
 * messages, message window, progress log) and then to the test's handler. What the dialogs showed
 * is collected in a Przebieg for the assertions. The last test builds the debtor report from items
 * directly, without the UI.
 */
using ADODB;
using Common.Enums;
using Common.Optima.Dialogs;
using Meltalix.Business;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB.Model;
using Meltalix.Mailing.Tests;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TelteVia.Windykacja.Dialogs;
using Xunit;
using static Meltalix.Tests.Shared.ScreenFixture;
using static TelteVia.Windykacja.Tests.WindykacjaFixture;

namespace TelteVia.Windykacja.Tests
{
    public class PreliminarzTests
    {
        /// <summary>
        /// The same company, operator and password are written into Optima's configuration and
        /// typed into the login dialog, so the two must stay equal.
        /// </summary>
        private const string Firma = "BIURO_TEST";
        private const string Operator = "ADMIN";
        private const string Haslo = "tajne";

        /// <summary>What the user saw on the Preliminarz screen.</summary>
        private class Przebieg
        {
            /// <summary>
            /// Text of each KomunikatForm that was closed, in order.
            /// </summary>
            public List<string> Komunikaty = new List<string>();
            /// <summary>
            /// Rows as listed right after the module opened, before the test's action.
            /// </summary>
            public List<PreliminarzItem> Wiersze = new List<PreliminarzItem>();
            /// <summary>
            /// Recipient and body as the message window showed them the first time it opened; they
            /// stay null if no window opened.
            /// </summary>
            public string Odbiorca;
            public string Tresc;
            /// <summary>
            /// Log of the progress window, taken once its close button is enabled; it stays null if
            /// no such window finished.
            /// </summary>
            public string Dziennik;
        }

        /// <summary>
        /// The office's own Optima company (the FK stand-in) with two clients and their dues:
        /// ALFA owes two sales invoices, BETA one; a purchase liability of the office (direction
        /// -1) is no client's due.
        /// </summary>
        private static void WypelnijOptime()
        {
            // Registers company BIURO_TEST with database CDN_BIURO_TEST, which the next Connection
            // opens.
            Connection.UsunWszystkieBazy();
            var knf = new Connection("CDN_KNF_Konfiguracja");
            knf.Execute($"INSERT INTO CDN.Bazy (Baz_Nazwa, Baz_NazwaBazy, Baz_Nieaktywna) VALUES ('{Firma}', 'CDN_{Firma}', 0)");
            knf.Execute($"INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo, Ope_Nieaktywny) VALUES ('{Operator}', '{Haslo}', 0)");
            var db = new Connection("CDN_" + Firma);
            db.Execute("INSERT INTO CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc) VALUES ('F_PieczatkaNazwa_1', 'Biuro Testowe Sp. z o.o.')");
            db.Execute("INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Email, Knt_Telefon1, Knt_Nieaktywny) VALUES (1, 'ALFA', 'Alfa S.A.', '7010002137', 'ksiegowosc@alfa.test', '600100200', 0)");
            db.Execute("INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Email, Knt_Telefon1, Knt_Nieaktywny) VALUES (2, 'BETA', 'Beta Sp. z o.o.', '5260001246', 'beta@beta.test', '600300400', 0)");
            // Expected listing: FS/1 has 1230 − 0 = 1230 left and is 45 days late, FS/7 has 615 −
            // 115 = 500 left and is 10 days late, and BETA's FS/9 has 246 left and is 5 days late.
            // FZ/3 has direction -1 and must not appear.
            Zdarzenie(db, 11, 101, "FS/1/2026", 1, 1, DateTime.Today.AddDays(-75), DateTime.Today.AddDays(-45), 1230m, 0m);
            Zdarzenie(db, 12, 102, "FS/7/2026", 1, 1, DateTime.Today.AddDays(-40), DateTime.Today.AddDays(-10), 615m, 115m);
            Zdarzenie(db, 13, 103, "FS/9/2026", 2, 1, DateTime.Today.AddDays(-20), DateTime.Today.AddDays(-5), 246m, 0m);
            Zdarzenie(db, 14, 201, "FZ/3/2026", 2, -1, DateTime.Today.AddDays(-20), DateTime.Today.AddDays(-5), 999m, 0m);
        }

        private static void Zdarzenie(Connection db, int id, int dokId, string numer, int podmiot, int kierunek, DateTime data, DateTime termin, decimal kwota, decimal rozliczono)
        {
            // Document type and the BZd_Rozliczono flag are fixed at 1. Amounts use the invariant
            // culture, so 1230m is written as "1230".
            db.Execute("INSERT INTO CDN.BnkZdarzenia (BZd_BZdID, BZd_DokumentID, BZd_DokumentTyp, BZd_Kierunek, BZd_Rozliczono, BZd_NumerPelny, BZd_DataDok, BZd_Termin, BZd_Kwota, BZd_KwotaRoz, BZd_PodmiotID) "
                + $"VALUES ({id}, {dokId}, 1, {kierunek}, 1, '{numer}', '{data:yyyy-MM-dd}', '{termin:yyyy-MM-dd}', '{kwota.ToString(CultureInfo.InvariantCulture)}', '{rozliczono.ToString(CultureInfo.InvariantCulture)}', {podmiot})");
        }

        /// <summary>
        /// The desktop program with the office set as the company whose Optima holds the dues; the
        /// module's button opens Preliminarz, its Optima login dialog is filled in, the list read;
        /// then work runs on the open module.
        /// </summary>
        private static Przebieg Uruchom(Action<Meltalix.MainForm, Form> praca, Func<Form, bool> dialog)
        {
            // Set before the UI starts, so the module works with Optima.
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            var wynik = new Przebieg();
            RunUi(() =>
            {
                var main = MainWindow(ModulesName.PRELIMINARZ);
                var ctx = main.ContextApp;
                // The office's OptimaLogin is Firma, which ties it to the filled company. ALFA's
                // BazaBiuraKod matches Knt_Kod "ALFA", while BETA has no program client at all.
                var biuro = new Kontrahenci { Nazwa = "Biuro Testowe", OptimaLogin = Firma, NIP = "1130000000", Aktywny = true };
                var alfa = new Kontrahenci { Nazwa = "Alfa S.A.", OptimaLogin = "ALFA_KPIR", BazaBiuraKod = "ALFA", NIP = "7010002137", Aktywny = true };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(biuro);
                    ctx.DbSession.Save(alfa);
                    // {NazwaKnt} and {ListaFaktur} are the placeholders that the mail and SMS
                    // tests expect to be filled with the client's name and invoices.
                    ctx.DbSession.Save(new SzablonWindykacji { Typ = TypDzialania.Email, Nazwa = "Monit", Tresc = "Monit", TrescHTML = "Dzień dobry, {NazwaKnt}. Zaległe: {ListaFaktur}", StopkaHTML = "Biuro Testowe" });
                    ctx.DbSession.Save(new SzablonWindykacji { Typ = TypDzialania.SMS, Nazwa = "SMS", Tresc = "{NazwaKnt}: zalegle {ListaFaktur}", TrescHTML = "" });
                    tr.Commit();
                }
                // The office and the Preliminarz licence flag are set before the module is opened
                // from the menu.
                ctx.BiuroRachunkowe = biuro;
                ctx.LicencjaOnline.PreliminarzAccess = true;
                var modul = OpenFromMenu(main, ModulesName.PRELIMINARZ);
                var view = MainView(modul);
                wynik.Wiersze = Enumerable.Range(0, view.DataRowCount).Select(h => (PreliminarzItem)view.GetRow(h)).ToList();
                // The user's own selection replaces the one the list starts with.
                view.ClearSelection();
                praca(main, modul);
                main.Close();
            }, f =>
            {
                // The Tag marks the login dialog as filled, so a second appearance of it goes to
                // the test's handler.
                if (f is LoginOptimaDialog && f.Tag == null)
                {
                    f.Tag = "wypełniony";
                    Find(f, "operatorEdit").Text = Operator;
                    Find(f, "hasloEdit").Text = Haslo;
                    Ok(f);
                    return true;
                }
                if (f.Name == "KomunikatForm")
                {
                    wynik.Komunikaty.Add(CloseMessage(f));
                    return true;
                }
                // The message window's recipient and text are recorded once. There is no return
                // here, so the test's handler still gets the dialog to fill the subject and press
                // OK.
                if (f is SendCustomMsgDialog && f.Tag == null)
                {
                    f.Tag = "wysłany";
                    wynik.Odbiorca = Find(f, "odbiorcaEdit").Text;
                    wynik.Tresc = Find(f, "trescEdit").Text;
                }
                // The progress window is claimed on every call but closed only once its close
                // button is enabled, at which point its log is kept.
                if (f is Common.Core.View.Dialogs.ProgressWithLogDialog p)
                {
                    if (Find(f, "closeButton").Enabled)
                    {
                        wynik.Dziennik = p.Log;
                        p.Close();
                    }
                    return true;
                }
                return dialog(f);
            });
            return wynik;
        }

        /// <summary>Adds the rows of one client's invoices to the list's selection.</summary>
        private static void ZaznaczKlienta(Form modul, string kod)
        {
            // Adds to the selection and never clears it, so calling this for two clients selects
            // the invoices of both.
            var view = MainView(modul);
            for (int h = 0; h < view.DataRowCount; h++)
            {
                if (((PreliminarzItem)view.GetRow(h)).PodmiotKod == kod)
                {
                    view.SelectRow(h);
                }
            }
        }

        /// <summary>
        /// Preliminarz lists the clients' sales dues from the office's FK program (not its own
        /// purchase liabilities); "Wyślij e-mail" on ALFA's invoices fills the e-mail template with
        /// the client and its invoices and sends it to the client's address through the program's
        /// mail server.
        /// </summary>
        [Fact]
        public void PreliminarzListsDuesAndMailsTheClient()
        {
            PrepareDatabase();
            WypelnijOptime();
            var smtp = new SmtpListener();
            var wynik = Uruchom((main, modul) =>
            {
                // Mail settings are set on the running context after the module has opened, so the
                // send goes to the local listener.
                main.ContextApp.MailSetting = new Mailer.MailSetting { Server = "127.0.0.1", Port = smtp.Port, User = "biuro@biuro.test", Nadawca = "Biuro Testowe" };
                ZaznaczKlienta(modul, "ALFA");
                MenuItem(modul, "Wyślij e-mail");
            }, f =>
            {
                if (f is SendCustomMsgDialog)
                {
                    Find(f, "tematEdit").Text = "Zaległe faktury";
                    Ok(f);
                    return true;
                }
                return false;
            });
            smtp.Stop();

            // KwotaPozostalo is formatted with "0.##", so 500.00 shows as "500". The fourth field
            // is PoTerminie.
            Assert.Equal(new[] { "FS/1/2026|ALFA|1230|45", "FS/7/2026|ALFA|500|10", "FS/9/2026|BETA|246|5" },
                wynik.Wiersze.OrderBy(w => w.NumerFaktury).Select(w => w.NumerFaktury + "|" + w.PodmiotKod + "|" + w.KwotaPozostalo.ToString("0.##", CultureInfo.InvariantCulture) + "|" + w.PoTerminie));
            Assert.Equal(new[] { "Wiadomość została wysłana." }, wynik.Komunikaty);
            Assert.Equal("ksiegowosc@alfa.test", wynik.Odbiorca);
            var mail = Assert.Single(smtp.Messages);
            Assert.Equal("ksiegowosc@alfa.test", mail.To.Mailboxes.Single().Address);
            Assert.Equal("Zaległe faktury", mail.Subject);
            // Whichever body part the mail has is checked.
            string tresc = mail.HtmlBody ?? mail.TextBody;
            Assert.Contains("Dzień dobry, Alfa S.A.", tresc);
            Assert.Contains("FS/1/2026", tresc);
            Assert.Contains("FS/7/2026", tresc);
            // FS/9 belongs to BETA, which was not selected.
            Assert.DoesNotContain("FS/9/2026", tresc);
        }

        /// <summary>
        /// "Wyślij dane" with ALFA's invoices selected and no printouts: each invoice goes to the
        /// portal (stand-in) under the client's NIP with its number, dates and amount.
        /// </summary>
        [Fact]
        public void PreliminarzSendsSelectedDuesToThePortal()
        {
            PrepareDatabase();
            WypelnijOptime();
            using (var portal = new PortalStandIn())
            {
                // Through reflection, the generated Default settings of Meltalix.Business get the
                // portal's URL in the web-service address setting. The change stays in the process
                // after this test.
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
                settings["Meltalix_Business_MeltalixService_MeltalixService"] = portal.Url;
                var wynik = Uruchom((main, modul) =>
                {
                    ZaznaczKlienta(modul, "ALFA");
                    Button(modul, "Wyślij dane");
                }, f =>
                {
                    if (f is SendPreliminarzOptionDialog)
                    {
                        Ok(f);
                        return true;
                    }
                    return false;
                });

                Assert.Empty(wynik.Komunikaty);
                Assert.Null(wynik.Dziennik);
                // Gross is the invoice's full BZd_Kwota, so FS/7 is sent as 615 even though the
                // list shows 500 left. The NIP is ALFA's 7010002137.
                Assert.Equal(new[]
                {
                    $"7010002137|FS/1/2026|{DateTime.Today.AddDays(-75):yyyy-MM-dd}|{DateTime.Today.AddDays(-45):yyyy-MM-dd}|1230",
                    $"7010002137|FS/7/2026|{DateTime.Today.AddDays(-40):yyyy-MM-dd}|{DateTime.Today.AddDays(-10):yyyy-MM-dd}|615"
                }, portal.Faktury.Select(q => q["company_nip"] + "|" + q["sign"] + "|" + q["date_issue"] + "|" + q["date_payment"] + "|" + q["gross"]).OrderBy(q => q));
            }
        }

        /// <summary>
        /// "Wyślij dane" with printouts attached: each of ALFA's invoices is printed in Optima
        /// (stand-in: definition file "7") with the printout its debt-collection scheme prints
        /// invoices with, and its PDF goes to the portal with the invoice.
        /// </summary>
        [Fact]
        public void PreliminarzSendsInvoicePdfsToThePortal()
        {
            PrepareDatabase();
            WypelnijOptime();
            // The stage's WydrukFkID "7" names this file in the working directory; it is deleted
            // after the run.
            System.IO.File.WriteAllText("7", "Faktura sprzedaży");
            using (var portal = new PortalStandIn())
            {
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
                settings["Meltalix_Business_MeltalixService_MeltalixService"] = portal.Url;
                var wynik = Uruchom((main, modul) =>
                {
                    var db = main.ContextApp.DbSession;
                    var schemat = new SchematWindykacji { Kod = "S1", Nazwa = "Monity", TypSchematu = TypSchematuWindyk.Faktura };
                    // GenerujWydruk with WydrukFkID "7" on ALFA's scheme decides which printout
                    // its invoices are printed with.
                    schemat.EtapyWindykacji.Add(new EtapWindykacji { Schemat = schemat, Typ = TypDzialania.Email, Kod = "E1", Nazwa = "Monit", Termin = 7, GenerujWydruk = true, WydrukFkID = "7" });
                    using (var tr = db.BeginTransaction())
                    {
                        db.Save(schemat);
                        db.Save(schemat.EtapyWindykacji[0]);
                        db.Query<Kontrahenci>().Single(k => k.BazaBiuraKod == "ALFA").SchematWindykacji = schemat;
                        tr.Commit();
                    }
                    ZaznaczKlienta(modul, "ALFA");
                    Button(modul, "Wyślij dane");
                }, f =>
                {
                    if (f is SendPreliminarzOptionDialog)
                    {
                        ((DevExpress.XtraEditors.CheckEdit)Find(f, "wydrukEdit")).Checked = true;
                        Ok(f);
                        return true;
                    }
                    return false;
                });
                System.IO.File.Delete("7");

                Assert.Empty(wynik.Komunikaty);
                Assert.Null(wynik.Dziennik);
                // Each PDF's filter line names the invoice's BZd_DokumentID: 101 for FS/1/2026 and
                // 102 for FS/7/2026.
                Assert.Equal(new[] { "FS/1/2026|TrN_TrNID = 101", "FS/7/2026|TrN_TrNID = 102" }, portal.Faktury.Select(q => q["sign"] + "|" + PdfFiltr(q["pdf"])).OrderBy(q => q));
            }
        }

        /// <summary>The filter line of a PDF sent as base64, read with pdftotext.</summary>
        private static string PdfFiltr(string base64)
        {
            string plik = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(plik, Convert.FromBase64String(base64));
            // Needs pdftotext on the PATH; the "-" argument makes it write the text to standard
            // output.
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + plik + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                string tekst = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                System.IO.File.Delete(plik);
                // The Substring index 11 is the length of "CDN_FILTR: ", so only the filter
                // follows. The result is null when no line has that prefix.
                return tekst.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("CDN_FILTR: "))?.Substring(11);
            }
        }

        /// <summary>
        /// A reminder goes to one client at a time: with invoices of ALFA and BETA selected,
        /// "Wyślij SMS" says so and opens no message window.
        /// </summary>
        [Fact]
        public void PreliminarzRefusesOneMessageToTwoClients()
        {
            PrepareDatabase();
            WypelnijOptime();
            var wynik = Uruchom((main, modul) =>
            {
                ZaznaczKlienta(modul, "ALFA");
                ZaznaczKlienta(modul, "BETA");
                MenuItem(modul, "Wyślij SMS");
            }, f => false);

            Assert.Equal(new[] { "Zaznacz faktury tylko jednego klienta." }, wynik.Komunikaty);
            // No message window opened, so no recipient was recorded.
            Assert.Null(wynik.Odbiorca);
        }

        /// <summary>
        /// "Wyślij SMS" on BETA's invoice: the SMS template filled for BETA goes to the client's
        /// phone through the SMS service (stand-in) with the account from the configuration.
        /// </summary>
        [Fact]
        public void PreliminarzSendsSmsToTheClient()
        {
            PrepareDatabase();
            WypelnijOptime();
            var wyslane = new List<string>();
            using (var sms = new Meltalix.Business.Tests.LocalHttpStandIn((path, body) =>
            {
                lock (wyslane)
                {
                    // Form encoding writes spaces as '+', so they are turned back into spaces
                    // before unescaping, letting the assertion match plain text.
                    wyslane.Add(Uri.UnescapeDataString(body.Replace('+', ' ')));
                }
                return Tuple.Create(200, "text/plain", "OK:1:0.16");
            }))
            {
                // The variable is cleared after the run, so later tests do not reach the disposed
                // endpoint.
                Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", sms.Url + "sms.do");
                var wynik = Uruchom((main, modul) =>
                {
                    var session = main.ContextApp.DbSession;
                    // The SMS account is saved through the module's own session before the send.
                    Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsUser, "biuro", session);
                    Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsPass, Common.Functions.Converters.Encrypt("tajne"), session);
                    Meltalix.DB.ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsFrom, "Biuro", session);
                    ZaznaczKlienta(modul, "BETA");
                    MenuItem(modul, "Wyślij SMS");
                }, f =>
                {
                    if (f is SendCustomMsgDialog)
                    {
                        Ok(f);
                        return true;
                    }
                    return false;
                });
                Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", null);

                Assert.Equal(new[] { "Wiadomość została wysłana." }, wynik.Komunikaty);
                Assert.Equal("600300400", wynik.Odbiorca);
                string zapytanie = Assert.Single(wyslane);
                // The password arrives decrypted as "tajne". The message is the SMS template
                // filled with BETA's Optima name and only its invoice FS/9/2026.
                Assert.Contains("username=biuro&password=tajne&from=Biuro&to=600300400&message=Beta Sp. z o.o.: zalegle FS/9/2026", zapytanie);
                Assert.DoesNotContain("FS/1/2026", zapytanie);
            }
        }

        /// <summary>
        /// "Lista dłużników" builds the debtor report from the listed dues of the office's clients
        /// and opens its preview.
        /// </summary>
        [Fact]
        public void PreliminarzDebtorReportOpensItsPreview()
        {
            PrepareDatabase();
            WypelnijOptime();
            int stron = 0;
            var wynik = Uruchom((main, modul) => Button(modul, "Lista dłużników"), f =>
            {
                if (f.Text == "Print Preview")
                {
                    // Counts the PictureBox controls two levels below the preview window as a sign
                    // that pages were rendered.
                    stron = f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<PictureBox>().Count();
                    f.Close();
                    return true;
                }
                return false;
            });

            Assert.Empty(wynik.Komunikaty);
            Assert.True(stron > 0);
        }

        /// <summary>
        /// "Eksportuj do CSV" with the days filter hiding rows (an ALFA invoice 3 days late, first
        /// on the list, and BETA's) while FS/1 has focus: the file holds the header and exactly the
        /// two rows shown.
        /// </summary>
        [Fact]
        public void PreliminarzExportsTheShownRowsToCsv()
        {
            PrepareDatabase();
            WypelnijOptime();
            // An ALFA invoice 3 days late, which the days filter below is meant to hide.
            Zdarzenie(new Connection("CDN_" + Firma), 10, 100, "FS/0/2026", 1, 1, DateTime.Today.AddDays(-10), DateTime.Today.AddDays(-3), 100m, 0m);
            string plik = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".csv");
            var wynik = Uruchom((main, modul) =>
            {
                var view = MainView(modul);
                view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount).First(h => ((PreliminarzItem)view.GetRow(h)).NumerFaktury == "FS/1/2026");
                ((DevExpress.XtraEditors.SpinEdit)Find(modul, "dniEdit")).Value = 10;
                Button(modul, "Eksportuj do CSV");
            }, f => FileDialog(f, plik));

            // The first line is the header.
            var wiersze = System.IO.File.ReadAllLines(plik).Skip(1).ToList();
            System.IO.File.Delete(plik);
            Assert.Single(wynik.Komunikaty);
            var numery = new[] { "FS/0/2026", "FS/1/2026", "FS/7/2026", "FS/9/2026" };
            // Each line is mapped to the first invoice number it contains, then sorted.
            Assert.Equal(new[] { "FS/1/2026", "FS/7/2026" }, wiersze.Select(w => numery.FirstOrDefault(w.Contains)).OrderBy(n => n));
        }

        /// <summary>
        /// The debtor report prints each debtor's invoices with their dates, days late and amounts,
        /// the debtor's sum, then the totals by delay and the grand total.
        /// </summary>
        [Fact]
        public void DebtorReportPrintsInvoicesAndTotals()
        {
            var report = new TelteVia.Reports.DluznicyReport();
            report.DataSource = new List<TelteVia.Reports.Items.DluznikItem>
            {
                new TelteVia.Reports.Items.DluznikItem
                {
                    NazwaKnt = "ALFA_KPIR (Alfa S.A.)", NipKnt = "7010002137", Opiekun = "anna",
                    Pozycje = new List<TelteVia.Reports.Items.PozycjeDluznikItem>
                    {
                        new TelteVia.Reports.Items.PozycjeDluznikItem { NumerFaktury = "FS/1/2026", DataWystawienia = "01.01.2026", TerminPlatnosci = "31.01.2026", DniPoTerminie = 45, Brutto = 1230m },
                        new TelteVia.Reports.Items.PozycjeDluznikItem { NumerFaktury = "FS/7/2026", DataWystawienia = "05.02.2026", TerminPlatnosci = "05.03.2026", DniPoTerminie = 10, Brutto = 500m }
                    }
                }
            };
            report.objectDataSource2.DataSource = new List<TelteVia.Reports.Items.ChartItem>
            {
                new TelteVia.Reports.Items.ChartItem { Label = "0-30 dni", RazemBrutto = 500m },
                new TelteVia.Reports.Items.ChartItem { Label = "30-60 dni", RazemBrutto = 1230m }
            };

            // Read back through XtraReport, DataSource gives flat WierszDluznika rows, not the
            // DluznikItem list assigned above.
            var wiersze = ((System.Collections.IEnumerable)((DevExpress.XtraReports.UI.XtraReport)report).DataSource).Cast<TelteVia.Reports.DluznicyReport.WierszDluznika>()
                .Select(w => string.Join("|", w.Dluznik, w.Faktura, w.TerminPlatnosci, w.DniPoTerminie, w.Brutto)).ToList();

            // Amounts are expected in the current culture's "N2" form.
            var pl = CultureInfo.CurrentCulture;
            // The debtor's sum is 1230 + 500 = 1730. Each delay row is its ChartItem label
            // prefixed with "Zwłoka ", and the grand total is 500 + 1230 = 1730.
            Assert.Equal(new[]
            {
                "ALFA_KPIR (Alfa S.A.)|FS/1/2026|31.01.2026|45|" + 1230m.ToString("N2", pl),
                "ALFA_KPIR (Alfa S.A.)|FS/7/2026|05.03.2026|10|" + 500m.ToString("N2", pl),
                "ALFA_KPIR (Alfa S.A.)|Razem|||" + 1730m.ToString("N2", pl),
                "Zwłoka 0-30 dni||||" + 500m.ToString("N2", pl),
                "Zwłoka 30-60 dni||||" + 1230m.ToString("N2", pl),
                "Razem||||" + 1730m.ToString("N2", pl),
            }, wiersze);
        }
    }
}

/*
 * Drives the HR module end to end inside the desktop main window. The constructor seeds the FK
 * database with employees and redirects the business settings' service URL to a
 * PlatformaHrStandIn. Each test then calls Uruchom, which opens the module, logs in through the
 * login dialog, selects every grid row and clicks ribbon buttons by caption. A dialog callback
 * answers each form that pops up and fills a Przebieg with what it saw. The tests then check that
 * record, the calls the SOAP service recorded, and the rows written to the FK and program
 * databases.
 */
using ADODB;
using Common.Core.View.Dialogs;
using Common.Enums;
using Common.Functions;
using Common.Kadry.View.Dialogs;
using Common.Kadry.View.Modules;
using Common.Optima.Dialogs;
using Common.Optima.Tests;
using Common.Settings;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Meltalix.Tests.Shared.ScreenFixture;

namespace Common.Kadry.View.Modules.Tests
{
    /// <summary>
    /// The HR screen opened from the desktop program's menu (behind the licence: the office's online
    /// licence grants HR): it logs into Optima (the stand-in) with the HR module, lists the client's
    /// employees and sends the checked ones to the web platform (the SOAP stand-in).
    /// </summary>
    public class KadryModuleTests : IDisposable
    {
        /// <summary>
        /// MELTALIX_KADRY_TEST_DB can point the tests at another program database. Grafiki reads
        /// from this same database.
        /// </summary>
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_KADRY_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_kadry_test;Username=meltalix;Password=meltalix";

        /// <summary>
        /// xUnit builds a new test class instance per test, so recorded calls, rejections and
        /// canned data start empty for every test. Dispose shuts the service down.
        /// </summary>
        private readonly PlatformaHrStandIn platforma = new PlatformaHrStandIn();

        public KadryModuleTests()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-kadry-tests-");
            // PROGRAM_TYP and the settings below are process-wide statics, so they are set again
            // for every test before anything reads them.
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            // Settings.Default is reached by reflection through the type name. Overwriting the
            // service URL entry sends every SOAP call the module makes to platforma instead of the
            // configured address.
            var ustawienia = typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings");
            var domyslne = (System.Configuration.ApplicationSettingsBase)ustawienia.GetProperty("Default").GetValue(null);
            domyslne["Meltalix_Business_MeltalixService_MeltalixService"] = platforma.Url;

            OptimaFixture.FillHost();
            var db = new Connection(OptimaFixture.Baza);
            // Two employees have PRI_Typ 1 and one has PRI_Typ 2, and the first test expects only
            // the PRI_Typ 1 pair in the grid. PRI_PraId 1 and 2 are the ids the contract and
            // absence tests join on.
            db.Execute("INSERT INTO CDN.Pracidx (PRI_PraId, PRI_Kod, PRI_Nazwisko, PRI_Imie1, PRI_Pesel, PRI_Typ) VALUES (1, 'KOWALSKI', 'Kowalski', 'Jan', '80010112345', 1)");
            db.Execute("INSERT INTO CDN.Pracidx (PRI_PraId, PRI_Kod, PRI_Nazwisko, PRI_Imie1, PRI_Pesel, PRI_Typ) VALUES (2, 'NOWAK', 'Nowak', 'Anna', '85020254321', 1)");
            db.Execute("INSERT INTO CDN.Pracidx (PRI_PraId, PRI_Kod, PRI_Nazwisko, PRI_Imie1, PRI_Pesel, PRI_Typ) VALUES (3, 'WLASC', 'Zielinski', 'Piotr', '70030398765', 2)");
        }

        public void Dispose()
        {
            platforma.Dispose();
        }

        /// <summary>
        /// Holds everything one Uruchom run observes: grid names, the login caption, the progress
        /// dialog's log and error flag, message texts closed along the way, and each employee's
        /// contract numbers in grid order.
        /// </summary>
        private class Przebieg
        {
            public List<string> Pracownicy = new List<string>();
            public string Zalogowano;
            public string Dziennik;
            public bool BledyWDzienniku;
            public List<string> Komunikaty = new List<string>();
            public List<List<string>> Umowy = new List<List<string>>();
        }

        /// <summary>
        /// Runs the module and clicks only the employee-list send button, with no extra dialog
        /// handler.
        /// </summary>
        private Przebieg OtworzIWyslij()
        {
            return Uruchom(null, Langs.Kadry.WyslijListePracownikow);
        }

        /// <summary>
        /// Opens the HR module from the main window's menu button, logs into Optima through the
        /// login dialog, checks all employees and clicks the ribbon's buttons in turn; dialog handles
        /// the dialogs they open.
        /// </summary>
        private Przebieg Uruchom(Func<Form, bool> dialog, params string[] przyciski)
        {
            var wynik = new Przebieg();
            RunOnWindowThread(() =>
            {
                var main = MainWindow(out _, new[] { ModulesName.KADRY }, c =>
                {
                    // The module is offered only when the online licence grants HR access. The
                    // client saved here links the program to OptimaFixture.Firma and supplies the
                    // NIP the tests later expect as company_nip.
                    c.LicencjaOnline.KadryAccess = true;
                    using (var tr = c.DbSession.BeginTransaction())
                    {
                        c.DbSession.Save(new Kontrahenci { Nazwa = "Biuro Testowe Sp. z o.o.", NIP = "5260001246", OptimaLogin = OptimaFixture.Firma, Aktywny = true });
                        tr.Commit();
                    }
                });

                OpenModule(main, ModulesName.KADRY);
                // The MDI child may appear only after queued messages run. The loop pumps the
                // message loop up to 50 times until the child exists and holds mainGrid; if it
                // never does, the Single calls below throw.
                for (int i = 0; i < 50 && !(main.MdiChildren.FirstOrDefault() is KadryModuleView k && k.Controls.Find("mainGrid", true).Any()); i++)
                    Application.DoEvents();
                var modul = (KadryModuleView)main.MdiChildren.Single();
                var grid = (GridControl)modul.Controls.Find("mainGrid", true).Single();
                var zrodlo = (BindingSource)grid.DataSource;
                // Both lists are read from the same BindingSource, so Umowy[i] belongs to
                // Pracownicy[i].
                wynik.Pracownicy = zrodlo.List.Cast<PracownikItem>().Select(x => x.ImieNazwisko).ToList();
                wynik.Umowy = zrodlo.List.Cast<PracownikItem>().Select(x => x.UmowyZlecenie.Select(u => u.NumerUmowy).ToList()).ToList();
                // ribbonBarManager is a non-public field three classes up the hierarchy. Changing
                // the inheritance depth or the field name makes GetField return null, and this
                // line throws.
                var manager = (BarManager)typeof(KadryModuleView).BaseType.BaseType.BaseType
                    .GetField("ribbonBarManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modul);
                // The login caption is first searched among the bar items by its prefix. When no
                // item starts with it, the caption of the module's own loginLabel field is used.
                wynik.Zalogowano = manager.Items.Cast<BarItem>().OfType<BarStaticItem>().Select(x => x.Caption).FirstOrDefault(x => x.StartsWith("Zalogowano"))
                    ?? ((BarStaticItem)typeof(KadryModuleView).GetField("loginLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modul)).Caption;

                var widok = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                // Selecting every row is how all employees get checked before the send actions
                // run.
                widok.SelectAll();
                foreach (string przycisk in przyciski)
                    manager.Items.Cast<BarItem>().Single(x => x.Caption == przycisk).PerformClick();
                main.Close();
            }, f =>
            {
                // Message boxes are handled first, so their text is captured whichever action
                // raised them. Tests that expect a clean run assert that Komunikaty is empty.
                if (f.Name == "KomunikatForm")
                {
                    wynik.Komunikaty.Add(CloseMessage(f));
                    return true;
                }
                // The login dialog is filled only while it has no result yet, so a dialog that has
                // already been confirmed is not typed into again.
                if (f is OptimaLoginModDlg dlg && dlg.DialogResult == DialogResult.None)
                {
                    ((CheckBox)Find(dlg, "kadryCheck")).Checked = true;
                    Find(dlg, "operatorEdit").Text = OptimaFixture.Operator;
                    Find(dlg, "hasloEdit").Text = OptimaFixture.Haslo;
                    Click(dlg, "okButton");
                    return true;
                }
                // A test's own handler runs after messages and login but before the progress
                // dialog, so it can answer the dialogs that its buttons open.
                if (dialog != null && dialog(f))
                {
                    return true;
                }
                // The progress dialog stays open while its close button is disabled. Once the
                // button is enabled, the log and error flag are copied before the dialog closes; a
                // later progress dialog in the same run overwrites them.
                if (f is ProgressWithLogDialog p)
                {
                    var zamknij = p.Controls.Find("closeButton", true).FirstOrDefault();
                    if (zamknij != null && zamknij.Enabled)
                    {
                        wynik.Dziennik = p.Log;
                        wynik.BledyWDzienniku = p.HasErrors;
                        p.Close();
                    }
                    return true;
                }
                return false;
            }, 200);
            return wynik;
        }

        [Fact]
        public void ModulKadryPokazujePracownikowIWysylaIchListe()
        {
            var w = OtworzIWyslij();

            Assert.Empty(w.Komunikaty);
            // Three employees are seeded, but only the two with PRI_Typ 1 are expected, in
            // insertion order.
            Assert.Equal(new[] { "Jan Kowalski", "Anna Nowak" }, w.Pracownicy);
            Assert.Equal("Zalogowano do: [" + OptimaFixture.Firma + "]", w.Zalogowano);
            Assert.False(w.BledyWDzienniku, w.Dziennik);
            // Only employee sends are kept. wyslane[1] is the second employee because
            // PlatformaHrStandIn records calls in arrival order.
            var wyslane = platforma.Wysylki.Where(x => x.Key == "hrEmployeeInsertOrUpdate").Select(x => x.Value).ToList();
            Assert.Equal(new[] { "KOWALSKI", "NOWAK" }, wyslane.Select(x => x["acronym"]));
            Assert.All(wyslane, x => Assert.Equal("5260001246", x["company_nip"]));
            Assert.Equal("Anna", wyslane[1]["firstname"]);
            Assert.Equal("Nowak", wyslane[1]["lastname"]);
        }

        [Fact]
        public void OdrzuconyPracownikWidniejeWDziennikuJakoBlad()
        {
            // The rejected acronym gets a SOAP fault. The module is expected to log that fault as
            // an error line prefixed with the employee's display name. The rejected call is never
            // recorded, so only the other acronym appears in Wysylki.
            platforma.Odrzucane.Add("KOWALSKI");

            var w = OtworzIWyslij();

            Assert.True(w.BledyWDzienniku);
            Assert.Contains("BŁĄD: Jan Kowalski: Pracownik KOWALSKI odrzucony: brak daty zatrudnienia", w.Dziennik);
            Assert.Equal(new[] { "NOWAK" }, platforma.Wysylki.Select(x => x.Value["acronym"]));
        }
        /// <summary>A contract of Jan Kowalski in Optima (CDN.Umowy).</summary>
        private static void Umowa()
        {
            // UMW_PraID 1 ties the contract to the first seeded employee, which is why its number
            // is expected in w.Umowy[0].
            new Connection(OptimaFixture.Baza).Execute("INSERT INTO CDN.Umowy (UMW_UmwID, UMW_PraID, UMW_NumerPelny, UMW_Tytul, UMW_DataOd, UMW_DataDo) VALUES (1, 1, 'UZ/1/2024', 'Sprzątanie biura', '2024-03-01', '2024-12-31')");
        }

        [Fact]
        public void UmowyZleceniaPracownikowIdaNaPlatforme()
        {
            Umowa();

            var w = Uruchom(null, Langs.Kadry.WyslijListeUmowZlecen);

            Assert.Empty(w.Komunikaty);
            Assert.Equal(new[] { "UZ/1/2024" }, w.Umowy[0]);
            Assert.False(w.BledyWDzienniku, w.Dziennik);
            // The contract goes out with its number as sign, the employee's display name as name,
            // and its start and end dates formatted as yyyy-MM-dd.
            var umowa = Assert.Single(platforma.Wysylki, x => x.Key == "hrParttimerInsertOrUpdate").Value;
            Assert.Equal("KOWALSKI", umowa["acronym"]);
            Assert.Equal("UZ/1/2024", umowa["sign"]);
            Assert.Equal("Jan Kowalski", umowa["name"]);
            Assert.Equal("Sprzątanie biura", umowa["title"]);
            Assert.Equal("2024-03-01", umowa["date_employment"]);
            Assert.Equal("2024-12-31", umowa["date_termination"]);
        }

        [Fact]
        public void CzasPracyZPlatformyTrafiaDoUmowyWOptimie()
        {
            Umowa();
            // The key is the contract number the module sends as sign. The values are year, month,
            // hours and minutes, in the order PlatformaHrStandIn returns them.
            platforma.CzasPracy["UZ/1/2024"] = new List<int[]> { new[] { 2024, 3, 40, 30 } };

            var w = Uruchom(null, Langs.Kadry.PobierzEwidencjeCzasuPracy);

            Assert.Empty(w.Komunikaty);
            Assert.False(w.BledyWDzienniku, w.Dziennik);
            var zestawienie = new Connection(OptimaFixture.Baza).Execute("SELECT UZC_UmwID, UZC_Rok, UZC_Miesiac, UZC_Czas FROM CDN.UmowyZestCzas");
            Assert.Equal(1, zestawienie.RecordCount);
            Assert.Equal(1, Convert.ToInt32(zestawienie.Fields["UZC_UmwID"].Value));
            Assert.Equal(2024, Convert.ToInt32(zestawienie.Fields["UZC_Rok"].Value));
            Assert.Equal(3, Convert.ToInt32(zestawienie.Fields["UZC_Miesiac"].Value));
            // UZC_Czas holds the duration as a datetime counted from the OLE Automation zero day.
            // 40 hours 30 minutes is stored as one day plus 16.5 hours past it, and subtracting
            // the base gives the TimeSpan back.
            Assert.Equal(new TimeSpan(40, 30, 0), Convert.ToDateTime(zestawienie.Fields["UZC_Czas"].Value) - new DateTime(1899, 12, 30));
        }

        /// <summary>"Pobierz nieobecności" for the previous month (the dialog's default), noted in Grafik kadry.</summary>
        private Przebieg PobierzNieobecnosci()
        {
            // OkresNieobecnDialog is confirmed untouched, so the period is whatever the dialog
            // preselects. The absence test builds its dates in the previous month to match.
            return Uruchom(f =>
            {
                if (f is OkresNieobecnDialog d && d.DialogResult == DialogResult.None)
                {
                    Click(d, "okButton");
                    return true;
                }
                return false;
            }, Langs.Kadry.PobierzNieobecnosci);
        }

        /// <summary>Grafik kadry's rows: period and absences' state.</summary>
        private static string Grafiki()
        {
            // Joins every grafikkadry row as okres|pobranoniebecnosci, separated by semicolons.
            // For example, one row for a month with the flag set reads yyyyMM|N, where N is
            // (int)GrafikCheck.Check.
            return ProgramDatabase.QueryScalar(ConnectionString, "SELECT string_agg(okres || '|' || pobranoniebecnosci, ';') FROM grafikkadry");
        }

        [Fact]
        public void NieobecnosciZPlatformyTrafiajaDoOptimyIGrafiku()
        {
            // The absence runs from day 3 to day 5 of the previous month. PlatformaHrStandIn
            // returns only absences whose start falls in the requested year and month.
            var miesiac = DateTime.Today.AddMonths(-1);
            string od = new DateTime(miesiac.Year, miesiac.Month, 3).ToString("yyyy-MM-dd"), ddo = new DateTime(miesiac.Year, miesiac.Month, 5).ToString("yyyy-MM-dd");
            platforma.Nieobecnosci["NOWAK"] = new List<string[]> { new[] { od, ddo, "2" } };

            var w = PobierzNieobecnosci();

            Assert.Empty(w.Komunikaty);
            Assert.False(w.BledyWDzienniku, w.Dziennik);
            var n = new Connection(OptimaFixture.Baza).Execute("SELECT PNB_PraId, PNB_OkresOd, PNB_OkresDo, PNB_Typ FROM CDN.PracNieobec");
            Assert.Equal(1, n.RecordCount);
            // PNB_PraId 2 is the second seeded employee, the acronym the absence was registered
            // under.
            Assert.Equal(2, Convert.ToInt32(n.Fields["PNB_PraId"].Value));
            Assert.Equal(od, Convert.ToDateTime(n.Fields["PNB_OkresOd"].Value).ToString("yyyy-MM-dd"));
            Assert.Equal(2, Convert.ToInt32(n.Fields["PNB_Typ"].Value));
            Assert.Equal(miesiac.ToString("yyyyMM") + "|" + (int)GrafikCheck.Check, Grafiki());
        }

        [Fact]
        public void BezNieobecnosciGrafikNieJestOznaczony()
        {
            var w = PobierzNieobecnosci();

            Assert.False(w.BledyWDzienniku, w.Dziennik);
            // With no absences returned, no grafikkadry row is expected at all.
            Assert.Equal(string.Empty, Grafiki());
        }

        /// <summary>
        /// "Dodaj wzór raportu" lists Optima's payroll-list printouts (not those of Wdr_Typ 3), the
        /// first is added to the client's templates; "Wyślij raport" prints it for the checked
        /// employees and sends the PDF to the platform.
        /// </summary>
        [Fact]
        public void WzorRaportuDodanyIWyslany()
        {
            // Adds configuration rows for one print set with two prints attached: id 7 of Wdr_Typ
            // 1 and id 8 of Wdr_Typ 3. Only id 7 is expected to be offered, shown as set/name
            // [id].
            var knf = new Connection("CDN_KNF_Konfiguracja");
            knf.Execute("INSERT INTO CDN.WdrPodlaczeniaZestawow (WdPZ_Standardowy, WdPZ_WdZID, WdPZ_ProcID) VALUES (1, 1, 10)");
            knf.Execute("INSERT INTO CDN.WdrZestawy (WdZ_Standardowy, WdZ_ID, WdZ_Nazwa) VALUES (1, 1, 'Listy płac')");
            knf.Execute("INSERT INTO CDN.WdrPodlaczeniaWydrukow (WdPW_Standardowy, WdPW_WdZID, WdPW_WdrID, WdPW_Lp) VALUES (1, 1, 7, 1)");
            knf.Execute("INSERT INTO CDN.WdrPodlaczeniaWydrukow (WdPW_Standardowy, WdPW_WdZID, WdPW_WdrID, WdPW_Lp) VALUES (1, 1, 8, 2)");
            knf.Execute("INSERT INTO CDN.Wydruki (Wdr_Standardowy, Wdr_ID, Wdr_Nazwa, Wdr_Typ, Wdr_RpWID, Wdr_RpFID) VALUES (1, 7, 'Lista płac', 1, 0, 0)");
            knf.Execute("INSERT INTO CDN.Wydruki (Wdr_Standardowy, Wdr_ID, Wdr_Nazwa, Wdr_Typ, Wdr_RpWID, Wdr_RpFID) VALUES (1, 8, 'Zestawienie', 3, 0, 0)");
            // Writes a file named after print id 7 in the working directory, holding the print's
            // name and a second line. It is deleted in finally even when an assertion fails.
            string definicja = Path.Combine(Directory.GetCurrentDirectory(), "7");
            File.WriteAllLines(definicja, new[] { "Lista płac", "Pracownicy firmy" });
            var listaFk = new List<string>();
            var wzory = new List<string>();
            try
            {
                // DodajWzorRaportu is clicked before WyślijRaport, so the template added in
                // WzoryWydkurowDialog already exists when ChooseWydrukDialog lists what can be
                // sent.
                var w = Uruchom(f =>
                {
                    if (f is WzoryWydkurowDialog d && d.DialogResult == DialogResult.None)
                    {
                        var fk = (ListBox)Find(d, "wydrukiFkList");
                        // The offered prints are captured before anything is added, and the
                        // client's templates after adding. listaFk thus shows what was offered and
                        // wzory what was kept.
                        listaFk.AddRange(fk.Items.Cast<object>().Select(x => x.ToString()));
                        fk.SelectedIndex = 0;
                        Click(d, "dodajButton");
                        wzory.AddRange(((ListBox)Find(d, "wzoryList")).Items.Cast<object>().Select(x => x.ToString()));
                        Click(d, "okButton");
                        return true;
                    }
                    if (f is ChooseWydrukDialog c && c.DialogResult == DialogResult.None)
                    {
                        ((CheckedListBox)Find(c, "wydrukiList")).SetItemChecked(0, true);
                        Click(c, "okButton");
                        return true;
                    }
                    return false;
                }, Langs.Kadry.DodajWzorRaportu, Langs.Kadry.WyślijRaport);

                Assert.Empty(w.Komunikaty);
                Assert.Equal(new[] { "Listy płac/Lista płac [7]" }, listaFk);
                Assert.Equal(new[] { "Listy płac/Lista płac" }, wzory);
                Assert.False(w.BledyWDzienniku, w.Dziennik);
                var raport = Assert.Single(platforma.Wysylki, x => x.Key == "sendHrDocument").Value;
                Assert.Equal("5260001246", raport["company_nip"]);
                Assert.Equal("Listy płac/Lista płac", raport["subject"]);
                Assert.Equal("10", raport["type"]);
                // document_data is base64, and its decoded bytes are expected to start with the
                // PDF header.
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(raport["document_data"])));
            }
            finally
            {
                File.Delete(definicja);
            }
        }
    }
}

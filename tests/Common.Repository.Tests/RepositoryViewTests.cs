/*
 * UI tests of the document repository module. Each test seeds a host database, starts the desktop
 * main form on the fixture's UI thread and opens the module from the ribbon. It then logs in
 * through a login dialog, presses the send button, and checks what the service received and what
 * the product database logged. Uruchom carries the whole session and returns a Przebieg with what
 * the screen showed, while its second callback answers each dialog that appears. The tests share
 * the product database and static settings, so the assembly attribute turns off parallel test
 * runs.
 */
using Common.Enums;
using Common.Functions;
using Common.Optima.Dialogs;
using Common.Repository.Dialogs;
using Common.Repository.Modules;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Business.Tests;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Meltalix.Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Repository.Tests
{
    public class RepositoryViewTests
    {
        /// <summary>What the user saw: messages, the send dialog's lines and the grid's rows.</summary>
        private class Przebieg
        {
            /// <summary>
            /// Every message box closed during the run, in order; a test expecting a clean run
            /// asserts this list is empty.
            /// </summary>
            public List<string> Komunikaty = new List<string>();
            /// <summary>
            /// Stays null unless a send dialog reached the state where its close button is enabled.
            /// </summary>
            public List<string> Wysylka;
            public List<RepositoryItem> Wiersze;
            /// <summary>
            /// True when the grid had at least one row after login, which the tests take as proof
            /// that login and listing worked.
            /// </summary>
            public bool Zalogowano;
        }

        /// <summary>
        /// The desktop program behind the licence with a user allowed to use Repozytorium: the
        /// module's button opens its window, the Optima login dialog is filled in, the month's
        /// documents are listed, then the user ticks rows (wybierz) and presses "Wyślij dokumenty".
        /// </summary>
        private static Przebieg Uruchom(string url, Action<GridView> wybierz, ProgramFKTyp program = ProgramFKTyp.Optima, string firma = RepositoryFixture.Firma, Action<ContextApp> ustaw = null)
        {
            // The settings object is reached by reflection from ContextApp's assembly, and its
            // service URL entry is overwritten so the program calls the given URL.
            var settings = (ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["Meltalix_Business_MeltalixService_MeltalixService"] = url;
            // PROGRAM_TYP is static, so every call sets it and a test never inherits the previous
            // test's program type.
            ContextApp.PROGRAM_TYP = program;
            var wynik = new Przebieg();
            // The first delegate is the session run on the UI thread. The second is offered each
            // form that appears and returns true when it handled that form.
            RepositoryFixture.RunUi(() =>
            {
                var main = new MainForm();
                var ctx = new ContextApp(main);
                ctx.InitDbSession();
                ctx.LoadLicencja();
                // The role grants read-write access to the repository module only. The ribbon
                // lookup below expects that module's button to be available for this user.
                var rule = new Rules
                {
                    Name = "Ksiegowa",
                    Authority = new List<UserModuleInfo> { new UserModuleInfo { Name = ModulesName.REPOZUTORIUM, ModuleAccess = ModuleAccess.ReadWrite } }.SerializeToString()
                };
                var user = new Users { Name = "anna", Rules = rule, Password = "tajne".ToMd5() };
                // The contractor's NIP is the owner_nip expected in every sent document, and its
                // OptimaLogin ties it to the chosen company.
                var klient = new Kontrahenci { OptimaLogin = firma, NIP = "5260001246", Aktywny = true };
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(rule);
                    ctx.DbSession.Save(user);
                    // Role, user and contractor are committed in one transaction before
                    // InitLoginUser uses the user.
                    ctx.DbSession.Save(klient);
                    tr.Commit();
                }
                ctx.InitLoginUser(user);
                // Repository access is switched on after login and before main.Init. The optional
                // ustaw hook runs at the same point, for example to attach the SQL Server
                // connection.
                ctx.LicencjaOnline.RepositoryAccess = true;
                ustaw?.Invoke(ctx);
                main.Init(ctx);
                main.Show();
                Application.DoEvents();

                ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Available && i.Text == ModulesName.REPOZUTORIUM).PerformClick();
                Application.DoEvents();
                // The module opens as the only MDI child. Its grid view is read from the private
                // mainView field of RepositoryView's base class.
                var view = (RepositoryView)main.MdiChildren.Single();
                var mainView = (GridView)typeof(RepositoryView).BaseType.GetField("mainView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                wynik.Zalogowano = mainView.DataRowCount > 0;
                wybierz(mainView);
                // Dialogs raised by this click, such as the send dialog or a message box, are
                // answered by the form callback below.
                RepositoryFixture.RibbonItem(view, "Wyślij dokumenty").PerformClick();
                Application.DoEvents();
                // Rows are read after sending, so IsSend shows the state the grid displays
                // afterwards.
                wynik.Wiersze = Enumerable.Range(0, mainView.DataRowCount).Select(h => (RepositoryItem)mainView.GetRow(h)).ToList();
                main.Close();
            }, f =>
            {
                // The Tag mark makes each login dialog instance get filled and confirmed only
                // once, even if the callback sees it again before it closes.
                if (f is LoginOptimaDialog && f.Tag == null)
                {
                    f.Tag = "wypełniony";
                    RepositoryFixture.Find(f, "operatorEdit").Text = RepositoryFixture.Operator;
                    RepositoryFixture.Find(f, "hasloEdit").Text = RepositoryFixture.Haslo;
                    RepositoryFixture.Click(f, "okButton");
                    return true;
                }
                // The other login dialog picks the company in its combo box and uses
                // InsertGtFirma's password.
                if (f is Common.Insert.Dialogs.LoginInsertBaseDialog && f.Tag == null)
                {
                    f.Tag = "wypełniony";
                    ((DevExpress.XtraEditors.ComboBoxEdit)RepositoryFixture.Find(f, "firmaComboBox")).EditValue = firma;
                    RepositoryFixture.Find(f, "hasloEdit").Text = InsertGtFirma.Haslo;
                    RepositoryFixture.Click(f, "okButton");
                    return true;
                }
                // The send dialog is handled only once its close button is enabled, which marks
                // the end of sending. Its log is copied before the dialog closes.
                if (f is SendDialog send && RepositoryFixture.Find(f, "closeButton").Enabled)
                {
                    wynik.Wysylka = send.Log.ToList();
                    RepositoryFixture.Click(f, "closeButton");
                    return true;
                }
                // Message forms are recognised by name, and the text returned on closing is
                // recorded.
                if (f.Name == "KomunikatForm")
                {
                    wynik.Komunikaty.Add(RepositoryFixture.CloseMessage(f));
                    return true;
                }
                return false;
            });
            return wynik;
        }

        /// <summary>
        /// Last month relative to today, which is the month whose documents the tests expect the
        /// module to list.
        /// </summary>
        private static DateTime Miesiac => DateTime.Today.AddMonths(-1);

        /// <summary>
        /// Two sales documents of last month (and one of the month before, not listed) are sent
        /// to the repository service (the platform stand-in of stubs/WebServices): each arrives with its number,
        /// contractor (its name too), amounts and VAT lines, the service's id is stored in the send log, the rows show as sent, the client is notified.
        /// </summary>
        [Fact]
        public void SendsTwoDocumentsOfTheMonthAndMarksThemSent()
        {
            RepositoryFixture.PrepareDatabase();
            var db = RepositoryFixture.FillHost();
            var m = Miesiac;
            // Documents 1 and 2 fall on days 5 and 20 of last month. Document 3 is a month earlier
            // and must be neither listed nor sent.
            RepositoryFixture.DodajFakture(db, 1, "FS 1/" + m.Month, new DateTime(m.Year, m.Month, 5), 100m);
            RepositoryFixture.DodajFakture(db, 2, "FS 2/" + m.Month, new DateTime(m.Year, m.Month, 20), 250m);
            var wczesniej = m.AddMonths(-1);
            RepositoryFixture.DodajFakture(db, 3, "FS 9/" + wczesniej.Month, new DateTime(wczesniej.Year, wczesniej.Month, 10), 40m);
            using (var service = new WebServicesProcess())
            {
                // The repository URL is the service process's base URL plus platforma. What the
                // service received is read back from the JSON file it keeps under that folder.
                var wynik = Uruchom(service.Url + "platforma", v => v.SelectAll());
                var dokumenty = Newtonsoft.Json.Linq.JArray.Parse(service.Wczytaj("platforma/sendDocumentRepository.json"));

                // The messages are joined into the failure text, so a refused login shows its
                // reason.
                Assert.True(wynik.Zalogowano, string.Join("|", wynik.Komunikaty));
                Assert.Empty(wynik.Komunikaty);
                // Sorting makes the check independent of send order.
                Assert.Equal(new[] { "FS 1/" + m.Month, "FS 2/" + m.Month }, dokumenty.Select(d => (string)d["doc_number"]).OrderBy(x => x));
                var pierwszy = dokumenty.Single(d => (string)d["doc_number"] == "FS 1/" + m.Month);
                // total_gross 123.00 is 100 net plus 23% VAT. The category is expected as SPRZEDAZ
                // without the final Ż that the host group name has.
                Assert.Equal(new[] { "7010002137", "Alfa S.A.", "5260001246", "123.00", "SPRZEDAZ" }, new[] { "nip", "name", "owner_nip", "total_gross", "category_name" }.Select(k => (string)pierwszy[k]));
                Assert.Equal("100", (string)pierwszy["vat_lines"][0]["net"]);
                Assert.Contains(wynik.Wysylka, l => l.Contains("FS 2/" + m.Month) && l.Contains("R-"));
                Assert.All(wynik.Wiersze, r => Assert.True(r.IsSend));
                Assert.Equal(2, wynik.Wiersze.Count);
                // Both ids the service handed out must be stored in repositorylog; string_agg
                // orders them so the expected text is fixed.
                Assert.Equal("R-1,R-2", RepositoryFixture.QueryScalar("SELECT string_agg(id_online, ',' ORDER BY id_online) FROM repositorylog"));
            }
        }

        /// <summary>
        /// With the FK program set to InsERT GT the module logs into the GT company (GT's login dialog over
        /// the SQL Server stand-in) and sends last month's sales entries of GT's VAT register with their
        /// 23% lines; the rows show as sent.
        /// </summary>
        [Fact]
        public void SendsGtDocumentsOfTheMonth()
        {
            RepositoryFixture.PrepareDatabase();
            var m = Miesiac;
            // A fresh temp folder serves as the data directory through INSERT_GT_DATA_DIR. The
            // finally block clears the variable and deletes the folder even when an assertion
            // fails.
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gt-repo-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", dir);
            try
            {
                using (var sql = new SqlServerStandIn(dir, dir))
                using (var service = new RepositoryServiceStandIn())
                {
                    string baza = InsertGtFirma.Utworz(sql, db =>
                    {
                        // Two sales entries with ev_Rodzaj 0, each with one VAT line of type 3 on
                        // rate id 100001. Netto 100 gives gross 123, which is checked below.
                        foreach (var (id, numer, dzien, netto) in new[] { (1, "FS 1/" + m.Month, 5, 100m), (2, "FS 2/" + m.Month, 20, 250m) })
                        {
                            var data = new DateTime(m.Year, m.Month, dzien);
                            db.vat__EwidVAT.Add(new Common.Insert.DB.V173.vat__EwidVAT { ev_Id = id, ev_Rodzaj = 0, ev_NrDokumentu = numer, ev_DataSZ = data, ev_DataWpisu = data, ev_NazwaPelnaKh = "Alfa S.A.", ev_NIPKh = "7010002137", ev_MiastoKh = "Kraków", ev_Netto = netto, ev_KwotaVAT = netto * 0.23m, ev_Brutto = netto * 1.23m });
                            db.vat_DaneVAT.Add(new Common.Insert.DB.V173.vat_DaneVAT { dv_Id = id, dv_IdEwidVAT = id, dv_IdStawkiVAT = 100001, dv_Typ = 3, dv_Netto = netto, dv_KwotaVAT = netto * 0.23m, dv_Brutto = netto * 1.23m });
                        }
                    });

                    // Uruchom gets the Insert program type, the database name returned by Utworz,
                    // and a hook that points the session at the SQL Server.
                    var wynik = Uruchom(service.Url, v => v.SelectAll(), ProgramFKTyp.Insert, baza, c => InsertGtFirma.Ustaw(c.DbSession, sql));

                    Assert.True(wynik.Zalogowano, string.Join("|", wynik.Komunikaty));
                    Assert.Empty(wynik.Komunikaty);
                    Assert.Equal(new[] { "FS 1/" + m.Month, "FS 2/" + m.Month }, service.Dokumenty.Select(d => d["doc_number"]).OrderBy(x => x));
                    var pierwszy = service.Dokumenty.Single(d => d["doc_number"] == "FS 1/" + m.Month);
                    Assert.Equal("7010002137", pierwszy["nip"]);
                    Assert.Equal("5260001246", pierwszy["owner_nip"]);
                    // Parsing with the invariant culture makes 123 match however many decimals the
                    // service received.
                    Assert.Equal(123m, decimal.Parse(pierwszy["total_gross"], System.Globalization.CultureInfo.InvariantCulture));
                    Assert.All(wynik.Wiersze, r => Assert.True(r.IsSend));
                    Assert.Equal(2, wynik.Wiersze.Count);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("INSERT_GT_DATA_DIR", null);
                System.IO.Directory.Delete(dir, true);
            }
        }

        /// <summary>"Wyślij dokumenty" with no row ticked: the screen asks for a row, nothing is sent.</summary>
        [Fact]
        public void SendWithoutSelectedRowIsRefused()
        {
            RepositoryFixture.PrepareDatabase();
            var db = RepositoryFixture.FillHost();
            var m = Miesiac;
            RepositoryFixture.DodajFakture(db, 1, "FS 1/" + m.Month, new DateTime(m.Year, m.Month, 5), 100m);
            using (var service = new RepositoryServiceStandIn())
            {
                // ClearSelection leaves no row ticked, so the send is refused before any service
                // call.
                var wynik = Uruchom(service.Url, v => v.ClearSelection());

                // Exactly one message, the one asking for at least one row, is expected. Wysylka
                // stays null because no send dialog became closable.
                Assert.Equal(new[] { Meltalix.Lang.MainLang.select_row_at_least_one }, wynik.Komunikaty);
                Assert.Null(wynik.Wysylka);
                Assert.Empty(service.Dokumenty);
                // Nothing was written to the product database's send log.
                Assert.Equal("0", RepositoryFixture.QueryScalar("SELECT count(*) FROM repositorylog"));
            }
        }
    }
}

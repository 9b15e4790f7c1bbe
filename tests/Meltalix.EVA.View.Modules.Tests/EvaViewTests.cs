/*
 * Drives the EVA invoices screen end to end in the UI runner. Each test seeds the database with
 * the client linked to the fixture's Optima company, points the white-list setting at a local HTTP
 * listener, and calls SprawdzStatus. That helper starts a second listener that answers only the
 * EVA login and opens the module from the main window. It answers the Optima login dialog and the
 * message boxes through the form handler, then fires the row's status check from the view's
 * private menu list. The tests then check the grid rows, the collected messages, the white-list
 * requests and the stored check.
 */
using Common.Enums;
using Common.Functions;
using Common.Optima.Dialogs;
using Common.Optima.Tests;
using Common.Scan;
using DalreFen.DaneFaktury;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.Business.Tests;
using Meltalix.DB.Model;
using Meltalix.EVA.View.Modules;
using Meltalix.Lang;
using Meltalix.Tests.Shared;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Meltalix.EVA.View.Modules.Tests
{
    /// <summary>
    /// The EVA invoices screen as the user opens it: behind the licence, the main window's "EVA"
    /// button opens the screen, which logs in to the EVA service (stand-in) and asks for the Optima
    /// login; the logged company's client then has its scanned documents in the grid. "Sprawdź status
    /// podatnika" of a row asks the VAT white list (stand-in) about the document's contractor.
    /// </summary>
    [Collection("Optima")]
    public class EvaViewTests
    {
        /// <summary>
        /// Shared Optima fixture of the "Optima" collection; its Context and DbSession are used
        /// both to seed data and to read back what the screen saved.
        /// </summary>
        private readonly OptimaFixture fx;

        /// <summary>
        /// xUnit builds a new instance for each test, so this host setup and the program-type
        /// switch to Optima run before every test, not once per class.
        /// </summary>
        public EvaViewTests(OptimaFixture fx)
        {
            this.fx = fx;
            OptimaFixture.FillHost();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
        }

        /// <summary>The logged company's client with a full card; one processed purchase invoice of contractor nip when nip is given.</summary>
        private void Dane(string nip)
        {
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                // Unlinks every client already holding the fixture's company login, so the client
                // saved below is the only one the screen can match to the logged company, even
                // when earlier tests left clients behind.
                fx.Context.DbSession.CreateQuery("update Kontrahenci set OptimaLogin = null where OptimaLogin = :login")
                    .SetParameter("login", OptimaFixture.Firma).ExecuteUpdate();
                // The client's card needs a supervising user; the password is stored hashed with
                // ToMd5.
                var opiekun = new Users { Name = "opiekun", Password = "x".ToMd5() };
                fx.Context.DbSession.Save(opiekun);
                var klient = new Kontrahenci { Nazwa = "Klient Testowy", NIP = "5260001246", OptimaLogin = OptimaFixture.Firma, Users = opiekun, Email = "biuro@klient.pl", Telefon = "500600700" };
                fx.Context.DbSession.Save(klient);
                // A payment running from a month before today to a month after, so today falls
                // inside its period whenever the test runs.
                var platnosc = new PlatnosciKnt { Kontrahenci = klient, DataOd = DateTime.Today.AddMonths(-1), DataDo = DateTime.Today.AddMonths(1), Kwota = 300m };
                fx.Context.DbSession.Save(platnosc);
                // Added to the in-memory collection as well as saved, so the client object in this
                // session sees its payment without being reloaded.
                klient.PlatnosciKnt.Add(platnosc);
                // With a null nip no document is saved, and the grid opens empty, which is the
                // case BezDokumentuSprawdzenieProsiOWyborDokumentu needs.
                if (nip != null)
                {
                    var f = new Faktura();
                    f.NrFaktury.NrFaktury = "FZ 7/05/2024";
                    f.Data.Data = "05-05-2024";
                    f.Kontrahent.NIP = nip;
                    // The invoice is stored as serialized XML in a purchase-type EVA record marked
                    // processed and new; the screen later deserializes it into the row's Faktura.
                    fx.Context.DbSession.Save(new DaneFaktury { Kontrahent = klient, Xml = Faktura.SerializeObject(f), Status = DaneFakturyStatus.Nowy, TypeDoc = TypRejestruView.Zakup, DataSkanowania = DateTime.Today, PrzetworzonoPlik = true, DaneFakturyType = DaneFakturyType.EVA });
                }
                t.Commit();
            }
        }

        private static void UstawBiałąListę(string url)
        {
            // Settings.Default is reached by reflection on ContextApp's assembly, and the
            // generated settings class is not referenced directly.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
            // Replaces the white-list API address for the rest of the process, so each test sets
            // it again before opening the screen.
            settings["Meltalix_Business_ExternalApi_RejestrWLApi"] = url;
        }

        private static bool NipOk(string nip)
        {
            // Weights of the NIP check digit. For 5260001246 the sum is
            // 5·6+2·5+6·7+0+0+0+1·5+2·6+4·7 = 127, and 127 % 11 = 6, which equals the last digit,
            // so it passes. A remainder of 10 never matches a digit, so such numbers fail.
            int[] w = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            if (nip.Length != 10 || !nip.All(char.IsDigit)) return false;
            int s = 0;
            for (int i = 0; i < 9; i++) s += (nip[i] - '0') * w[i];
            return s % 11 == nip[9] - '0';
        }

        /// <summary>The VAT white list: status of the taxpayers it holds.</summary>
        private static LocalHttpStandIn WhiteList(Dictionary<string, string> statusy)
        {
            return new LocalHttpStandIn((path, body) =>
            {
                // The NIP is the last path segment before the query string, as in
                // /api/search/nip/{nip}?date=….
                string nip = path.Split('?')[0].Split('/').Last();
                // An invalid NIP gets a 400 with the error body, so the listener refuses what the
                // real register would refuse.
                if (!NipOk(nip))
                    return Tuple.Create(400, "application/json", "{\"code\":\"WL-113\",\"message\":\"Pole 'nip' ma nieprawidłową wartość (" + nip + ").\"}");
                // A NIP missing from the dictionary gives a null subject in the 200 answer, not an
                // error.
                string st = statusy.TryGetValue(nip, out var x) ? x : null;
                return Tuple.Create(200, "application/json", "{\"result\":{\"subject\":" + (st == null ? "null" : "{\"name\":\"FIRMA\",\"nip\":\"" + nip + "\",\"statusVat\":\"" + st + "\"}") + ",\"requestId\":\"r1\"}}");
            });
        }

        /// <summary>
        /// Opens the screen from the main window, logs in to Optima, then chooses "Sprawdź status
        /// podatnika" on the focused row (as its popup menu does); gives the screen's messages and
        /// the grid's rows.
        /// </summary>
        private List<ScanDataClass> SprawdzStatus(List<string> komunikaty)
        {
            // Filled inside the UI thread and returned after RunUi ends, so the caller reads the
            // rows the grid showed.
            List<ScanDataClass> wiersze = null;
            // The EVA service answers only the login path with a token; every other path gets 404,
            // so the screen can log in but gets nothing else from it.
            using (var eva = new LocalHttpStandIn((path, body) => path.StartsWith("/api/login")
                ? Tuple.Create(200, "application/json", "{\"token\":\"t1\"}")
                : Tuple.Create(404, "text/plain", "")))
            {
                ScreenFixture.RunUi(() =>
                {
                    // Builds the main window with only the EVA module and a licence callback that
                    // points the EVA service at the local listener and grants EVA access.
                    var main = ScreenFixture.MainWindow(new MainForm(), fx.Context, new[] { ModulesName.EVA }, c =>
                    {
                        c.Licencja.ServiceEvaUrl = eva.Url;
                        c.LicencjaOnline.EvaAccess = true;
                    });
                    ScreenFixture.OpenModule(main, ModulesName.EVA);
                    // Opening the module must give exactly one MDI child, and Single fails the
                    // test otherwise.
                    var view = (BaseModuleView)main.MdiChildren.Single();
                    var grid = view.Controls.Find("mainGrid", true).OfType<GridControl>().First();
                    // The rows are read from the grid's BindingSource before the check runs, so
                    // they show what the screen loaded for the client.
                    wiersze = ((BindingSource)grid.DataSource).List.Cast<ScanDataClass>().ToList();
                    // The popup menu's items live in the private field menu_items of
                    // BaseModuleView, read by reflection. The item is then found by its Tag and
                    // clicked as the popup would do.
                    var menu = (List<DXMenuItem>)typeof(BaseModuleView).GetField("menu_items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    menu.Single(m => (string)m.Tag == "StatusVat").OnClick();
                    // Lets the message loop handle whatever the click queued before the window
                    // closes.
                    Application.DoEvents();
                    main.Close();
                }, f =>
                {
                    // Each message box is closed and its text collected in order; returning true
                    // tells the runner this form was handled.
                    if (f.Name == "KomunikatForm")
                    {
                        komunikaty.Add(ScreenFixture.CloseMessage(f));
                        return true;
                    }
                    if (f is OptimaLoginModDlg dlg)
                    {
                        ScreenFixture.Find(dlg, "operatorEdit").Text = OptimaFixture.Operator;
                        ScreenFixture.Find(dlg, "hasloEdit").Text = OptimaFixture.Haslo;
                        ScreenFixture.Click(dlg, "okButton");
                        // If the login did not close the dialog with OK, setting Cancel closes it
                        // anyway, so the handler never waits on an open modal dialog.
                        if (dlg.DialogResult != DialogResult.OK)
                            dlg.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                    return false;
                });
                // Checked after RunUi returns, once all requests to the EVA listener have been
                // made.
                Assert.Contains(eva.Requests, r => r.StartsWith("/api/login "));
            }
            return wiersze;
        }

        [Fact]
        public void StatusVatKontrahentaDokumentuJestPokazanyIZapisany()
        {
            Dane("5260001246");
            using (var wl = WhiteList(new Dictionary<string, string> { { "5260001246", "Zwolniony" } }))
            {
                // The trailing slash of the listener URL is dropped before it is stored as the
                // white-list address.
                UstawBiałąListę(wl.Url.TrimEnd('/'));
                var komunikaty = new List<string>();

                var wiersze = SprawdzStatus(komunikaty);

                // Exactly one row, the invoice seeded by Dane.
                Assert.Equal("FZ 7/05/2024", wiersze.Single().Faktura.NrFaktury.NrFaktury);
                // The white list answers Zwolniony for this NIP, and the screen shows exactly one
                // message for it.
                Assert.Equal(new[] { "Podatnik jest zwolnionym płatnikiem VAT" }, komunikaty);
                // The register is asked once, by the document contractor's NIP and today's date; a
                // second request would fail Single.
                Assert.StartsWith("/api/search/nip/5260001246?date=" + DateTime.Now.ToString("yyyy-MM-dd"), wl.Requests.Single());
                // The result is stored as one NipsCheck row for the NIP with PlatnikVat true.
                Assert.True(fx.Context.DbSession.Query<NipsCheck>().Where(n => n.NIP == "5260001246").ToList().Single().PlatnikVat);
            }
        }

        /// <summary>With no document in the list the check asks for a document and asks no service.</summary>
        [Fact]
        public void BezDokumentuSprawdzenieProsiOWyborDokumentu()
        {
            // No document is seeded, so the list is empty when the check is chosen.
            Dane(null);
            using (var wl = WhiteList(new Dictionary<string, string>()))
            {
                UstawBiałąListę(wl.Url.TrimEnd('/'));
                var komunikaty = new List<string>();

                var wiersze = SprawdzStatus(komunikaty);

                Assert.Empty(wiersze);
                // The only message is the request to select a document, and no white-list call is
                // made.
                Assert.Equal(new[] { MainLang.select_doc_check }, komunikaty);
                Assert.Empty(wl.Requests);
            }
        }
    }
}

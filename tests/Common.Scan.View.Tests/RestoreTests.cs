/*
 * These xUnit tests drive the scan panel through its real forms and check what each row menu
 * action leaves in the database and on disk. Skan commits one unprocessed scan, with its client, a
 * payment and a temporary PDF, and returns it. Otworz then builds the main form, logs in a user
 * whose role grants the scan module, clicks the module's ribbon item and hands the opened panel to
 * the test's action. While that runs, a form handler answers every dialog that appears.
 * WybierzZMenu and PozycjaOdkladania reach the panel's private row menu by reflection, and
 * Odczytaj and Xml read the stored row on a separate Npgsql connection for the assertions.
 */
using Common.Enums;
using Common.Functions;
using Common.Optima.Dialogs;
using Common.Optima.Tests;
using Common.Scan.View.Modules;
using DalreFen.DaneFaktury;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.DB.Model;
using Meltalix.Tests;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Scan.View.Tests
{
    /// <summary>
    /// The scan panel's way back for a row: it deletes scans for good ("Usuń zaznaczone"), and sets
    /// a scan aside with "Dokument nie do księgowania", which the same item undoes. Opened as the
    /// user does: behind the licence, the "Skoroszyt" button, the Optima stand-in login.
    /// </summary>
    [Collection("Optima")]
    public class RestoreTests
    {
        /// <summary>
        /// The shared fixture of the "Optima" collection; its Context supplies the database session
        /// used both for seeding and by the panel.
        /// </summary>
        private readonly OptimaFixture fx;

        public RestoreTests(OptimaFixture fx)
        {
            this.fx = fx;
            // xUnit creates a new instance for every test, so the host is filled and the program
            // type set to Optima before each panel is opened.
            OptimaFixture.FillHost();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
        }

        /// <summary>An unprocessed scan of the logged company's client, with its PDF on the disk.</summary>
        private DaneFaktury Skan(out string pdf)
        {
            // A fresh GUID name gives each call its own file, and a bare PDF header is enough for
            // the file to exist on disk.
            pdf = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".pdf");
            File.WriteAllText(pdf, "%PDF-1.4");
            var f = new Faktura();
            f.NrFaktury.NrFaktury = "FZ 7/04/2024";
            f.Data.Data = "02-04-2024";
            f.Kontrahent.NIP = "7010002137";
            var s = fx.Context.DbSession;
            using (var t = s.BeginTransaction())
            {
                // Runs inside the same transaction: it unlinks any client already tied to the
                // fixture's company login, so the client saved next is the only one with that
                // login.
                s.CreateQuery("update Kontrahenci set OptimaLogin = null where OptimaLogin = :login").SetParameter("login", OptimaFixture.Firma).ExecuteUpdate();
                var opiekun = new Users { Name = "opiekun", Password = "x".ToMd5() };
                s.Save(opiekun);
                var klient = new Kontrahenci { Nazwa = "Klient Testowy", NIP = "5260001246", OptimaLogin = OptimaFixture.Firma, Users = opiekun, Email = "biuro@klient.pl", Telefon = "500600700" };
                s.Save(klient);
                // The payment runs from a month before today to a month after, so it covers the
                // day the test runs.
                var platnosc = new PlatnosciKnt { Kontrahenci = klient, DataOd = System.DateTime.Today.AddMonths(-1), DataDo = System.DateTime.Today.AddMonths(1), Kwota = 300m };
                s.Save(platnosc);
                // The payment is also added to the client's collection, so the in-session object
                // sees it without a reload.
                klient.PlatnosciKnt.Add(platnosc);
                // Nowy with PrzetworzonoPlik false is the starting state that the restore
                // assertions later expect to see again as "Nowy/false/false".
                var df = new DaneFaktury { Kontrahent = klient, Xml = Faktura.SerializeObject(f), Status = DaneFakturyStatus.Nowy, TypeDoc = TypRejestruView.Zakup, DataSkanowania = System.DateTime.Today, PrzetworzonoPlik = false, PdfName = pdf };
                s.Save(df);
                t.Commit();
                // The ID assigned on save is what Odczytaj and Xml later query by.
                return df;
            }
        }

        /// <summary>Opens the panel from its menu button and runs akcja in it; messages are read and answered Tak.</summary>
        private void Otworz(List<string> komunikaty, System.Action<Form> akcja, string rola = "Ksiegowa")
        {
            // The local HTTP server answers every request with 200 and JSON: a token for paths
            // starting with /login and an empty array for all others. It is disposed once the UI
            // run ends.
            using (var panel = new LocalHttpStandIn((path, body) => System.Tuple.Create(200, "application/json", path.StartsWith("/login") ? "{\"token\":\"t1\"}" : "[]")))
            {
                // RunUi takes the UI action and a handler for each form that appears; the handler
                // returns true for a form it has dealt with.
                ProgramFixture.RunUi(() =>
                {
                    var main = new MainForm();
                    var ctx = fx.Context;
                    ctx.LoadLicencja();
                    // The URL is set after LoadLicencja, so the loaded licence carries the local
                    // server's address.
                    ctx.Licencja.ServiceUrl = panel.Url;
                    // The role grants only the SKANY module with read-write access; its name comes
                    // from rola, which the third test sets to "Administrator".
                    var rule = new Rules { Name = rola, Authority = new List<UserModuleInfo> { new UserModuleInfo { Name = ModulesName.SKANY, ModuleAccess = ModuleAccess.ReadWrite } }.SerializeToString() };
                    var user = new Users { Name = "anna", Rules = rule, Password = "tajne".ToMd5() };
                    using (var tr = ctx.DbSession.BeginTransaction())
                    {
                        ctx.DbSession.Save(rule);
                        ctx.DbSession.Save(user);
                        tr.Commit();
                    }
                    ctx.InitLoginUser(user);
                    // ScanAccess is set on the online licence after login and before main.Init, so
                    // the ribbon is built with the scan item available.
                    ctx.LicencjaOnline.ScanAccess = true;
                    main.Init(ctx);
                    main.Show();
                    Application.DoEvents();
                    ((ToolStrip)main.Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Available && i.Text == ModulesName.SKANY).PerformClick();
                    Application.DoEvents();
                    // Single throws if the click opened no scan panel or more than one.
                    akcja(main.MdiChildren.OfType<ScanPanelOptima>().Single());
                    main.Close();
                }, f =>
                {
                    // A message dialog with a visible Tak button gets that button clicked and its
                    // label text recorded; any other message's text comes from CloseMessage. Every
                    // message therefore lands in komunikaty.
                    if (f.Name == "KomunikatForm")
                    {
                        var tak = f.Controls.Find("takButton", true).OfType<Button>().FirstOrDefault(b => b.Visible);
                        if (tak != null)
                        {
                            komunikaty.Add(ProgramFixture.Find(f, "komunikatLabel").Text);
                            tak.PerformClick();
                        }
                        else
                            komunikaty.Add(ProgramFixture.CloseMessage(f));
                        return true;
                    }
                    // The Optima login dialog is filled with the fixture's operator and password
                    // and confirmed.
                    if (f is OptimaLoginModDlg dlg)
                    {
                        ProgramFixture.Find(dlg, "operatorEdit").Text = OptimaFixture.Operator;
                        ProgramFixture.Find(dlg, "hasloEdit").Text = OptimaFixture.Haslo;
                        ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
                        return true;
                    }
                    // Returning false leaves every other form to RunUi.
                    return false;
                });
            }
        }

        private static GridView Widok(Form okno) => (GridView)okno.Controls.Find("mainGrid", true).OfType<GridControl>().First().MainView;

        /// <summary>Focuses the grid's first row and chooses the item of its row menu, as a right click does.</summary>
        private static void WybierzZMenu(Form okno, string pozycja)
        {
            // Row 0 is the single scan that Skan seeded.
            Widok(okno).FocusedRowHandle = 0;
            // menu_items is a private field declared on ScanPanelBase. Single on the caption
            // throws when the item is absent or appears twice.
            var menu = (List<DXMenuItem>)typeof(ScanPanelBase)
                .GetField("menu_items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno);
            menu.Single(m => m.Caption == pozycja).OnClick();
            Application.DoEvents();
        }

        /// <summary>The scan's status, processed and not-to-book flags as stored (read beside the panel's session).</summary>
        private static string Odczytaj(int id)
        {
            using (var conn = new Npgsql.NpgsqlConnection(OptimaFixture.ConnectionString))
            {
                conn.Open();
                // The result reads "status/processed/not-to-book", and the tests compare it
                // against the enum's integer value, for example Nowy as "n/false/false".
                using (var cmd = new Npgsql.NpgsqlCommand("select status || '/' || przetworzonoplik || '/' || nieksiegowac from danefaktury where id = @id", conn))
                {
                    cmd.Parameters.AddWithValue("id", id);
                    // A missing row, or a null in any of the three columns (which makes the
                    // concatenation null), comes back as an empty string instead of null.
                    return System.Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>The scan's read invoice (XML) as stored.</summary>
        private static string Xml(int id)
        {
            using (var conn = new Npgsql.NpgsqlConnection(OptimaFixture.ConnectionString))
            {
                conn.Open();
                using (var cmd = new Npgsql.NpgsqlCommand("select xml from danefaktury where id = @id", conn))
                {
                    cmd.Parameters.AddWithValue("id", id);
                    return System.Convert.ToString(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// The status column's display text for row 0; the tests compare it with the enum's
        /// ToString name.
        /// </summary>
        private static string Status(Form okno) => Widok(okno).GetRowCellDisplayText(0, "DaneFaktury.Status");

        /// <summary>Right-clicks the grid's first row; the caption its menu gives the set-aside item.</summary>
        private static string PozycjaOdkladania(Form okno)
        {
            var grid = okno.Controls.Find("mainGrid", true).OfType<GridControl>().First();
            // Takes the cell of the first visible column in row 0, so the click lands 2 pixels
            // inside it.
            var komorka = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, 0, false);
            // The protected OnMouseUp is invoked by reflection with a right-button event, which
            // rebuilds the row menu for that row.
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, komorka.X + 2, komorka.Y + 2, 0) });
            Application.DoEvents();
            var menu = (List<DXMenuItem>)typeof(ScanPanelBase)
                .GetField("menu_items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno);
            // The item is found by its Tag and not by its caption, because the caption changes
            // between setting aside and restoring.
            return menu.Single(m => Equals(m.Tag, "NieKsiegowacItem")).Caption;
        }

        [Fact]
        public void NieDoKsiegowaniaOdkladaSkanATaSamaPozycjaGoPrzywraca()
        {
            var df = Skan(out string pdf);
            var komunikaty = new List<string>();
            string odlozony = null, przywrocony = null;
            string naEkranie = null, poPrzywroceniu = null;
            var pozycje = new List<string>();

            Otworz(komunikaty, okno =>
            {
                // The resource caption sets the scan aside. The caption then offered by the menu
                // is read and clicked, so the restore goes through the renamed item.
                WybierzZMenu(okno, Common.Scan.Langs.Scan.DokumentNieDoKsiegowania);
                naEkranie = Status(okno);
                odlozony = Odczytaj(df.ID);
                pozycje.Add(PozycjaOdkladania(okno));
                WybierzZMenu(okno, pozycje[0]);
                pozycje.Add(PozycjaOdkladania(okno));
                poPrzywroceniu = Status(okno);
                przywrocony = Odczytaj(df.ID);
            });

            // With every dialog recorded by the handler, an empty list means that neither action
            // showed a message.
            Assert.Empty(komunikaty);
            // The row menu names the way back, then (restored) the setting aside.
            Assert.Equal(new[] { "Przywróć dokument do księgowania", "Odłóż dokument (nie do księgowania)" }, pozycje);
            // Set aside: "Nie do księgowania", counted as processed.
            Assert.Equal(DaneFakturyStatus.NieDoKsiegowania.ToString(), naEkranie);
            Assert.Equal((int)DaneFakturyStatus.NieDoKsiegowania + "/true/true", odlozony);
            // Restored: new and unprocessed again, as OCR left it.
            Assert.Equal(DaneFakturyStatus.Nowy.ToString(), poPrzywroceniu);
            Assert.Equal((int)DaneFakturyStatus.Nowy + "/false/false", przywrocony);
            // Neither setting aside nor restoring deletes the scan's PDF.
            Assert.True(File.Exists(pdf));
        }

        /// <summary>
        /// "Usuń zaznaczone" removes only unprocessed scans: one set aside stays with its PDF and is
        /// brought back by the same "Dokument nie do księgowania".
        /// </summary>
        [Fact]
        public void UsunZaznaczoneZostawiaOdlozonySkan()
        {
            var df = Skan(out string pdf);
            var komunikaty = new List<string>();
            // The count starts at -1, so the assertion fails if the action never reached the grid.
            int wierszy = -1;
            string przywrocony = null;

            Otworz(komunikaty, okno =>
            {
                WybierzZMenu(okno, Common.Scan.Langs.Scan.DokumentNieDoKsiegowania);
                WybierzZMenu(okno, Common.Scan.Langs.Scan.UsunZaznaczone);
                // The count is read right after deletion, while the scan is still set aside.
                wierszy = Widok(okno).RowCount;
                WybierzZMenu(okno, Common.Scan.Langs.Scan.DokumentNieDoKsiegowania);
                przywrocony = Odczytaj(df.ID);
            });

            Assert.Equal(1, wierszy);
            Assert.True(File.Exists(pdf));
            Assert.Equal((int)DaneFakturyStatus.Nowy + "/false/false", przywrocony);
        }

        /// <summary>
        /// The administrator's "Cofnij zatwierdzenie" on a scan never approved keeps the invoice read
        /// from it: there is no earlier XML to go back to.
        /// </summary>
        [Fact]
        public void CofnijZatwierdzenieNiezatwierdzonegoSkanuZostawiaOdczytanaFakture()
        {
            var df = Skan(out string pdf);
            // The XML is taken from the seeded object before the panel opens, to be compared with
            // what is stored afterwards.
            string odczytana = df.Xml;
            var komunikaty = new List<string>();

            Otworz(komunikaty, okno => WybierzZMenu(okno, Common.Scan.Langs.Scan.CofnijZatwierdzenie), "Administrator");

            // Exactly one message must appear; its text is not checked.
            Assert.Single(komunikaty);
            Assert.Equal(odczytana, Xml(df.ID));
            // The scan's status and both flags are the same as Skan left them.
            Assert.Equal((int)DaneFakturyStatus.Nowy + "/false/false", Odczytaj(df.ID));
        }
    }
}

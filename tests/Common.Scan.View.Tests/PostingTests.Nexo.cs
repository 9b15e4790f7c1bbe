/*
 * Drives the nexo scan panel in tests. FirmaNexo seeds a company store and launcher metadata on
 * SqlServerStandIn and saves that server's connection in the configuration. ZalogujNexo gives each
 * run its own data folder, seeds a client or a scanned invoice, opens the panel through Zaksieguj
 * and hands every window to a callback. ZalogujSzefa and Wybierz fill the login dialog's combo
 * boxes. The company must be seeded and saved inside the using block before the panel opens, and
 * poOknie reads the stores while the server object is still alive.
 */
using Common.Enums;
using Common.InsertNexo;
using Common.InsertNexo.Dialogs;
using Common.Scan.View.Dialogs;
using Common.Scan.View.Modules;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using Meltalix.Business;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using Meltalix.Tests;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ConfiguractionWrapper = Meltalix.DB.ConfiguractionWrapper;

namespace Common.Scan.View.Tests
{
    /// <summary>
    /// The InsERT nexo panel: its login dialog reads nexo's SQL Server from the NEXO_Bazy setting and asks it (the
    /// SQL Server stand-in, whose databases are the Sfera stores) for the companies, the licensed products and the
    /// users; the company store (stubs/InsERT.Sfera) is filled as a nexo installation holds it.
    /// </summary>
    public partial class PostingTests
    {
        /// <summary>nexo's company (database Nexo_&lt;name&gt;) on the stand-in, its launcher rows and the server in NEXO_Bazy.</summary>
        private string FirmaNexo(SqlServerStandIn sql)
        {
            // An eight-hex-digit Guid suffix gives each call its own company name, and so its own
            // database name, Nexo_ followed by that name.
            string firma = "Demo" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BazaSfery b = BazaSfery.Utworz(sql.Server, "Nexo_" + firma);
            // The listing test expects exactly these two logins, ordered asystent then szef, and
            // ZalogujSzefa signs in with szef and tajne.
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Szef", Login = "szef", Haslo = "tajne" });
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Asystent", Login = "asystent", Haslo = "a" });
            b.PanstwoDomyslne = new Panstwo { Nazwa = "Polska" };
            b.TypAdresuGlowny = new TypAdresu { Nazwa = "Główny" };
            b.TypyAdresu.Add(b.TypAdresuGlowny);
            // The first test reads this NIP back through nexo.Firma.NIP after login.
            b.MojaFirma = new Podmiot
            {
                Id = 1000, NazwaSkrocona = "KLIENT", NIP = "5260001246",
                Firma = new Firma { Nazwa = "Klient Testowy Sp. z o.o.", REGON = "012345678" },
                AdresPodstawowy = new AdresPodmiotu { Panstwo = b.PanstwoDomyslne, Szczegoly = new SzczegolyAdresu { Ulica = "Prosta", NrDomu = "1", KodPocztowy = "00-001", Miejscowosc = "Warszawa" } }
            };
            // Supplier with Id 2000 and the NIP that ZalogujNexo passes to Skan, so the posting
            // test can expect its VAT entry to point at Id 2000.
            b.Podmioty.Add(new Podmiot { Id = 2000, NazwaSkrocona = "DOSTAWCA", NIP = "7010002137", Firma = new Firma { Nazwa = "Dostawca Sp. z o.o." } });
            // The 23% rate and the RZ register, whose default transaction is krajowa, back the
            // posting test's expected register symbol and its sums of 100 net and 23 VAT.
            b.StawkiVat.Add(new InsERT.Moria.ModelDanych.StawkaVat { Id = 1, Symbol = "23", Stawka = 0.23m });
            TransakcjaVAT krajowa = new TransakcjaVAT { Id = 1, Symbol = "ZK", Nazwa = "Zakup krajowy", CelZakupu = 0, RodzajZakupu = 1 };
            b.TransakcjeVAT.Add(krajowa);
            b.RejestryVAT.Add(new RejestrVAT { Id = 1, Symbol = "RZ", Nazwa = "Rejestr zakupu", Typ = 2, DomyslnaTransakcja = krajowa });
            b.Waluty.Add(new Waluta { Id = Guid.NewGuid(), Symbol = "PLN" });
            var zmiana = DateTime.Now.AddMinutes(1);
            // Licence and level rows for two products under the company's product id; the listing
            // test expects exactly the Rachmistrz and Rewizor descriptions, in that order.
            b.InneTabele["InsLauncher.ProductMetadata"] = JArray.FromObject(new[]
            {
                new { ProductId = "Nexo_" + firma, Key = "RachmistrzLicence", Value = "aktywny", Modified = zmiana },
                new { ProductId = "Nexo_" + firma, Key = "RachmistrzProductLevel", Value = "PRO", Modified = zmiana },
                new { ProductId = "Nexo_" + firma, Key = "RewizorLicence", Value = "aktywny", Modified = zmiana },
                new { ProductId = "Nexo_" + firma, Key = "RewizorProductLevel", Value = "PRO", Modified = zmiana }
            });
            // The store must be saved before the login dialog queries the server, or the company
            // and operators would not be found.
            b.Zapisz();
            // A separate InsERT_Launcher database holds the Version row for the same product id.
            BazaSfery launcher = BazaSfery.Utworz(sql.Server, "InsERT_Launcher");
            launcher.InneTabele["InsLauncher.ProductMetadata"] = JArray.FromObject(new[] { new { ProductId = "Nexo_" + firma, Key = "Version", Value = "45.0", Modified = zmiana } });
            launcher.Zapisz();
            // The server, user and password are stored as JSON under NexoSqlConnectionStr in the
            // test fixture's database session.
            var serwer = new SqlConnectionVars(Common.Enums.DbType.SqlServer) { Server = sql.Server, User = SqlServerStandIn.User, Password = SqlServerStandIn.Password };
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.NexoSqlConnectionStr, serwer.GetConnJson(), fx.Context.DbSession);
            return firma;
        }

        /// <summary>
        /// The nexo panel from the main window, its login dialog (and any other window) answered by zaloguj; with
        /// poOknie the client has a scanned invoice, wPanelu works in the opened panel and poOknie sees the scan and
        /// the stores before the stand-in stops.
        /// </summary>
        private Form ZalogujNexo(List<string> komunikaty, Func<Form, string, bool> zaloguj, Action<DaneFaktury, string, SqlServerStandIn> poOknie = null, Action<Form> wPanelu = null)
        {
            // This static setting is left on InsertNexo after the method returns.
            ContextApp.PROGRAM_TYP = ProgramFKTyp.InsertNexo;
            var dir = Path.Combine(Path.GetTempPath(), "nexo-" + Guid.NewGuid().ToString("N"));
            // Each call gets a fresh temp folder, which is used both as this variable and as both
            // folders of SqlServerStandIn.
            Environment.SetEnvironmentVariable("SFERA_DATA_DIR", dir);
            try
            {
                using (var sql = new SqlServerStandIn(dir, dir))
                {
                    string firma = FirmaNexo(sql);
                    DaneFaktury df = null;
                    // Without poOknie only a client is seeded; with it, a scanned invoice is
                    // seeded whose number and supplier NIP match the seeded supplier.
                    if (poOknie == null)
                        Klient(firma);
                    else
                        df = Skan(firma, "FZ 71/03/2024", "7010002137");
                    // zaloguj is wrapped so every window also gets the company name.
                    var okno = Zaksieguj(komunikaty, f => zaloguj(f, firma), null, wPanelu);
                    // Runs inside the using block so the callback can still open the stores on
                    // sql.Server.
                    poOknie?.Invoke(df, firma, sql);
                    return okno;
                }
            }
            finally
            {
                // Runs even when a step throws, clearing the variable and deleting the folder
                // recursively.
                Environment.SetEnvironmentVariable("SFERA_DATA_DIR", null);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>Logs in as the user would: company, the first product, operator and password.</summary>
        private static bool ZalogujSzefa(Form f, string firma)
        {
            // Only the login dialog is answered here; any other form gets false.
            if (!(f is LoginNexoDialogBase dlg))
                return false;
            Wybierz(dlg, "firmaEdit", firma);
            Wybierz(dlg, "uzytkownikEdit", "szef");
            ProgramFixture.Find(dlg, "hasloEdit").Text = "tajne";
            ((Button)ProgramFixture.Find(dlg, "okButton")).PerformClick();
            // If the OK click left the dialog open, setting DialogResult on the modal form closes
            // it, so the dialog cannot stay open.
            if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                dlg.DialogResult = DialogResult.Cancel;
            return true;
        }

        /// <summary>
        /// Sets EditValue on the named DevExpress combo box; the Find result is cast directly, so a
        /// control of another type throws.
        /// </summary>
        private static void Wybierz(LoginNexoDialogBase dlg, string pole, object wartosc)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, pole)).EditValue = wartosc;
        }

        [Fact]
        public void PanelNexoListujeFirmyProduktyIOperatorowIOdrzucaZleHaslo()
        {
            var komunikaty = new List<string>();
            string[] firmy = null, produkty = null, operatorzy = null;
            string blad = null;
            InsertNexoClass nexo = null;
            string nazwa = null;

            // Captures the company list before choosing one, then the product and operator lists
            // after, then tries a wrong and a right password.
            var okno = ZalogujNexo(komunikaty, (f, firma) =>
            {
                if (!(f is LoginNexoDialogBase dlg))
                    return false;
                var lista = (DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "firmaEdit");
                firmy = lista.Properties.Items.Cast<object>().Select(a => a.ToString()).ToArray();
                nazwa = firma;
                Wybierz(dlg, "firmaEdit", firma);
                produkty = ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "produktEdit")).Properties.Items.Cast<object>().Select(a => a.ToString()).ToArray();
                operatorzy = ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "uzytkownikEdit")).Properties.Items.Cast<object>().Select(a => a.ToString()).ToArray();
                Wybierz(dlg, "uzytkownikEdit", "szef");
                var haslo = ProgramFixture.Find(dlg, "hasloEdit");
                var ok = (Button)ProgramFixture.Find(dlg, "okButton");
                haslo.Text = "zle";
                ok.PerformClick();
                // The error label is read only when the wrong password did not end the dialog with
                // OK.
                blad = dlg.DialogResult == DialogResult.OK ? null : ProgramFixture.Find(dlg, "bladLabel").Text;
                haslo.Text = "tajne";
                ok.PerformClick();
                if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                    dlg.DialogResult = DialogResult.Cancel;
                // Read after the second click, so it reflects the login with the right password.
                nexo = dlg.Nexo;
                return true;
            });

            Assert.IsType<ScanPanelInsertNexo>(okno);
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.Equal(new[] { nazwa }, firmy);
            // Products are compared by their Description attributes, in the order Rachmistrz,
            // Rewizor.
            Assert.Equal(new[] { Common.Functions.Tools.DescriptionAttr(NexoProducts.Rachmistrz), Common.Functions.Tools.DescriptionAttr(NexoProducts.Rewizor) }, produkty);
            Assert.Equal(new[] { "asystent", "szef" }, operatorzy);
            Assert.Equal("Niepoprawne hasło", blad);
            Assert.Equal("szef", nexo.USER);
            Assert.Equal("5260001246", nexo.Firma.NIP);
        }
    
        [Fact]
        public void SkanPoprawionyZPaneluNexoKsiegowanyDoEwidencjiVatSfery()
        {
            var komunikaty = new List<string>();
            List<ExportInvoicesToFKDialog.WynikEksportu> wyniki = null;
            DaneFaktury zapisany = null;
            ZapisWEwidencjiVAT wpis = null;
            ScanDataClass skan = null;

            var okno = ZalogujNexo(komunikaty, (f, firma) =>
            {
                // The export result dialog is recorded and closed with OK; every other window is
                // handled as the login dialog.
                if (f is ExportInvoicesToFKDialog eksport)
                {
                    wyniki = eksport.Wyniki.ToList();
                    ((Button)ProgramFixture.Find(eksport, "okButton")).PerformClick();
                    return true;
                }
                return ZalogujSzefa(f, firma);
            }, (df, firma, sql) =>
            {
                // Clearing the session makes Get read the invoice again instead of returning the
                // instance the session already holds.
                fx.Context.DbSession.Clear();
                zapisany = fx.Context.DbSession.Get<DaneFaktury>(df.ID);
                // At most one VAT entry is expected; with none, wpis is null and the later asserts
                // throw.
                wpis = BazaSfery.Otworz(sql.Server, "Nexo_" + firma).ZapisyVAT.SingleOrDefault();
            }, panel =>
            {
                // the scan checked by the office ("Poprawiony"), then the panel's bulk posting
                var grid = (DevExpress.XtraGrid.GridControl)panel.Controls.Find("mainGrid", true).Single();
                var widok = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                // Row 0 is the only scan seeded by ZalogujNexo.
                widok.FocusedRowHandle = 0;
                skan = (ScanDataClass)widok.GetFocusedRow();
                // issued two days before it came in (the scan's date, the receipt date)
                skan.Faktura.DataWystawienia = DateTime.Today.AddDays(-2).ToString("dd-MM-yyyy");
                // The Poprawiony status is committed before the posting action runs.
                using (var t = fx.Context.DbSession.BeginTransaction())
                {
                    skan.DaneFaktury.Status = DaneFakturyStatus.Poprawiony;
                    fx.Context.DbSession.Update(skan.DaneFaktury);
                    t.Commit();
                }
                // Reads the private ribbonBarManager field of BaseModuleView by reflection, so
                // renaming that field breaks this lookup.
                var manager = (DevExpress.XtraBars.BarManager)typeof(Common.Core.View.Views.BaseModuleView)
                    .GetField("ribbonBarManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
                // Single throws if no bar item, or more than one, has this caption.
                manager.Items.Cast<DevExpress.XtraBars.BarItem>().Single(x => x.Caption == "Księguj poprawione").PerformClick();
            });

            Assert.IsType<ScanPanelInsertNexo>(okno);
            // The confirmation question must be the only message raised by the posting.
            Assert.Equal(new[] { "Faktury zostaną zatwierdzone i przeniesione do FK. Czy na pewno chcesz zaksięgować zaznaczone dokumenty?" }, komunikaty);
            Assert.Equal("Zaksięgowano", wyniki.Single().Wynik);
            Assert.Equal(DaneFakturyStatus.ZatwierdzonyPoprawiony, zapisany.Status);
            // The invoice keeps the VAT entry's Id as a string.
            Assert.Equal(wpis.Id.ToString(), zapisany.IdDokProgramFK);
            Assert.Equal("FZ 71/03/2024", wpis.NumerDokumentu);
            Assert.Equal(2000, wpis.Podmiot.Id);
            Assert.Equal("RZ", wpis.DaneDodatkowe.Rejestr.Symbol);
            // 100 net at the 23% rate gives 23 VAT.
            Assert.Equal(new[] { 100m, 23m }, new[] { wpis.SumaNetto(), wpis.SumaVAT() });
            // the row reloaded from nexo after posting shows the receipt date, not the issue date
            Assert.Equal(DateTime.Today.AddDays(-2), wpis.DataWystawienia);
            // The reloaded scan gets today as its receipt date, two days after the issue date set
            // in the panel.
            Assert.Equal((DateTime?)DateTime.Today, skan.DataWplywu);
        }
    }
}

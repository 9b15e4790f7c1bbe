/*
 * Runs the online-invoices panel with InsERT nexo as the FK program, against a local SQL Server
 * and a temporary Sfera data directory. Nexo builds the company and launcher stores. The test
 * saves the SQL Server connection in the program configuration, opens the panel and clicks Zapisz
 * do Nexo. The dialog callback logs into nexo, picks register and transaction 2, waits for the
 * progress dialog and keeps its log. A dialog that stays open after confirmation becomes a message
 * that fails the run. The store is then reopened so its VAT entries can be checked against the
 * grid rows.
 */
using Common.Enums;
using Common.InsertNexo.Dialogs;
using Common.Konektor.View.Modules;
using Common.Repository.Tests;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using Meltalix.Business;
using Meltalix.Business.Tests;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ConfiguractionWrapper = Meltalix.DB.ConfiguractionWrapper;

namespace Common.Konektor.View.Tests
{
    /// <summary>
    /// "Faktury online" with InsERT nexo as the FK program: the nexo login (its server from NEXO_Bazy, the SQL
    /// Server stand-in) and "Zapisz do Nexo" with the sales register and transaction chosen; the company's Sfera
    /// store is filled as a nexo installation holds it.
    /// </summary>
    public partial class FakturyOnlinePanelTests
    {
        /// <summary>
        /// Used for the store name, the login dialog's company and the client's OptimaLogin, so all
        /// three stay equal.
        /// </summary>
        private const string FirmaNexo = "Biuro";

        private static void Nexo(SqlServerStandIn sql)
        {
            // The store is named Nexo_ plus FirmaNexo. The operator's login and password set here
            // are the ones the login dialog types in.
            BazaSfery b = BazaSfery.Utworz(sql.Server, "Nexo_" + FirmaNexo);
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Szef", Login = "szef", Haslo = "tajne" });
            b.PanstwoDomyslne = new Panstwo { Nazwa = "Polska" };
            b.TypAdresuGlowny = new TypAdresu { Nazwa = "Główny" };
            b.TypyAdresu.Add(b.TypAdresuGlowny);
            b.RodzajKontaktuEmail = new RodzajKontaktu { Nazwa = "e-mail" };
            b.RodzajKontaktuTelefon = new RodzajKontaktu { Nazwa = "telefon" };
            b.RodzajeKontaktu.AddRange(new[] { b.RodzajKontaktuEmail, b.RodzajKontaktuTelefon });
            // The own company carries NipKlienta, the same NIP as the client saved in the program
            // database.
            b.MojaFirma = new Podmiot
            {
                Id = 1000, NazwaSkrocona = "BIURO", NIP = NipKlienta, Firma = new Firma { Nazwa = "Biuro Testowe Sp. z o.o." },
                AdresPodstawowy = new AdresPodmiotu { Panstwo = b.PanstwoDomyslne, Szczegoly = new SzczegolyAdresu { Ulica = "Prosta", NrDomu = "1", KodPocztowy = "00-001", Miejscowosc = "Warszawa" } }
            };
            // A buyer already known by NIP, with id 2000. The first invoice is expected to be
            // booked against it.
            b.Podmioty.Add(new Podmiot { Id = 2000, NazwaSkrocona = "GAMMA", NIP = "5260250274", Firma = new Firma { Nazwa = "Gamma sp. j." } });
            b.StawkiVat.Add(new InsERT.Moria.ModelDanych.StawkaVat { Id = 1, Symbol = "23", Stawka = 0.23m });
            // Register id 2 is the sales register, and this transaction, id 2, is its default. The
            // import dialog is set to both ids.
            TransakcjaVAT sprzedaz = new TransakcjaVAT { Id = 2, Symbol = "SK", Nazwa = "Sprzedaż krajowa" };
            b.TransakcjeVAT.Add(new TransakcjaVAT { Id = 1, Symbol = "ZK", Nazwa = "Zakup krajowy", RodzajZakupu = 1 });
            b.TransakcjeVAT.Add(sprzedaz);
            b.RejestryVAT.Add(new RejestrVAT { Id = 1, Symbol = "RZ", Nazwa = "Rejestr zakupu", Typ = 2 });
            b.RejestryVAT.Add(new RejestrVAT { Id = 2, Symbol = "RS", Nazwa = "Rejestr sprzedaży", Typ = 1, DomyslnaTransakcja = sprzedaz });
            b.Waluty.Add(new Waluta { Id = Guid.NewGuid(), Symbol = "PLN" });
            var zmiana = DateTime.Now.AddMinutes(1);
            b.InneTabele["InsLauncher.ProductMetadata"] = Newtonsoft.Json.Linq.JArray.FromObject(new[]
            {
                new { ProductId = "Nexo_" + FirmaNexo, Key = "RewizorLicence", Value = "aktywny", Modified = zmiana },
                new { ProductId = "Nexo_" + FirmaNexo, Key = "RewizorProductLevel", Value = "PRO", Modified = zmiana }
            });
            b.Zapisz();
            BazaSfery launcher = BazaSfery.Utworz(sql.Server, "InsERT_Launcher");
            launcher.InneTabele["InsLauncher.ProductMetadata"] = Newtonsoft.Json.Linq.JArray.FromObject(new[] { new { ProductId = "Nexo_" + FirmaNexo, Key = "Version", Value = "45.0", Modified = zmiana } });
            launcher.Zapisz();
        }

        /// <summary>
        /// The month's two invoices are downloaded and saved into nexo: the first buyer is found there by NIP, the
        /// second is added; each invoice gets its sales VAT entry in the chosen register, the rows are marked saved
        /// with the entry's id.
        /// </summary>
        [Fact]
        public void ImportZapisujeFakturyDoNexo()
        {
            RepositoryFixture.PrepareDatabase();
            // A fresh directory per run keeps Sfera's data apart from earlier runs. The
            // environment variable is cleared and the directory removed in finally.
            var dir = Path.Combine(Path.GetTempPath(), "nexo-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("SFERA_DATA_DIR", dir);
            try
            {
                using (var sql = new SqlServerStandIn(dir, dir))
                using (var service = Serwis())
                {
                    Nexo(sql);
                    // The service URL in the business settings is set to the test service before
                    // the panel makes any call.
                    var settings = (ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
                    settings["Meltalix_Business_MeltalixService_MeltalixService"] = service.Url;
                    ContextApp.PROGRAM_TYP = ProgramFKTyp.InsertNexo;
                    var wynik = new Przebieg();
                    RepositoryFixture.RunOnWindowThread(() =>
                    {
                        var main = RepositoryFixture.MainWindow(out _, new[] { "Faktury online" }, c =>
                        {
                            using (var tr = c.DbSession.BeginTransaction())
                            {
                                c.DbSession.Save(new Kontrahenci { OptimaLogin = FirmaNexo, NIP = NipKlienta, Aktywny = true });
                                tr.Commit();
                            }
                            // The nexo SQL connection is stored as JSON in the program
                            // configuration. This pointing at the server the stores were created
                            // on is what lets the panel reach them.
                            var serwer = new SqlConnectionVars(Common.Enums.DbType.SqlServer) { Server = sql.Server, User = SqlServerStandIn.User, Password = SqlServerStandIn.Password };
                            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.NexoSqlConnectionStr, serwer.GetConnJson(), c.DbSession);
                        });
                        RepositoryFixture.OpenModule(main, "Faktury online");
                        var view = (FakturyOnlinePanel)main.MdiChildren.Single();
                        var mainView = (GridView)typeof(Common.Core.View.Views.BaseGridFkView).GetField("mainView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                        RepositoryFixture.RibbonItem(view, "Zapisz do Nexo").PerformClick();
                        Application.DoEvents();
                        // Row handles 0 to DataRowCount minus 1 cover exactly the data rows, read
                        // after the click and one pass of the message loop.
                        wynik.Wiersze = Enumerable.Range(0, mainView.DataRowCount).Select(h => (FakturyOnline)mainView.GetRow(h)).ToList();
                        main.Close();
                    }, f =>
                    {
                        // Tag marks a form as filled, so each dialog is filled and confirmed once.
                        // If it is still shown afterwards, the later branch for stuck dialogs
                        // handles it.
                        if (f is LoginNexoDialogBase && f.Tag == null)
                        {
                            f.Tag = "wypełniony";
                            ((ComboBoxEdit)RepositoryFixture.Find(f, "firmaEdit")).EditValue = FirmaNexo;
                            ((ComboBoxEdit)RepositoryFixture.Find(f, "uzytkownikEdit")).EditValue = "szef";
                            RepositoryFixture.Find(f, "hasloEdit").Text = "tajne";
                            RepositoryFixture.Click(f, "okButton");
                            return true;
                        }
                        if (f is ImportFakturyOnlineDialog && f.Tag == null)
                        {
                            f.Tag = "wypełniony";
                            ((LookUpEdit)RepositoryFixture.Find(f, "rejestrEdit")).EditValue = 2;
                            ((LookUpEdit)RepositoryFixture.Find(f, "transakcjaEdit")).EditValue = 2;
                            RepositoryFixture.Click(f, "okButton");
                            return true;
                        }
                        // The progress dialog is matched by type name. The FormClosing handler is
                        // hooked once and copies Log as the dialog closes, which happens only
                        // after its close button is enabled.
                        if (f.GetType().Name == "ProgressWithLogDialog")
                        {
                            if (f.Tag == null)
                            {
                                f.Tag = "obserwowany";
                                f.FormClosing += (s, e) => wynik.Log = (string)f.GetType().GetProperty("Log").GetValue(f);
                            }
                            if (RepositoryFixture.Find(f, "closeButton").Enabled)
                                f.Close();
                            return true;
                        }
                        if (f.Name == "KomunikatForm")
                        {
                            wynik.Komunikaty.Add(RepositoryFixture.CloseMessage(f));
                            return true;
                        }
                        // Only a login or import dialog that was already filled reaches this
                        // branch, meaning it stayed open after OK. Its bladLabel text is recorded
                        // and the dialog is cancelled, so the empty-message assertion fails and
                        // shows that text.
                        if (f is LoginNexoDialogBase || f is ImportFakturyOnlineDialog)
                        {
                            // still open after OK: what it shows, and the user gives up
                            wynik.Komunikaty.Add(f.Name + ": " + f.Controls.Find("bladLabel", true).FirstOrDefault()?.Text);
                            f.DialogResult = DialogResult.Cancel;
                            return true;
                        }
                        return false;
                    });

                    Assert.Empty(wynik.Komunikaty);
                    // Counts log lines holding the added-invoice text followed by an FV number.
                    // Two are expected, one per invoice of the month.
                    Assert.Equal(2, wynik.Log.Split('\n').Count(l => l.Contains(Langs.Konektor.DodanoFakture + " FV ")));
                    BazaSfery b = BazaSfery.Otworz(sql.Server, "Nexo_" + FirmaNexo);
                    // The second buyer's NIP is not in the store beforehand, so finding it shows
                    // the import added that party.
                    Podmiot beta = b.Podmioty.Single(p => p.NIP == "5250007738");
                    var wpisy = b.ZapisyVAT.ToDictionary(z => z.NumerDokumentu);
                    Assert.Equal(2, wpisy.Count);
                    // Entries are keyed by document number, which is FV, the invoice's number, a
                    // slash and the month number.
                    Assert.Equal(2000, wpisy["FV 1/" + Miesiac.Month].Podmiot.Id);
                    Assert.Equal(beta.Id, wpisy["FV 2/" + Miesiac.Month].Podmiot.Id);
                    Assert.All(wpisy.Values, z => Assert.Equal("RS", z.DaneDodatkowe.Rejestr.Symbol));
                    // 23 percent of the 200 net gives 46 VAT, matching the store's only VAT rate.
                    Assert.Equal(new[] { 200m, 46m }, new[] { wpisy["FV 2/" + Miesiac.Month].SumaNetto(), wpisy["FV 2/" + Miesiac.Month].SumaVAT() });
                    Assert.All(wynik.Wiersze, w =>
                    {
                        // Each grid row is expected to carry FakturyOnlineFlag.Eskport and the id
                        // of its own VAT entry as IdFk.
                        Assert.Equal(FakturyOnlineFlag.Eskport, w.FakturyOnlineFlag);
                        Assert.Equal(wpisy[w.Numer].Id.ToString(), w.IdFk);
                    });
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("SFERA_DATA_DIR", null);
                Directory.Delete(dir, true);
            }
        }
    }
}

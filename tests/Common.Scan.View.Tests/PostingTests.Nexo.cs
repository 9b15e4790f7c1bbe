using Common.Enums;
using Common.InsertNexo;
using Common.InsertNexo.Dialogs;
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
        /// <summary>nexo's company "Demo" (database Nexo_Demo) on the stand-in, its launcher rows and the server in NEXO_Bazy.</summary>
        private void FirmaNexo(SqlServerStandIn sql)
        {
            BazaSfery b = BazaSfery.Utworz(sql.Server, "Nexo_Demo");
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Szef", Login = "szef", Haslo = "tajne" });
            b.Operatorzy.Add(new OperatorSfery { Nazwa = "Asystent", Login = "asystent", Haslo = "a" });
            b.PanstwoDomyslne = new Panstwo { Nazwa = "Polska" };
            b.TypAdresuGlowny = new TypAdresu { Nazwa = "Główny" };
            b.TypyAdresu.Add(b.TypAdresuGlowny);
            b.MojaFirma = new Podmiot
            {
                Id = 1000, NazwaSkrocona = "KLIENT", NIP = "5260001246",
                Firma = new Firma { Nazwa = "Klient Testowy Sp. z o.o.", REGON = "012345678" },
                AdresPodstawowy = new AdresPodmiotu { Panstwo = b.PanstwoDomyslne, Szczegoly = new SzczegolyAdresu { Ulica = "Prosta", NrDomu = "1", KodPocztowy = "00-001", Miejscowosc = "Warszawa" } }
            };
            b.StawkiVat.Add(new InsERT.Moria.ModelDanych.StawkaVat { Id = 1, Symbol = "23", Stawka = 0.23m });
            TransakcjaVAT krajowa = new TransakcjaVAT { Id = 1, Symbol = "ZK", Nazwa = "Zakup krajowy", CelZakupu = 0, RodzajZakupu = 1 };
            b.TransakcjeVAT.Add(krajowa);
            b.RejestryVAT.Add(new RejestrVAT { Id = 1, Symbol = "RZ", Nazwa = "Rejestr zakupu", Typ = 2, DomyslnaTransakcja = krajowa });
            b.Waluty.Add(new Waluta { Id = Guid.NewGuid(), Symbol = "PLN" });
            var zmiana = DateTime.Now.AddMinutes(1);
            b.InneTabele["InsLauncher.ProductMetadata"] = JArray.FromObject(new[]
            {
                new { ProductId = "Nexo_Demo", Key = "RachmistrzLicence", Value = "aktywny", Modified = zmiana },
                new { ProductId = "Nexo_Demo", Key = "RachmistrzProductLevel", Value = "PRO", Modified = zmiana },
                new { ProductId = "Nexo_Demo", Key = "RewizorLicence", Value = "aktywny", Modified = zmiana },
                new { ProductId = "Nexo_Demo", Key = "RewizorProductLevel", Value = "PRO", Modified = zmiana }
            });
            b.Zapisz();
            BazaSfery launcher = BazaSfery.Utworz(sql.Server, "InsERT_Launcher");
            launcher.InneTabele["InsLauncher.ProductMetadata"] = JArray.FromObject(new[] { new { ProductId = "Nexo_Demo", Key = "Version", Value = "45.0", Modified = zmiana } });
            launcher.Zapisz();
            var serwer = new SqlConnectionVars(Common.Enums.DbType.SqlServer) { Server = sql.Server, User = SqlServerStandIn.User, Password = SqlServerStandIn.Password };
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.NexoSqlConnectionStr, serwer.GetConnJson(), fx.Context.DbSession);
        }

        /// <summary>
        /// The nexo panel from the main window, its login dialog answered by zaloguj; poOknie sees the stores
        /// before the stand-in stops.
        /// </summary>
        private Form ZalogujNexo(List<string> komunikaty, Func<LoginNexoDialogBase, bool> zaloguj, Action<SqlServerStandIn> poOknie = null)
        {
            ContextApp.PROGRAM_TYP = ProgramFKTyp.InsertNexo;
            var dir = Path.Combine(Path.GetTempPath(), "nexo-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("SFERA_DATA_DIR", dir);
            try
            {
                using (var sql = new SqlServerStandIn(dir, dir))
                {
                    FirmaNexo(sql);
                    if (poOknie == null)
                        Klient("Demo");
                    var okno = Zaksieguj(komunikaty, f => f is LoginNexoDialogBase dlg && zaloguj(dlg));
                    poOknie?.Invoke(sql);
                    return okno;
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("SFERA_DATA_DIR", null);
                Directory.Delete(dir, true);
            }
        }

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

            var okno = ZalogujNexo(komunikaty, dlg =>
            {
                var firma = (DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "firmaEdit");
                firmy = firma.Properties.Items.Cast<object>().Select(a => a.ToString()).ToArray();
                Wybierz(dlg, "firmaEdit", "Demo");
                produkty = ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "produktEdit")).Properties.Items.Cast<object>().Select(a => a.ToString()).ToArray();
                operatorzy = ((DevExpress.XtraEditors.ComboBoxEdit)ProgramFixture.Find(dlg, "uzytkownikEdit")).Properties.Items.Cast<object>().Select(a => a.ToString()).ToArray();
                Wybierz(dlg, "uzytkownikEdit", "szef");
                var haslo = ProgramFixture.Find(dlg, "hasloEdit");
                var ok = (Button)ProgramFixture.Find(dlg, "okButton");
                haslo.Text = "zle";
                ok.PerformClick();
                blad = dlg.DialogResult == DialogResult.OK ? null : ProgramFixture.Find(dlg, "bladLabel").Text;
                haslo.Text = "tajne";
                ok.PerformClick();
                if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                    dlg.DialogResult = DialogResult.Cancel;
                nexo = dlg.Nexo;
                return true;
            });

            Assert.IsType<ScanPanelInsertNexo>(okno);
            Assert.True(komunikaty.Count == 0, string.Join("\n", komunikaty));
            Assert.Equal(new[] { "Demo" }, firmy);
            Assert.Equal(new[] { Common.Functions.Tools.DescriptionAttr(NexoProducts.Rachmistrz), Common.Functions.Tools.DescriptionAttr(NexoProducts.Rewizor) }, produkty);
            Assert.Equal(new[] { "asystent", "szef" }, operatorzy);
            Assert.Equal("Niepoprawne hasło", blad);
            Assert.Equal("szef", nexo.USER);
            Assert.Equal("5260001246", nexo.Firma.NIP);
        }
    }
}

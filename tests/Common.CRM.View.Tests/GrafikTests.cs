using Common.CRM.View.Module;
using Common.Enums;
using Common.Functions;
using Common.Optima.Dialogs;
using Common.Optima.Tests;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.CRM.View.Tests
{
    /// <summary>
    /// The schedules on the Optima stand-in as the FK program: company FIRMA_TEST with, for the
    /// previous month (the period the schedules open on), one closed and one open payroll list.
    /// </summary>
    public class GrafikTests : IDisposable
    {
        private readonly ProgramFKTyp program = ContextApp.PROGRAM_TYP;
        private readonly string okres = DateTime.Today.AddMonths(-1).ToString("yyyyMM");

        public GrafikTests()
        {
            CrmViewFixture.PrepareDatabase();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            OptimaFixture.FillHost();
            var m = DateTime.Today.AddMonths(-1);
            var db = new ADODB.Connection(OptimaFixture.Baza);
            db.Execute($"INSERT INTO CDN.ListyPlac (LPL_LplId, LPL_NumerPelny, LPL_DataDo, LPL_Zamknieta) VALUES (1, 'LP/1/{m:MM}', '{new DateTime(m.Year, m.Month, 10):yyyy-MM-dd}', 1)");
            db.Execute($"INSERT INTO CDN.ListyPlac (LPL_LplId, LPL_NumerPelny, LPL_DataDo, LPL_Zamknieta) VALUES (2, 'LP/2/{m:MM}', '{new DateTime(m.Year, m.Month, 28):yyyy-MM-dd}', NULL)");
        }

        public void Dispose()
        {
            ContextApp.PROGRAM_TYP = program;
        }

        /// <summary>
        /// Anna plans her month: "Grafik kadry" logs into the FK program and lists only the client
        /// whose HR caretaker she is, with the payroll lists closed in the FK program ("1 z 2"); her
        /// note on the row is saved in the client's staff schedule for the period and is shown
        /// again after logging out and in. "Grafik" lists the client she keeps the books of; her
        /// tick "Księgowanie" is saved in the client's schedule for the period.
        /// </summary>
        [Fact]
        public void GrafikKadryIGrafikZapisujaWpisyOkresu()
        {
            var komunikaty = new List<string>();
            int logowan = 0;
            var wiersze = new List<string>();
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                var innyOpiekun = new Users { Name = "jan", Password = "x".ToMd5() };
                using (var t = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(innyOpiekun);
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Alfa S.A.", NIP = "7010002137", OptimaLogin = OptimaFixture.Firma, Aktywny = true, OpiekunKadry = ctx.LoginUser, Users = ctx.LoginUser });
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Beta Sp. z o.o.", NIP = "5260001246", OptimaLogin = "BETA", Aktywny = true, OpiekunKadry = innyOpiekun, Users = innyOpiekun });
                    t.Commit();
                }

                CrmViewFixture.OpenModule(main, "Grafik kadry");
                var kadry = main.MdiChildren.OfType<GrafikKadryView>().Single();
                var view = Widok(kadry);
                wiersze.Add(Wiersze(view, "Firma", "Opiekun", "ListyPlacStatus", "Notatka"));
                view.SetRowCellValue(0, "Notatka", "Nieobecności do 5., lista płac do 10.");
                Przycisk(kadry, "Wyloguj").PerformClick();
                wiersze.Add(Wiersze(view, "Firma"));
                Przycisk(kadry, "Zaloguj").PerformClick();
                wiersze.Add(Wiersze(view, "Firma", "Notatka"));
                kadry.Close();

                CrmViewFixture.OpenModule(main, "Grafik");
                var grafik = main.MdiChildren.OfType<GrafikPanel>().Single();
                view = Widok(grafik);
                wiersze.Add(Wiersze(view, "Klient.OptimaLogin", "Ksiegowanie"));
                view.SetRowCellValue(0, "Ksiegowanie", true);
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                if (f is LoginOptimaDialog)
                {
                    logowan++;
                    CrmViewFixture.Find(f, "operatorEdit").Text = OptimaFixture.Operator;
                    CrmViewFixture.Find(f, "hasloEdit").Text = OptimaFixture.Haslo;
                    CrmViewFixture.Click(f, "okButton");
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            Assert.Equal(3, logowan);
            Assert.Equal(new[]
            {
                "FIRMA_TEST|anna|1 z 2|",
                "",
                "FIRMA_TEST|Nieobecności do 5., lista płac do 10.",
                "FIRMA_TEST|False",
            }, wiersze);
            Assert.Equal(okres + "|Alfa S.A.|Nieobecności do 5., lista płac do 10.", CrmViewFixture.QueryScalar(
                "SELECT string_agg(g.okres || '|' || k.nazwa || '|' || g.notatka, ',') FROM grafikkadry g JOIN kontrahenci k ON k.id = g.klientid"));
            Assert.Equal(okres + "|Alfa S.A.|true", CrmViewFixture.QueryScalar(
                "SELECT string_agg(g.okres || '|' || k.nazwa || '|' || g.ksiegowanie, ',') FROM klientgrafik g JOIN kontrahenci k ON k.id = g.idklient"));
        }

        /// <summary>
        /// A cancelled FK login leaves the staff schedule empty and logged out: no rows, "Zaloguj"
        /// still offered, "Wyloguj" not, and no schedule entry written.
        /// </summary>
        [Fact]
        public void GrafikKadryBezLogowaniaDoFkJestPusty()
        {
            int logowan = 0;
            int wierszy = -1;
            bool zaloguj = false, wyloguj = true;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                using (var t = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Alfa S.A.", NIP = "7010002137", OptimaLogin = OptimaFixture.Firma, Aktywny = true, OpiekunKadry = ctx.LoginUser });
                    t.Commit();
                }
                CrmViewFixture.OpenModule(main, "Grafik kadry");
                var kadry = main.MdiChildren.OfType<GrafikKadryView>().Single();
                wierszy = Widok(kadry).RowCount;
                zaloguj = Przycisk(kadry, "Zaloguj").Enabled;
                wyloguj = Przycisk(kadry, "Wyloguj").Enabled;
                main.Close();
            }, f =>
            {
                if (f is LoginOptimaDialog)
                {
                    logowan++;
                    CrmViewFixture.Click(f, "cancelButton");
                    return true;
                }
                return false;
            });

            Assert.Equal(1, logowan);
            Assert.Equal(0, wierszy);
            Assert.True(zaloguj);
            Assert.False(wyloguj);
            Assert.Equal("0", CrmViewFixture.QueryScalar("SELECT count(*) FROM grafikkadry"));
        }

        /// <summary>
        /// Anna opens the taxes of her client in "Grafik kadry" (double click on the row): the ZUS
        /// declaration (PIT-4) of the client's Optima company for the period is listed as an HR
        /// one; "Wyślij e-mail" offers the office's PIT-4 template filled from the declaration and
        /// hands the mail to the desktop mail client (MAPI, of which this system has none).
        /// </summary>
        [Fact]
        public void GrafikKadryWysylaMailemDeklaracjeZusZOptimy()
        {
            var m = DateTime.Today.AddMonths(-1);
            string tresc = null;
            var wiersze = Wyslij("Wyślij e-mail", f =>
            {
                if (!(f is Common.Core.View.Dialogs.DynamicParametersDialog d))
                    return false;
                tresc = ((Meltalix.Business.Sms.SmsDaneClass)d.SelectedItem).Wiadomosc;
                CrmViewFixture.Click(f, "okButton");
                return true;
            }, out var wysylka);

            Assert.Equal("Deklaracja PIT-4|Zatwierdzony|1250", wiersze);
            Assert.Equal($"Alfa S.A.: PIT-4 do zapłaty do {new DateTime(m.Year, m.Month, 20).ToString(ContextApp.DATE_FORMAT)}", tresc);
            // no MAPI mail client on this system: the chosen, filled template reaches MAPI's send
            Assert.Contains("MAPI", wysylka?.Message);
            Assert.Contains("1 odbiorców", wysylka.Message);
        }

        /// <summary>
        /// "Wyślij do panelu on-line" on the same declaration: the send window sends it to the web
        /// platform (the stand-in) with the company's NIP, period and amount, and the client's
        /// schedule for the period records the online send of the PIT-4.
        /// </summary>
        [Fact]
        public void GrafikKadryWysylaDeklaracjeZusNaPlatforme()
        {
            var log = new List<string>();
            using (var platforma = new WebServicesProcess())
            {
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
                settings["Meltalix_Business_MeltalixService_MeltalixService"] = platforma.Url + "platforma";
                Wyslij("Wyślij do panelu on-line", f =>
                {
                    if (!(f is Common.Synchronizacja.View.Dialogs.SendDialog d))
                        return false;
                    CrmViewFixture.Click(f, "okButton");
                    log.AddRange(d.Log);
                    CrmViewFixture.Click(f, "cancelButton");
                    return true;
                }, out var blad);

                Assert.Null(blad);
                Assert.Equal(new[] { "Info: Danych do wysyłki: 1", "Info: Wysyłam dane firmy: Alfa S.A.", "OK: Wysłano deklaracje PIT-4", "Wysłano: 1 z 1" }, log);
                var pit = (Newtonsoft.Json.Linq.JObject)Assert.Single(Newtonsoft.Json.Linq.JArray.Parse(platforma.Wczytaj("platforma/updateCustomerEmployeePIT.json")));
                Assert.Equal("5260001246|" + DateTime.Today.AddMonths(-1).ToString("yyyy|M") + "|1250", string.Join("|", new[] { "company_nip", "year", "period", "tax" }.Select(k => (string)pit[k])));
            }
            Assert.Equal(okres + "|true|" + (int)TypDeklaracji.PIT4 + "|true", CrmViewFixture.QueryScalar(
                "SELECT string_agg(g.okres || '|' || g.sendwwwonline || '|' || e.typdeklaracji || '|' || e.wyslanoonline, ',') FROM klientgrafik g JOIN grafikelementy e ON e.klientgrafikid = g.id"));
        }

        /// <summary>
        /// The ZUS declaration (PIT-4R) of the client's Optima company for the period; Anna opens
        /// her client's taxes in "Grafik kadry" (double click on the row) and clicks the send menu's
        /// item on the declaration; okno plays the windows after the Optima login. Gives the taxes'
        /// rows and what the click threw.
        /// </summary>
        private string Wyslij(string pozycja, Func<Form, bool> okno, out Exception wysylka)
        {
            var m = DateTime.Today.AddMonths(-1);
            new ADODB.Connection(OptimaFixture.Baza).Execute("INSERT INTO CDN.DeklNag (DkN_DkNID, DkN_RokMiesiac, DkN_TypDeklar, DkN_Symbol, DkN_NumerPelny, DkN_Zatwierdzony, DkN_KwotaCalkowita, DkN_Rok, DkN_Miesiac, DkN_DataDok, DkN_Termin) "
                + $"VALUES (1, '{okres}', {(int)CDNDeklaracje.TypDeklarEnum.TDkl_ZUS}, 'PIT-4R', 'PIT-4R/1', 1, '1250', {m.Year}, {m.Month}, '{m:yyyy-MM}-28', '{m:yyyy-MM}-20')");
            string wiersze = null;
            Exception blad = null;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                using (var t = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Alfa S.A.", NIP = "7010002137", OptimaLogin = OptimaFixture.Firma, Email = "kadry@alfa.example", Aktywny = true, OpiekunKadry = ctx.LoginUser });
                    ctx.DbSession.Save(new Szablony { Typ = "E-mail", Rodzaj = "PIT4", Nazwa = "PIT-4", Tresc = "{Nazwa klienta}: PIT-4 do zapłaty do {Termin}", TytulMsg = "Podatki" });
                    t.Commit();
                }
                CrmViewFixture.OpenModule(main, "Grafik kadry");
                var kadry = main.MdiChildren.OfType<GrafikKadryView>().Single();
                var grid = CrmViewFixture.Find(kadry, "grafikGrid");
                Widok(kadry).FocusedRowHandle = 0;
                typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, 0, 2, 2, new MouseEventArgs(MouseButtons.Left, 2, 2, 2, 0)) });
                var podatki = (GridView)Widok(kadry).GetDetailView(0, 0);
                wiersze = Wiersze(podatki, "TytulDeklaracji", "Status", "Kwota");
                podatki.FocusedRowHandle = 0;
                var control = grid.Parent;
                while (!(control is Common.CRM.View.Controls.GrafikKadryControl))
                    control = control.Parent;
                var menu = (List<DevExpress.Utils.Menu.DXMenuItem>)typeof(Common.CRM.View.Controls.GrafikKadryControl)
                    .GetField("menu_items", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                blad = Record.Exception(() => menu.Single(i => i.Caption == pozycja).OnClick());
                main.Close();
            }, f =>
            {
                if (f is LoginOptimaDialog)
                {
                    CrmViewFixture.Find(f, "operatorEdit").Text = OptimaFixture.Operator;
                    CrmViewFixture.Find(f, "hasloEdit").Text = OptimaFixture.Haslo;
                    CrmViewFixture.Click(f, "okButton");
                    return true;
                }
                return okno(f);
            });
            wysylka = blad;
            return wiersze;
        }

        private static GridView Widok(Form modul)
        {
            return (GridView)((GridControl)CrmViewFixture.Find(modul, "grafikGrid")).MainView;
        }

        private static string Wiersze(GridView view, params string[] pola)
        {
            return string.Join(";", Enumerable.Range(0, view.RowCount).Select(r => string.Join("|", pola.Select(p => view.GetRowCellDisplayText(r, p)))));
        }

        private static ToolStripItem Przycisk(Form modul, string tekst)
        {
            return ((ToolStrip)((Common.Core.View.Views.BaseModuleView)modul).Ribbon).Items.Cast<ToolStripItem>().Single(i => i.Text == tekst);
        }
    }
}

using ADODB;
using Common.Core.View.Dialogs;
using Common.Enums;
using Common.Functions;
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
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("MELTALIX_KADRY_TEST_DB")
            ?? "Host=127.0.0.1;Port=5432;Database=meltalix_kadry_test;Username=meltalix;Password=meltalix";

        private readonly PlatformaHrStandIn platforma = new PlatformaHrStandIn();

        public KadryModuleTests()
        {
            ProgramDatabase.Prepare(ConnectionString, "meltalix-kadry-tests-");
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
            var ustawienia = typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings");
            var domyslne = (System.Configuration.ApplicationSettingsBase)ustawienia.GetProperty("Default").GetValue(null);
            domyslne["Meltalix_Business_MeltalixService_MeltalixService"] = platforma.Url;

            OptimaFixture.FillHost();
            var db = new Connection(OptimaFixture.Baza);
            db.Execute("INSERT INTO CDN.Pracidx (PRI_PraId, PRI_Kod, PRI_Nazwisko, PRI_Imie1, PRI_Pesel, PRI_Typ) VALUES (1, 'KOWALSKI', 'Kowalski', 'Jan', '80010112345', 1)");
            db.Execute("INSERT INTO CDN.Pracidx (PRI_PraId, PRI_Kod, PRI_Nazwisko, PRI_Imie1, PRI_Pesel, PRI_Typ) VALUES (2, 'NOWAK', 'Nowak', 'Anna', '85020254321', 1)");
            db.Execute("INSERT INTO CDN.Pracidx (PRI_PraId, PRI_Kod, PRI_Nazwisko, PRI_Imie1, PRI_Pesel, PRI_Typ) VALUES (3, 'WLASC', 'Zielinski', 'Piotr', '70030398765', 2)");
        }

        public void Dispose()
        {
            platforma.Dispose();
        }

        private class Przebieg
        {
            public List<string> Pracownicy = new List<string>();
            public string Zalogowano;
            public string Dziennik;
            public bool BledyWDzienniku;
            public List<string> Komunikaty = new List<string>();
        }

        /// <summary>
        /// Opens the HR module from the main window's menu button, logs into Optima through the
        /// login dialog, checks all employees and clicks "Wyślij listę pracowników".
        /// </summary>
        private Przebieg OtworzIWyslij()
        {
            var wynik = new Przebieg();
            RunOnWindowThread(() =>
            {
                var main = MainWindow(out _, new[] { ModulesName.KADRY }, c =>
                {
                    c.LicencjaOnline.KadryAccess = true;
                    using (var tr = c.DbSession.BeginTransaction())
                    {
                        c.DbSession.Save(new Kontrahenci { Nazwa = "Biuro Testowe Sp. z o.o.", NIP = "5260001246", OptimaLogin = OptimaFixture.Firma, Aktywny = true });
                        tr.Commit();
                    }
                });

                OpenModule(main, ModulesName.KADRY);
                for (int i = 0; i < 50 && !(main.MdiChildren.FirstOrDefault() is KadryModuleView k && k.Controls.Find("mainGrid", true).Any()); i++)
                    Application.DoEvents();
                var modul = (KadryModuleView)main.MdiChildren.Single();
                var grid = (GridControl)modul.Controls.Find("mainGrid", true).Single();
                var zrodlo = (BindingSource)grid.DataSource;
                wynik.Pracownicy = zrodlo.List.Cast<PracownikItem>().Select(x => x.ImieNazwisko).ToList();
                var manager = (BarManager)typeof(KadryModuleView).BaseType.BaseType.BaseType
                    .GetField("ribbonBarManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modul);
                wynik.Zalogowano = manager.Items.Cast<BarItem>().OfType<BarStaticItem>().Select(x => x.Caption).FirstOrDefault(x => x.StartsWith("Zalogowano"))
                    ?? ((BarStaticItem)typeof(KadryModuleView).GetField("loginLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modul)).Caption;

                var widok = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                widok.SelectAll();
                manager.Items.Cast<BarItem>().Single(x => x.Caption == Langs.Kadry.WyslijListePracownikow).PerformClick();
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    wynik.Komunikaty.Add(CloseMessage(f));
                    return true;
                }
                if (f is OptimaLoginModDlg dlg && dlg.DialogResult == DialogResult.None)
                {
                    ((CheckBox)Find(dlg, "kadryCheck")).Checked = true;
                    Find(dlg, "operatorEdit").Text = OptimaFixture.Operator;
                    Find(dlg, "hasloEdit").Text = OptimaFixture.Haslo;
                    Click(dlg, "okButton");
                    return true;
                }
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
            Assert.Equal(new[] { "Jan Kowalski", "Anna Nowak" }, w.Pracownicy);
            Assert.Equal("Zalogowano do: [" + OptimaFixture.Firma + "]", w.Zalogowano);
            Assert.False(w.BledyWDzienniku, w.Dziennik);
            var wyslane = platforma.Wysylki.Where(x => x.Key == "hrEmployeeInsertOrUpdate").Select(x => x.Value).ToList();
            Assert.Equal(new[] { "KOWALSKI", "NOWAK" }, wyslane.Select(x => x["acronym"]));
            Assert.All(wyslane, x => Assert.Equal("5260001246", x["company_nip"]));
            Assert.Equal("Anna", wyslane[1]["firstname"]);
            Assert.Equal("Nowak", wyslane[1]["lastname"]);
        }

        [Fact]
        public void OdrzuconyPracownikWidniejeWDziennikuJakoBlad()
        {
            platforma.Odrzucane.Add("KOWALSKI");

            var w = OtworzIWyslij();

            Assert.True(w.BledyWDzienniku);
            Assert.Contains("BŁĄD: Jan Kowalski: Pracownik KOWALSKI odrzucony: brak daty zatrudnienia", w.Dziennik);
            Assert.Equal(new[] { "NOWAK" }, platforma.Wysylki.Select(x => x.Value["acronym"]));
        }

        /// <summary>
        /// The employees sent to the platform of the stub/WebServices stand-in (a process): both
        /// kept in its data.
        /// </summary>
        [Fact]
        public void PracownicyWyslaniDoUslugiZastepczej()
        {
            using (var ws = new WebServicesProcess())
            {
                var domyslne = (System.Configuration.ApplicationSettingsBase)typeof(ContextApp).Assembly.GetType("Meltalix.Business.Properties.Settings").GetProperty("Default").GetValue(null);
                domyslne["Meltalix_Business_MeltalixService_MeltalixService"] = ws.Url + "platforma";

                var w = OtworzIWyslij();

                Assert.False(w.BledyWDzienniku, w.Dziennik);
                var wyslane = ws.Wczytaj("platforma/hrEmployeeInsertOrUpdate.json");
                Assert.Contains("\"acronym\": \"KOWALSKI\"", wyslane);
                Assert.Contains("\"acronym\": \"NOWAK\"", wyslane);
            }
        }
    }
}

/*
 * Drives a BaseGridFkView subclass through a module window's lifecycle. Buttons and F5 do nothing
 * before login, while login fills the grid and enables the other buttons. After login, company
 * change and reload reach their overrides and the export writes CSV. Logout restores the starting
 * state. ModulFk overrides the base hooks, counts the calls that reach them, and exposes the
 * protected bar items, program and key handling to the test.
 */
using Common.Core.View.Views;
using Common.Optima;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Common.Core.View.Tests
{
    [Collection("CoreView")]
    public class BaseViewsTests
    {
        private readonly CoreViewFixture fx;

        public BaseViewsTests(CoreViewFixture fx)
        {
            this.fx = fx;
            // xUnit builds a new instance for every test, so each test starts with freshly filled
            // host databases.
            CoreViewFixture.FillHost();
        }

        public class Wiersz
        {
            public string Numer { get; set; }
            public string Kontrahent { get; set; }
        }

        /// <summary>A module as the screen parts write them: logs into Optima in LoginFK, lists rows in the grid.</summary>
        private class ModulFk : BaseGridFkView
        {
            /// <summary>
            /// Raised after the base call in the overrides; the test expects both to stay 0 while
            /// logged out, so those hooks are not reached then.
            /// </summary>
            public int Przeladowania;
            public int ZmianyFirmy;

            public BarButtonItem Zaloguj => loginItem;
            public BarButtonItem Wyloguj => logoutItem;
            public BarButtonItem ZmienFirme => changeFirmItem;
            public OptimaClass Program => (OptimaClass)program;

            public ModulFk()
            {
                // As the modules' designers do: the grid's columns.
                mainView.Columns.AddRange(new[]
                {
                    new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Numer", FieldName = "Numer", Visible = true, VisibleIndex = 0 },
                    new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Kontrahent", FieldName = "Kontrahent", Visible = true, VisibleIndex = 1 }
                });
            }

            protected override void LoginFK()
            {
                base.LoginFK();
                var optima = new OptimaClass();
                optima.Init(Context);
                // A failed login returns before LoginFkSuccess, so program stays unset.
                if (!optima.Zaloguj(string.Empty, CoreViewFixture.Firma, CoreViewFixture.Operator, CoreViewFixture.Haslo, false, null, out string err))
                    return;
                program = optima;
                // The second row's contractor holds a comma, so the export check can see that such
                // a value is quoted.
                mainGrid.DataSource = new List<Wiersz> { new Wiersz { Numer = "FV/1/2026", Kontrahent = "Alfa, S.A." }, new Wiersz { Numer = "FV/2/2026", Kontrahent = "Beta" } };
                LoginFkSuccess();
            }

            protected override void LogoutFk()
            {
                base.LogoutFk();
                // Wyloguj runs before program is cleared; the test then expects Program to be null
                // and only Zaloguj to be enabled.
                program.Wyloguj();
                program = null;
                EnableDisableControls(true);
            }

            protected override void ChangeFirm()
            {
                base.ChangeFirm();
                ZmianyFirmy++;
            }

            protected override void ReLoadData()
            {
                base.ReLoadData();
                Przeladowania++;
            }

            public void Klawisz(Keys k)
            {
                // Passes the key with an empty Message, as if it were pressed in the window; the
                // test expects F5 to reach ReLoadData only after login.
                var msg = new Message();
                ProcessCmdKey(ref msg, k);
            }

            public bool Eksport(string plik)
            {
                return ExportToCsv(plik);
            }
        }

        /// <summary>
        /// The module's "Program FK" group: only Zaloguj works before login; after it Wyloguj and
        /// Zmień firmę do, F5 reloads; Wyloguj brings the first state back. The grid exports to CSV.
        /// </summary>
        [Fact]
        public void ModulFk_LogowanieZmianaFirmyWylogowanieIEksport()
        {
            using (var modul = new ModulFk { Context = fx.Context })
            {
                modul.CreateMenu("Faktury testowe");
                modul.Show();
                // Lets the shown window handle its pending messages before the buttons are
                // checked.
                Application.DoEvents();

                Assert.True(modul.Zaloguj.Enabled);
                Assert.False(modul.Wyloguj.Enabled);
                modul.ZmienFirme.PerformClick();
                modul.Klawisz(Keys.F5);
                Assert.Equal(0, modul.ZmianyFirmy);
                Assert.Equal(0, modul.Przeladowania);

                modul.Zaloguj.PerformClick();
                Assert.Equal(CoreViewFixture.Firma, modul.Program.NazwaFirmy);
                Assert.False(modul.Zaloguj.Enabled);
                Assert.True(modul.Wyloguj.Enabled);
                Assert.True(modul.ZmienFirme.Enabled);
                modul.ZmienFirme.PerformClick();
                modul.Klawisz(Keys.F5);
                Assert.Equal(1, modul.ZmianyFirmy);
                Assert.Equal(1, modul.Przeladowania);

                Application.DoEvents();
                string plik = Path.Combine(Path.GetTempPath(), "modul-" + Guid.NewGuid().ToString("N") + ".csv");
                Assert.True(modul.Eksport(plik));
                var linie = File.ReadAllLines(plik);
                File.Delete(plik);
                // The header comes from the column captions, values are comma-separated, and a
                // value containing a comma is wrapped in double quotes.
                Assert.Equal(new[] { "Numer,Kontrahent", "FV/1/2026,\"Alfa, S.A.\"", "FV/2/2026,Beta" }, linie);

                modul.Wyloguj.PerformClick();
                Assert.Null(modul.Program);
                Assert.True(modul.Zaloguj.Enabled);
                Assert.False(modul.Wyloguj.Enabled);
                Assert.False(modul.ZmienFirme.Enabled);
                modul.Close();
            }
        }
    }
}

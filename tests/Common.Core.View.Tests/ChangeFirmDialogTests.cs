/*
 * Tests ChangeFirmDialog on a program logged into FIRMA_TEST. Choosing a client whose company
 * exists in the host switches the program to it. Choosing one with no host database shows an
 * error, leaves the dialog open and keeps the old company. Wybierz picks the company from the
 * Shown handler and clicks OK.
 */
using Common.FK.Core.Dialogs;
using Common.Optima.Tests;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Core.View.Tests
{
    [Collection("CoreView")]
    public class ChangeFirmDialogTests
    {
        private readonly CoreViewFixture fx;

        public ChangeFirmDialogTests(CoreViewFixture fx)
        {
            this.fx = fx;
            CoreViewFixture.FillHost();
        }

        /// <summary>Shows the dialog, picks the company when it is shown and presses OK; if it stays open, Cancel.</summary>
        private static DialogResult Wybierz(ChangeFirmDialog dlg, string firma)
        {
            dlg.Shown += (s, e) =>
            {
                var edit = (DevExpress.XtraEditors.ComboBoxEdit)CoreViewFixture.Find(dlg, "firmaEdit");
                Assert.Contains(firma, edit.Properties.Items.Cast<object>().Select(o => o.ToString()));
                edit.SelectedItem = firma;
                ((Button)CoreViewFixture.Find(dlg, "okButton")).PerformClick();
                // When OK left the dialog open, a one-off timer sets Cancel after 500 ms so that
                // ShowDialog returns instead of waiting forever.
                if (dlg.Visible && dlg.DialogResult != DialogResult.OK)
                {
                    var t = new Timer { Interval = 500 };
                    t.Tick += (a, b) => { t.Stop(); dlg.DialogResult = DialogResult.Cancel; };
                    t.Start();
                }
            };
            return dlg.ShowDialog();
        }

        [Fact]
        public void ZmianaFirmy_PrzelaczaZalogowanyProgramNaWybranegoKlienta()
        {
            fx.AddKlient(CoreViewFixture.Firma, "5260001246");
            fx.AddKlient(CoreViewFixture.Firma2, "7010002137");
            var optima = fx.LoginOptima();

            using (var closer = new MessageBoxCloser())
            {
                var dlg = new ChangeFirmDialog(optima, false) { Context = fx.Context };
                Assert.Equal(DialogResult.OK, Wybierz(dlg, CoreViewFixture.Firma2));
                Assert.Empty(closer.Texts);
            }
            Assert.Equal(CoreViewFixture.Firma2, optima.NazwaFirmy);
            // Nazwa1 is the F_PieczatkaNazwa_1 value that FillHost stores for FIRMA_DRUGA.
            Assert.Equal("Druga Firma S.A.", optima.Firma.Nazwa1);
        }

        [Fact]
        public void KlientBezFirmyWProgramieFk_BladIOknoZostajeOtwarte()
        {
            fx.AddKlient(CoreViewFixture.Firma, "5260001246");
            // FillHost registers only FIRMA_TEST and FIRMA_DRUGA, so this client's company has no
            // host database.
            fx.AddKlient("KLIENT_BEZ_BAZY", "1132853869");
            var optima = fx.LoginOptima();

            using (var closer = new MessageBoxCloser())
            {
                var dlg = new ChangeFirmDialog(optima, false) { Context = fx.Context };
                Assert.Equal(DialogResult.Cancel, Wybierz(dlg, "KLIENT_BEZ_BAZY"));
                // The error appears as a message box whose text MessageBoxCloser records.
                Assert.Contains("Błąd logowania do firmy KLIENT_BEZ_BAZY", closer.Texts);
            }
            // The failed switch leaves the program on the company it was logged into.
            Assert.Equal(CoreViewFixture.Firma, optima.NazwaFirmy);
        }
    }
}

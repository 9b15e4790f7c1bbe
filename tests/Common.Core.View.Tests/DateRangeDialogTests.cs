/*
 * Drives the date range dialog through its own controls. SetDefault fills the period. The Shown
 * handler sets an end date before the start, clicks OK and reads the validation error from the
 * dialog's private error provider. It then corrects the end date and clicks OK again so that
 * ShowDialog can return.
 */
using Common.Core.View.Dialogs;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using Xunit;

namespace Common.Core.View.Tests
{
    public class DateRangeDialogTests
    {
        /// <summary>
        /// The period given by SetDefault is offered; an end before the start is refused with the
        /// dialog left open; a corrected period is returned by DateRange.
        /// </summary>
        [Fact]
        public void Okres_KoniecPrzedPoczatkiemOdrzucony_PoprawnyZwrocony()
        {
            var dlg = new DateRangeDialog();
            dlg.SetDefault(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
            bool odrzucony = false;
            string blad = null;
            // ShowDialog blocks until the dialog closes, so every step that touches the controls
            // runs from Shown, inside the modal loop.
            dlg.Shown += (s, e) =>
            {
                var od = (DateEdit)CoreViewFixture.Find(dlg, "dataOdEdit");
                var @do = (DateEdit)CoreViewFixture.Find(dlg, "dataDoEdit");
                Assert.Equal(new DateTime(2026, 3, 1), od.DateTime);
                @do.DateTime = new DateTime(2026, 2, 15);
                var ok = (Button)CoreViewFixture.Find(dlg, "okButton");
                ok.PerformClick();
                // A refused OK leaves DialogResult other than OK, and that is what keeps the form
                // open.
                odrzucony = dlg.DialogResult != DialogResult.OK;
                blad = dlg.Controls.Count > 0 ? GetError(dlg, @do) : null;
                @do.DateTime = new DateTime(2026, 4, 15);
                // This second click is what lets ShowDialog return; without an accepted OK the
                // test would wait forever.
                ok.PerformClick();
            };
            Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            Assert.True(odrzucony);
            Assert.Equal("Data końcowa nie może być wcześniejsza niż początkowa", blad);
            Assert.Equal(new DateTime(2026, 3, 1), dlg.DateRange.Start);
            Assert.Equal(new DateTime(2026, 4, 15), dlg.DateRange.End);
        }

        private static string GetError(Form dlg, Control c)
        {
            // The error provider is a non-public field declared on BaseDialog. If no field has
            // that name, GetField returns null and GetValue throws.
            var provider = (DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)typeof(Common.UI.Dialogs.BaseDialog)
                .GetField("m_ErrorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
            return provider.GetError(c);
        }
    }
}

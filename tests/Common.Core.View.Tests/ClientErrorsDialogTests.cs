/*
 * Tests ClientErrorsDialog for one client. The client's unchecked ErrorsLog rows are listed, OK
 * marks them checked, and afterwards a new dialog reports nothing left to show. Blad saves each
 * row in its own committed transaction, so the row is stored before the dialog opens.
 */
using Common.Core.View.Dialogs;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Core.View.Tests
{
    using ErrorsLog = Meltalix.DB.Model.ErrorsLog;

    [Collection("CoreView")]
    public class ClientErrorsDialogTests
    {
        private readonly CoreViewFixture fx;

        public ClientErrorsDialogTests(CoreViewFixture fx)
        {
            this.fx = fx;
        }

        private ErrorsLog Blad(Kontrahenci k, string plik, bool sprawdzony)
        {
            var e = new ErrorsLog { Kontrahenci = k, ErrorDate = DateTime.Now, FilePath = plik, Message = "Nie rozpoznano dokumentu " + plik, IsCheck = sprawdzony, Type = 1 };
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                fx.Context.DbSession.Save(e);
                t.Commit();
            }
            return e;
        }

        /// <summary>
        /// The client's unchecked errors are listed; OK marks them checked by the logged-in user.
        /// Errors already checked and other clients' errors are left as they were.
        /// </summary>
        [Fact]
        public void BledyKlienta_PoOkSaOznaczoneJakoSprawdzonePrzezUzytkownika()
        {
            var k = fx.AddKlient("KLIENT_BLEDY", "9542583988");
            var inny = fx.AddKlient("KLIENT_INNY", "6462933516");
            Blad(k, "skan1.pdf", false);
            Blad(k, "skan2.pdf", false);
            // One checked row for the same client and one unchecked row for another client must
            // stay out of the grid.
            Blad(k, "stary.pdf", true);
            var obcy = Blad(inny, "obcy.pdf", false);

            var dlg = new ClientErrorsDialog(k) { Context = fx.Context };
            Assert.True(dlg.Show_Form);
            // Starts at -1 so the count assertion fails if the Shown handler never ran.
            int wiersze = -1;
            dlg.Shown += (s, e) =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)CoreViewFixture.Find(dlg, "errorsGrid")).MainView;
                wiersze = view.RowCount;
                ((Button)CoreViewFixture.Find(dlg, "okButton")).PerformClick();
            };
            Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            Assert.Equal(2, wiersze);

            // Clear empties the session cache, so the query below loads the rows as the dialog
            // left them instead of the objects saved by Blad.
            fx.Context.DbSession.Clear();
            var bledy = fx.Context.DbSession.Query<ErrorsLog>().Where(e => e.Kontrahenci.ID == k.ID).ToList();
            Assert.All(bledy, e => Assert.True(e.IsCheck));
            // The row that was already checked is skipped here, since the dialog did not mark it.
            Assert.All(bledy.Where(e => e.FilePath != "stary.pdf"), e => Assert.Equal("anna", e.Users.Name));
            Assert.False(fx.Context.DbSession.Get<ErrorsLog>(obcy.ID).IsCheck);

            // With no unchecked errors left, a new dialog for the same client has Show_Form false.
            Assert.False(new ClientErrorsDialog(k) { Context = fx.Context }.Show_Form);
        }
    }
}

/*
 * Drives LoginOptimaDialog through Uruchom, which fills the operator and password in Shown and
 * presses OK. If the dialog is still open without OK, a timer cancels it so ShowDialog returns.
 * One test expects a login into the fixture company with no messages. The other expects Cancel, a
 * message mentioning the password, and no Program.
 */
using Common.Optima.Dialogs;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Optima.Tests
{
    [Collection("Optima")]
    public class LoginOptimaDialogTests
    {
        private readonly OptimaFixture fx;

        public LoginOptimaDialogTests(OptimaFixture fx)
        {
            this.fx = fx;
            OptimaFixture.FillHost();
        }

        /// <summary>Opens the dialog, fills it when it is shown, presses OK (and, if it stays open, Cancel).</summary>
        private static DialogResult Uruchom(LoginOptimaDialog dlg, string oper, string haslo, MessageBoxCloser closer)
        {
            dlg.Shown += (s, e) =>
            {
                dlg.Controls.Find("operatorEdit", true).Single().Text = oper;
                dlg.Controls.Find("hasloEdit", true).Single().Text = haslo;
                ((Button)dlg.Controls.Find("okButton", true).Single()).PerformClick();
                // PerformClick runs the OK handler at once. If the dialog is still shown without
                // OK, as after a wrong password, a 500 ms timer sets Cancel, which closes the
                // modal dialog.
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
        public void Dialog_LogsIntoTheCompanyChosen()
        {
            var dlg = new LoginOptimaDialog { Context = fx.Context };
            // The default company is given in lower case, yet NazwaFirmy is expected in the
            // fixture's own casing.
            dlg.SetDefaultFirma(OptimaFixture.Firma.ToLower());
            using (var closer = new MessageBoxCloser())
            {
                Assert.Equal(DialogResult.OK, Uruchom(dlg, OptimaFixture.Operator, OptimaFixture.Haslo, closer));
                Assert.Empty(closer.Texts);
            }
            var optima = (OptimaClass)dlg.Program;
            Assert.Equal(OptimaFixture.Firma, optima.NazwaFirmy);
            Assert.Equal("Biuro Testowe Sp. z o.o.", optima.Firma.Nazwa1);
        }

        [Fact]
        public void Dialog_StaysOpenOnAWrongPassword()
        {
            var dlg = new LoginOptimaDialog { Context = fx.Context };
            using (var closer = new MessageBoxCloser())
            {
                // Cancel comes from the timer in Uruchom, because a wrong password leaves the
                // dialog open.
                Assert.Equal(DialogResult.Cancel, Uruchom(dlg, OptimaFixture.Operator, "zle", closer));
                Assert.Contains(closer.Texts, t => t.Contains("hasło"));
            }
            Assert.Null(dlg.Program);
        }
    }
}

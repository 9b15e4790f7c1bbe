/*
 * Builds the Optima login dialog in code. The constructor places the operator, password and
 * company fields on mainPanel. LoadForm fills the company list from the shared optima instance
 * once Context is known, IsFormValid checks the required fields, and OnOkClick calls one of two
 * Zaloguj overloads. The dialog is given OK only when login succeeds; otherwise the error is shown
 * and the dialog stays open. Derived dialogs can set Moduly before calling the base OnOkClick,
 * which passes it to the company login.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;

namespace Common.Optima.Dialogs
{
    /// <summary>
    /// Logs into Optima: operator, password and company. With user_pass set only the operator is
    /// logged in (no company is chosen). A refused login leaves the dialog open with the error
    /// shown; Program holds the logged-in adapter after OK.
    /// </summary>
    public class LoginOptimaDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Fixed at construction. It decides which Zaloguj overload runs, whether the company is
        /// required, and whether the company combo is enabled.
        /// </summary>
        private readonly bool user_pass;
        protected readonly OptimaClass optima = new OptimaClass();
        private TextEdit operatorEdit;
        private TextEdit hasloEdit;
        private ComboBoxEdit firmaCombo;
        /// <summary>
        /// Read only in LoadForm, so SetDefaultFirma has an effect only when it is called before
        /// the form loads.
        /// </summary>
        private string domyslnaFirma;

        public IProgramFKClass Program { get; private set; }

        /// <summary>The modules the company login asks for (null: the program's defaults).</summary>
        protected ModuleClass Moduly { get; set; }

        public bool ShowBackground { get; set; } = true;

        public string HelpUrl { get; set; } = string.Empty;

        public LoginOptimaDialog() : this(false)
        {
        }

        public LoginOptimaDialog(bool user_pass) : base("Zaloguj")
        {
            this.user_pass = user_pass;
            Text = "Logowanie do Optimy";
            ClientSize = new Size(360, 190);
            operatorEdit = new TextEdit { Name = "operatorEdit", Location = new Point(110, 15), Width = 220 };
            hasloEdit = new TextEdit { Name = "hasloEdit", Location = new Point(110, 50), Width = 220 };
            // The password is masked with the system password character.
            hasloEdit.Properties.UseSystemPasswordChar = true;
            firmaCombo = new ComboBoxEdit { Name = "firmaCombo", Location = new Point(110, 85), Width = 220, Enabled = !user_pass };
            mainPanel.Controls.Add(new LabelControl { Text = "Operator", Location = new Point(15, 18), AutoSize = true });
            mainPanel.Controls.Add(new LabelControl { Text = "Hasło", Location = new Point(15, 53), AutoSize = true });
            mainPanel.Controls.Add(new LabelControl { Text = "Firma", Location = new Point(15, 88), AutoSize = true });
            mainPanel.Controls.Add(operatorEdit);
            mainPanel.Controls.Add(hasloEdit);
            mainPanel.Controls.Add(firmaCombo);
        }

        /// <summary>The company chosen when the dialog opens.</summary>
        public void SetDefaultFirma(string firma)
        {
            domyslnaFirma = firma;
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Init reads the company list (FirmyAll) that login checks the company against.
            if (Context != null)
            {
                // Without a Context, optima is not initialised here, and FirmyAll may then be
                // null, which leaves the combo empty.
                optima.Init(Context);
            }
            // With user_pass set, no company is needed, so the combo stays empty.
            if (user_pass || optima.FirmyAll == null)
            {
                return;
            }
            firmaCombo.Properties.Items.Clear();
            foreach (string f in optima.FirmyAll)
            {
                firmaCombo.Properties.Items.Add(f);
            }
            // The default company is matched case-insensitively, and a null default is treated as
            // empty. For example, a default of "firma1" selects "FIRMA1".
            string wybrana = optima.FirmyAll.FirstOrDefault(f => f.Equals(domyslnaFirma ?? string.Empty, System.StringComparison.OrdinalIgnoreCase));
            // Falls back to the first company in the list, or to empty text when the list is
            // empty.
            firmaCombo.Text = wybrana ?? optima.FirmyAll.FirstOrDefault() ?? string.Empty;
        }

        protected override bool IsFormValid()
        {
            if (string.IsNullOrWhiteSpace(operatorEdit.Text))
            {
                CommonDialogs.MessageBoxError("Podaj operatora.");
                return false;
            }
            // A company is required only for a company login.
            if (!user_pass && string.IsNullOrWhiteSpace(firmaCombo.Text))
            {
                CommonDialogs.MessageBoxError("Wybierz firmę.");
                return false;
            }
            return base.IsFormValid();
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            bool ok;
            if (user_pass)
            {
                ok = optima.Zaloguj(operatorEdit.Text, hasloEdit.Text, null);
            }
            else
            {
                // The out error is not shown; the message box below shows optima.Error instead.
                ok = optima.Zaloguj(string.Empty, firmaCombo.Text, operatorEdit.Text, hasloEdit.Text, false, Moduly, out string err);
            }
            if (!ok)
            {
                CommonDialogs.MessageBoxError(optima.Error);
                return;
            }
            // Program is set only after a successful login, so after a cancel or a refused login
            // it keeps its earlier value.
            Program = optima;
            DialogResult = DialogResult.OK;
        }
    }
}

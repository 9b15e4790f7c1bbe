/*
 * Lets the user pick an InsERT GT company, one of its operators and a password, then logs in
 * through InsertClass. LoadForm creates a new InsertClass, initialises it with the dialog's
 * context and fills the company list. Choosing a company reloads the operator list for that
 * company. OK calls Zaloguj with the chosen values and sets DialogResult to OK only when the login
 * succeeds. Subclasses read the same Insert adapter after the base OK handler returns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.Insert.Dialogs
{
    /// <summary>
    /// Logowanie do firmy programu InsERT GT: firma, operator firmy i jego hasło. Po zatwierdzeniu
    /// Insert jest zalogowanym adapterem programu.
    /// </summary>
    public class LoginInsertBaseDialog : BaseOkCancelDialog
    {
        private LabelControl firmaLabel;
        private ComboBoxEdit firmaComboBox;
        private LabelControl operatorLabel;
        private ComboBoxEdit operatorComboBox;
        private LabelControl hasloLabel;
        private TextEdit hasloEdit;
        /// <summary>
        /// Set through SetDefaultFirma before the form loads; LoadForm applies it only when it is
        /// non-empty, otherwise the company box starts blank.
        /// </summary>
        private string defaultFirma;

        /// <summary>
        /// Adapter programu; zalogowany, gdy okno zwróci OK.
        /// </summary>
        public InsertClass Insert { get; private set; }

        public string HelpUrl { get; set; } = string.Empty;

        public LoginInsertBaseDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Firma wybrana na starcie okna.
        /// </summary>
        public void SetDefaultFirma(string firma)
        {
            defaultFirma = firma;
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // A fresh adapter is created on every load and replaces any earlier Insert instance.
            Insert = new InsertClass();
            Insert.Init(Context);
            firmaComboBox.Properties.Items.Clear();
            foreach (var f in Insert.Firmy)
                firmaComboBox.Properties.Items.Add(f);
            if (!string.IsNullOrEmpty(defaultFirma))
                firmaComboBox.Text = defaultFirma;
        }

        private void firmaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is cleared before the try, so a failing GetPracownicy leaves it empty
            // instead of showing the previous company's operators.
            operatorComboBox.Properties.Items.Clear();
            try
            {
                Insert.GetPracownicy(firmaComboBox.Text);
                foreach (var o in Insert.Operatorzy)
                    operatorComboBox.Properties.Items.Add(o);
                // The first operator is preselected; when the company has none, the operator box
                // stays empty.
                if (Insert.Operatorzy.Count > 0)
                    operatorComboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        protected override bool IsFormValid()
        {
            // Only the company is required here; an empty operator or password goes to Zaloguj as
            // typed.
            if (string.IsNullOrEmpty(firmaComboBox.Text))
            {
                m_ErrorProvider.SetError(firmaComboBox, Meltalix.Lang.MainLang.error_login_to_company);
                return false;
            }
            return base.IsFormValid();
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            try
            {
                string err;
                // Uses the adapter's own SERVER and WIN_AUTH values; on failure err carries the
                // message that is shown, and DialogResult is left unchanged.
                if (Insert.Zaloguj(Insert.SERVER, firmaComboBox.Text, operatorComboBox.Text, hasloEdit.Text, Insert.WIN_AUTH, null, out err))
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    CommonDialogs.MessageBoxError(err);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown during login are shown too, and DialogResult is not set.
                CommonDialogs.MessageBoxError(ex);
            }
        }

        private void InitializeComponent()
        {
            firmaLabel = new LabelControl { Name = "firmaLabel", Text = "Firma:", Location = new Point(12, 15), AutoSize = true };
            firmaComboBox = new ComboBoxEdit { Name = "firmaComboBox", Location = new Point(110, 12), Size = new Size(230, 20) };
            firmaComboBox.SelectedIndexChanged += firmaComboBox_SelectedIndexChanged;
            operatorLabel = new LabelControl { Name = "operatorLabel", Text = "Operator:", Location = new Point(12, 45), AutoSize = true };
            operatorComboBox = new ComboBoxEdit { Name = "operatorComboBox", Location = new Point(110, 42), Size = new Size(230, 20) };
            hasloLabel = new LabelControl { Name = "hasloLabel", Text = "Hasło:", Location = new Point(12, 75), AutoSize = true };
            hasloEdit = new TextEdit { Name = "hasloEdit", Location = new Point(110, 72), Size = new Size(230, 20) };
            hasloEdit.Properties.UseSystemPasswordChar = true;
            mainPanel.Controls.Add(firmaLabel);
            mainPanel.Controls.Add(firmaComboBox);
            mainPanel.Controls.Add(operatorLabel);
            mainPanel.Controls.Add(operatorComboBox);
            mainPanel.Controls.Add(hasloLabel);
            mainPanel.Controls.Add(hasloEdit);
            ClientSize = new Size(360, 150);
            Name = "LoginInsertBaseDialog";
            Text = "Logowanie do InsERT GT";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

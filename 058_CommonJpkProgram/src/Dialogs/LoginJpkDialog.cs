/*
 * The login dialog works in two stages. LoadForm builds a new JpkProgramClass, initialises it with
 * the dialog's Context and fills the combo with its Firmy, selecting the name given to
 * SetDefaultFirma. That name is read only there, so it must be set before the form loads. On OK,
 * IsFormValid refuses any name that is not on the list. OnOkClick then logs in to the chosen
 * company and, on success, builds the result and closes the dialog. ShowLoginDlg hands that result
 * back only when the dialog ends with OK.
 */
using Common.UI;
using Common.UI.Dialogs;
using Common.UI.Controls;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.JpkProgram.Dialogs
{
    /// <summary>
    /// Logowanie do programu JPK: wybór firmy (klienta biura) z listy firm programu. Firma spoza
    /// listy albo błąd logowania zostawia okno otwarte z komunikatem.
    /// </summary>
    public class LoginJpkDialog : BaseOkDialog, ILoginFkDialog
    {
        private readonly LabelControl firmaLabel;
        private readonly ComboBoxEdit firmaComboBox;
        /// <summary>
        /// The options panel starts 50 pixels down, below the company row. The dialog's height adds
        /// the panel's Height so that it fits.
        /// </summary>
        private readonly OpcjeLogowaniaFk opcje = new OpcjeLogowaniaFk(true, false) { Location = new Point(0, 50) };
        private string defaultFirma;
        private JpkProgramClass program;

        public LoginJpkDialog()
        {
            Text = "Logowanie do programu JPK";
            ClientSize = new Size(380, 130 + opcje.Height);
            firmaLabel = new LabelControl { Name = "firmaLabel", Text = "Firma:", Location = new Point(12, 18), AutoSize = true };
            firmaComboBox = new ComboBoxEdit { Name = "firmaComboBox", Location = new Point(80, 14), Width = 280 };
            mainPanel.Controls.Add(firmaLabel);
            mainPanel.Controls.Add(firmaComboBox);
            mainPanel.Controls.Add(opcje);
        }

        public IProgramFKClass Program { get { return program; } }
        public string HelpUrl { get; set; }
        public LoginFkDialogResult DialogItemResult { get; private set; }
        public bool IsEva { get; set; }

        public void SetDefaultFirma(string firma)
        {
            defaultFirma = firma;
        }

        public LoginFkDialogResult ShowLoginDlg()
        {
            // Any other close, such as cancel, gives null.
            return ShowDialog() == DialogResult.OK ? DialogItemResult : null;
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // A new program object is made on every load, so each login starts from a freshly
            // initialised program.
            program = new JpkProgramClass();
            program.Init(Context);
            firmaComboBox.Properties.Items.Clear();
            firmaComboBox.Properties.Items.AddRange(program.Firmy.ToArray());
            // A null or empty default leaves nothing selected. A default missing from the list is
            // still shown, and IsFormValid then rejects it.
            if (!string.IsNullOrEmpty(defaultFirma))
            {
                firmaComboBox.EditValue = defaultFirma;
            }
        }

        protected override bool IsFormValid()
        {
            // The combo accepts typed text, so its value is checked against Firmy. A value that is
            // not a string becomes null and fails the same way.
            var firma = firmaComboBox.EditValue as string;
            if (string.IsNullOrEmpty(firma) || !program.Firmy.Contains(firma))
            {
                CommonDialogs.MessageBoxError("Nie znaleziono firmy " + firma);
                return false;
            }
            return true;
        }

        protected override void OnOkClick()
        {
            var firma = (string)firmaComboBox.EditValue;
            string err;
            bool ok;
            try
            {
                // Only the company is passed to Zaloguj; the other arguments are empty, false or
                // null. An exception is turned into err, so both kinds of failure show the same
                // message.
                ok = program.Zaloguj(string.Empty, firma, string.Empty, string.Empty, false, null, out err);
            }
            catch (Exception ex)
            {
                ok = false;
                err = ex.Message;
            }
            if (!ok)
            {
                CommonDialogs.MessageBoxError("Nie udało się zalogować do firmy " + firma + ": " + err);
                // Returning without setting DialogResult keeps the dialog open so another company
                // can be chosen.
                return;
            }
            // LOGIN_FIRM is set only after a successful login.
            program.LOGIN_FIRM = firma;
            var dzis = DateTime.Today;
            // The period runs from the first of the current month to today. On the 17th, for
            // example, DataOd and OkresRoboczy are the 1st and DataDo is the 17th.
            DialogItemResult = new LoginFkDialogResult
            {
                ProgramFK = program,
                DataOd = new DateTime(dzis.Year, dzis.Month, 1),
                DataDo = dzis,
                OkresRoboczy = new DateTime(dzis.Year, dzis.Month, 1)
            };
            // The login options are added to the result before setting DialogResult closes the
            // dialog.
            opcje.Wypelnij(DialogItemResult);
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Shows a Symfonia login window. LoadForm creates and initialises SageFiKClass, Filtruj fills the
 * company list from its FirmyAll narrowed by the filter text, IsFormValid accepts only a company
 * from that full list, and OnOkClick logs into it and builds the LoginFkDialogResult. ShowLoginDlg
 * is the entry point: it returns that result, or null when the window is not closed with OK.
 * SetDefaultFirma has to be called before the window loads for the company to be preselected.
 */
using Common.UI;
using Common.UI.Dialogs;
using Common.UI.Controls;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common.Symfonia.Dialogs
{
    /// <summary>
    /// Logowanie do Symfonii: wybór firmy z listy firm serwera z ustawień (SageSetting), zawężanej
    /// filtrem. Firma spoza listy albo błąd logowania (np. złe hasło serwera) zostawia okno otwarte z
    /// komunikatem.
    /// </summary>
    public class LoginSageSymfoniaFilterDialog : BaseOkDialog, ILoginFkDialog
    {
        private readonly LabelControl filtrLabel;
        private readonly TextEdit filtrTextEdit;
        private readonly LabelControl firmaLabel;
        private readonly ComboBoxEdit firmaComboBox;
        /// <summary>
        /// Options panel placed under the filter and company rows. Its height is added to the
        /// window height, and on OK it fills in its own part of the result.
        /// </summary>
        private readonly OpcjeLogowaniaFk opcje = new OpcjeLogowaniaFk(true, true) { Location = new Point(0, 85) };
        private string defaultFirma;
        /// <summary>
        /// Created in LoadForm, so it stays null until the window loads; Program exposes it to
        /// callers.
        /// </summary>
        private SageFiKClass program;

        public LoginSageSymfoniaFilterDialog()
        {
            Text = "Logowanie do Symfonii";
            ClientSize = new Size(380, 160 + opcje.Height);
            filtrLabel = new LabelControl { Name = "filtrLabel", Text = "Filtr:", Location = new Point(12, 18), AutoSize = true };
            filtrTextEdit = new TextEdit { Name = "filtrTextEdit", Location = new Point(80, 14), Width = 280 };
            firmaLabel = new LabelControl { Name = "firmaLabel", Text = "Firma:", Location = new Point(12, 52), AutoSize = true };
            firmaComboBox = new ComboBoxEdit { Name = "firmaComboBox", Location = new Point(80, 48), Width = 280 };
            // Filtruj copes with program being null, as it is before LoadForm runs.
            filtrTextEdit.EditValueChanged += (s, e) => Filtruj();
            mainPanel.Controls.Add(filtrLabel);
            mainPanel.Controls.Add(filtrTextEdit);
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
            return ShowDialog() == DialogResult.OK ? DialogItemResult : null;
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            program = new SageFiKClass();
            try
            {
                // If Init throws, the error is shown and the window still opens. Filtruj then
                // lists nothing when FirmyAll is null, and IsFormValid rejects every choice.
                program.Init(Context);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.GetBaseException().Message);
            }
            Filtruj();
            if (!string.IsNullOrEmpty(defaultFirma))
            {
                // Set after the list is filled. A company missing from FirmyAll can still appear
                // here, but IsFormValid rejects it.
                firmaComboBox.EditValue = defaultFirma;
            }
        }

        /// <summary>
        /// Firmy, których nazwa zawiera tekst filtra (bez względu na wielkość liter).
        /// </summary>
        private void Filtruj()
        {
            // Example: filter "ab" keeps "ABC" and "Lab" and drops "XYZ". An empty filter keeps
            // every company, as IndexOf of an empty string returns 0. Matches are sorted by name.
            var filtr = (filtrTextEdit.Text ?? string.Empty).Trim();
            firmaComboBox.Properties.Items.Clear();
            if (program?.FirmyAll == null)
            {
                return;
            }
            firmaComboBox.Properties.Items.AddRange(program.FirmyAll
                .Where(f => f.IndexOf(filtr, StringComparison.InvariantCultureIgnoreCase) > -1)
                .OrderBy(f => f).ToArray());
        }

        protected override bool IsFormValid()
        {
            var firma = firmaComboBox.EditValue as string;
            // The company is checked against the full list, not only the filtered one. An empty
            // choice gives the message with no name after it.
            if (string.IsNullOrEmpty(firma) || program.FirmyAll == null || !program.FirmyAll.Contains(firma))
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
                // Login goes by the company name alone. An exception from Zaloguj is handled like
                // a false result: its message is shown and the window stays open.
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
                return;
            }
            // Written only after a successful login.
            program.LOGIN_FIRM = firma;
            // Example: on the 15th of a month, DataOd and OkresRoboczy are the 1st of that month
            // and DataDo is the 15th.
            var dzis = DateTime.Today;
            DialogItemResult = new LoginFkDialogResult
            {
                ProgramFK = program,
                DataOd = new DateTime(dzis.Year, dzis.Month, 1),
                DataDo = dzis,
                OkresRoboczy = new DateTime(dzis.Year, dzis.Month, 1)
            };
            opcje.Wypelnij(DialogItemResult);
            DialogResult = DialogResult.OK;
        }
    }
}

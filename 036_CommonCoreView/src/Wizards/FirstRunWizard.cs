/*
 * Checks the entered key on Finish: the key is exchanged for a session key, which yields the
 * licensed program types, and a non-empty list leads to saving the key, updating
 * context_app.Licencja and committing one type. Cancel or any exception ends the form with
 * DialogResult.Cancel, while an empty key keeps the wizard open.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.Functions;
using Common.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.Lang;

namespace Common.Core.View.Wizards
{
    /// <summary>
    /// Pierwsze uruchomienie: brak zapisanego klucza licencji. Pyta o klucz i sprawdza go w
    /// serwisie licencji (LicenseValidator); klucz przyjęty zapisuje w Konfiguracji razem z danymi
    /// licencji i kończy z OK. Odmowa serwisu kończy kreatora z Cancel po komunikacie.
    /// </summary>
    public class FirstRunWizard : XtraForm
    {
        private readonly ContextApp context_app;
        private WizardControl wizardControl;
        private WizardPage kluczPage;
        private LabelControl kluczLabel;
        private TextEdit kluczEdit;

        public FirstRunWizard(ContextApp context_app)
        {
            this.context_app = context_app;

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            wizardControl = new WizardControl();
            kluczPage = new WizardPage();
            kluczLabel = new LabelControl();
            kluczEdit = new TextEdit();

            kluczLabel.Name = "kluczLabel";
            kluczLabel.Text = "Klucz licencji:";
            kluczLabel.Location = new System.Drawing.Point(20, 20);

            kluczEdit.Name = "kluczEdit";
            kluczEdit.Location = new System.Drawing.Point(20, 45);
            kluczEdit.Size = new System.Drawing.Size(400, 22);

            kluczPage.Name = "kluczPage";
            kluczPage.Text = "Licencja programu";
            kluczPage.DescriptionText = "Podaj klucz licencji programu";
            kluczPage.Controls.Add(kluczLabel);
            kluczPage.Controls.Add(kluczEdit);

            wizardControl.Name = "wizardControl";
            wizardControl.Dock = DockStyle.Fill;
            wizardControl.FinishText = "&Zakończ";
            wizardControl.CancelText = "Anuluj";
            wizardControl.NextText = "&Dalej >";
            wizardControl.PreviousText = "< &Wstecz";
            wizardControl.Pages.Add(kluczPage);
            wizardControl.FinishClick += WizardControl_FinishClick;
            wizardControl.CancelClick += WizardControl_CancelClick;

            Name = "FirstRunWizard";
            Text = "Pierwsze uruchomienie";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(480, 220);
            Controls.Add(wizardControl);
        }

        private void WizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void WizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            // Trim keeps stray spaces out of the key that is sent and saved, and a key made only
            // of spaces counts as empty.
            string klucz = kluczEdit.Text.Trim();

            if (string.IsNullOrEmpty(klucz))
            {
                CommonDialogs.MessageBoxInfo(MainLang.license_no);
                // Cancelling the finish keeps the wizard on its page so the key can be entered
                // again.
                e.Cancel = true;
                return;
            }

            try
            {
                LicenseValidator lv = new LicenseValidator(context_app);

                var programy = lv.GetListOfPrograms(lv.GetSessionKeyByUserKey(klucz));

                // An empty list of licensed programs is turned into an exception, so the catch
                // below shows it and closes the form with Cancel.
                if (programy.Count == 0)
                {
                    throw new Exception(string.Format(MainLang.BrakLicencjiDlaProgramuKsiegowego, context_app.Licencja.ProgramFKTyp.DescriptionAttr()));
                }

                // The type already in the license is kept if the key covers it; otherwise the
                // first one in the list wins, so a stored A with the list [B, C] gives B.
                ProgramFKTyp typ = programy.Contains(context_app.Licencja.ProgramFKTyp) ? context_app.Licencja.ProgramFKTyp : programy.First();

                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MELTALIXSerialKey, klucz, context_app.DbSession);
                context_app.Licencja.KluczMeltalix = klucz;
                context_app.Licencja.ProgramFKTyp = typ;
                lv.CommitLicense(typ);

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);

                DialogResult = DialogResult.Cancel;
            }
        }
    }
}

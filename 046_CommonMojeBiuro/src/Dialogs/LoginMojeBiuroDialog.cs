/*
 * Shows a company picker with login options. On load it creates a MojeBiuroClass, initialises it
 * from Context and fills the combo from FirmyAll. OK repeats that load if it failed, logs into the
 * chosen company, and passes the logged-in program with a current-month date range to the caller
 * through DialogItemResult. The options panel then adds its own settings to that result.
 */
using Common.UI;
using Common.UI.Dialogs;
using Common.UI.Controls;
using DevExpress.XtraEditors;
using Meltalix.Data.Items;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.MojeBiuro.Dialogs
{
    /// <summary>
    /// Logowanie do MojeBiuro: lista firm użytkownika pobrana z serwisu (adres i token z
    /// konfiguracji), wybór firmy. Błąd serwisu albo nieznana firma zostawia okno otwarte z
    /// komunikatem.
    /// </summary>
    public class LoginMojeBiuroDialog : BaseOkDialog
    {
        private readonly LabelControl firmaLabel;
        private readonly ComboBoxEdit firmaComboBox;
        /// <summary>
        /// The options panel sits below the company row at y = 50, and the constructor adds its
        /// height to the window's client height.
        /// </summary>
        private readonly OpcjeLogowaniaFk opcje = new OpcjeLogowaniaFk(false, true) { Location = new Point(0, 50) };

        public LoginMojeBiuroDialog()
        {
            Text = "Logowanie do MojeBiuro";
            ClientSize = new Size(380, 130 + opcje.Height);
            firmaLabel = new LabelControl { Name = "firmaLabel", Text = "Firma:", Location = new Point(12, 18), AutoSize = true };
            firmaComboBox = new ComboBoxEdit { Name = "firmaComboBox", Location = new Point(80, 14), Width = 280 };
            mainPanel.Controls.Add(firmaLabel);
            mainPanel.Controls.Add(firmaComboBox);
            mainPanel.Controls.Add(opcje);
        }

        /// <summary>
        /// Zaladuj sets this to null when it fails, and OnOkClick uses that to decide whether to
        /// load again.
        /// </summary>
        public MojeBiuroClass ProgramFK { get; private set; }
        public LoginFkDialogResult DialogItemResult { get; private set; }

        protected override void LoadForm()
        {
            base.LoadForm();
            Zaladuj();
        }

        /// <summary>
        /// Łączy z serwisem i wypełnia listę firm; false z komunikatem, gdy serwis odmówił.
        /// </summary>
        private bool Zaladuj()
        {
            try
            {
                ProgramFK = new MojeBiuroClass();
                ProgramFK.Init(Context);
                firmaComboBox.Properties.Items.Clear();
                firmaComboBox.Properties.Items.AddRange(ProgramFK.FirmyAll.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                ProgramFK = null;
                CommonDialogs.MessageBoxError(ex.GetBaseException().Message);
                return false;
            }
        }

        protected override void OnOkClick()
        {
            // A load that failed when the form opened is retried here, and if it fails again the
            // dialog stays open.
            if (ProgramFK == null && !Zaladuj())
            {
                return;
            }
            // This is null when nothing is selected, and that null is passed on to Zaloguj and
            // LOGIN_FIRM as it is.
            var firma = firmaComboBox.EditValue as string;
            string err;
            try
            {
                // Only the company name is passed; the other arguments are null or false.
                ProgramFK.Zaloguj(null, firma, null, null, false, null, out err);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError("Nie udało się zalogować do firmy " + firma + ": " + ex.GetBaseException().Message);
                return;
            }
            // A non-empty err is only shown, and the code then goes on to set the company and
            // close with OK.
            if (!string.IsNullOrEmpty(err))
            {
                CommonDialogs.MessageBoxError(err);
            }
            ProgramFK.LOGIN_FIRM = firma;
            var dzis = DateTime.Today;
            // If today is the 15th of a month, DataOd and OkresRoboczy are the 1st of that month
            // and DataDo is the 15th.
            DialogItemResult = new LoginFkDialogResult
            {
                ProgramFK = ProgramFK,
                DataOd = new DateTime(dzis.Year, dzis.Month, 1),
                DataDo = dzis,
                OkresRoboczy = new DateTime(dzis.Year, dzis.Month, 1)
            };
            // The options panel must write its settings before DialogResult closes the dialog, so
            // the caller reads a complete result.
            opcje.Wypelnij(DialogItemResult);
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Dialog for sending one SMS. The phone number comes from a drop-down that also accepts typed
 * text, a template list fills the message box, and the text stays editable. Validation marks an
 * empty number or blank text. On accept, the dialog builds an SMSSender from configuration values,
 * with the password value passed through Converters.Decrypt, and sends the message. Only a
 * successful send sets DialogResult OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Enums;
using Common.Functions;
using Common.UI;
using Common.UI.Dialogs;
using Meltalix.Business.Sms;
using Meltalix.DB;
using SMSApi;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Wysyłka SMS: numer (z listy lub wpisany), szablon wypełniający treść, treść do poprawy.
    /// "Wyślij" wysyła przez SMSApi z danymi konta z konfiguracji (SmsApiLogin, SmsApiPass,
    /// SmsApiSenderName); okno zamyka się z OK dopiero po wysłaniu.
    /// </summary>
    public class SmsDialog : BaseOkCancelDialog
    {
        private readonly ComboBox telefonCombo;
        private readonly ComboBox szablonCombo;
        private readonly TextBox trescEdit;

        /// <summary>
        /// The number is trimmed, so a number made only of spaces counts as empty in IsFormValid.
        /// </summary>
        public string Telefon => telefonCombo.Text.Trim();

        public string Wiadomosc => trescEdit.Text;

        public SmsDialog(List<string> telefony, List<SmsDaneClass> szablony) : base("Wyślij")
        {
            Text = "Wyślij SMS";
            // DropDown style lets the user type a number that is not on the list.
            telefonCombo = new ComboBox { Name = "telefonCombo", Location = new Point(100, 12), Width = 260, DropDownStyle = ComboBoxStyle.DropDown };
            szablonCombo = new ComboBox { Name = "szablonCombo", Location = new Point(100, 42), Width = 260, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Nazwa" };
            trescEdit = new TextBox { Name = "trescEdit", Location = new Point(100, 72), Size = new Size(260, 120), Multiline = true };
            mainPanel.Controls.Add(new Label { Text = "Telefon", Location = new Point(12, 15), AutoSize = true });
            mainPanel.Controls.Add(new Label { Text = "Szablon", Location = new Point(12, 45), AutoSize = true });
            mainPanel.Controls.Add(new Label { Text = "Treść", Location = new Point(12, 75), AutoSize = true });
            mainPanel.Controls.Add(telefonCombo);
            mainPanel.Controls.Add(szablonCombo);
            mainPanel.Controls.Add(trescEdit);
            ClientSize = new Size(380, 250);

            // Both lists must be non-null. With an empty list, nothing is selected.
            telefonCombo.Items.AddRange(telefony.ToArray());
            if (telefonCombo.Items.Count > 0)
                telefonCombo.SelectedIndex = 0;
            // The handler is subscribed before the templates are added, so selecting index 0 below
            // already fills the text box. Every later template change overwrites what the user
            // typed.
            szablonCombo.SelectedIndexChanged += (s, e) =>
            {
                if (szablonCombo.SelectedItem is SmsDaneClass sms)
                    trescEdit.Text = sms.Wiadomosc;
            };
            szablonCombo.Items.AddRange(szablony.ToArray());
            if (szablonCombo.Items.Count > 0)
                szablonCombo.SelectedIndex = 0;
        }

        protected override bool IsFormValid()
        {
            // Old marks are cleared first. Both fields are checked, so both errors can show at
            // once.
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrEmpty(Telefon))
                m_ErrorProvider.SetError(telefonCombo, "Wpisz numer telefonu");
            if (string.IsNullOrWhiteSpace(trescEdit.Text))
                m_ErrorProvider.SetError(trescEdit, "Wpisz treść wiadomości");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            // A new sender is built from the current configuration on every click.
            var sender = new SMSSender(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsUser),
                Converters.Decrypt(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsPass)),
                KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsFrom));
            if (!sender.Send(trescEdit.Text, Telefon))
            {
                CommonDialogs.MessageBoxError(sender.ErrorMsg);
                // Returning without setting DialogResult keeps the dialog open for another try.
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

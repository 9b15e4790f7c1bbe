/*
 * Shared base for sending a message to a client. The constructor builds a recipient box and a
 * multiline body, and subclasses fill them in LoadForm and implement Wyslij. OnOkClick calls
 * Wyslij and closes with OK only if it returns without an exception. IsFormValid guards the
 * recipient field using the error text supplied by the subclass.
 */
using Common.UI;
using Common.UI.Dialogs;
using System;
using System.Windows.Forms;
using Zeus.Utils;
using Zeus.Utils.Items;

namespace Zeus.View.Dialogs
{
    /// <summary>
    /// Wiadomość do klienta o wysłanym zestawie (e-mail, SMS): odbiorca i treść z szablonu (do
    /// poprawienia przed wysłaniem); bez odbiorcy wysyłka jest wstrzymana.
    /// </summary>
    public abstract class MessageSendDialog : BaseOkCancelDialog
    {
        protected readonly ZeusResultItem item;
        protected readonly PlatnikClass platnikClass;
        protected readonly TextBox odbiorcaEdit;
        protected readonly TextBox trescEdit;
        /// <summary>
        /// Error text shown beside the recipient box when it is blank; each message kind supplies
        /// its own.
        /// </summary>
        private readonly string brakOdbiorcy;

        protected MessageSendDialog(ZeusResultItem item, PlatnikClass platnikClass, string tytul, string odbiorca, string brakOdbiorcy) : base("Wyślij")
        {
            this.item = item;
            this.platnikClass = platnikClass;
            this.brakOdbiorcy = brakOdbiorcy;
            Text = tytul;
            ClientSize = new System.Drawing.Size(480, 340);
            // The subclass chooses the box name, for example adresEdit for e-mail or telefonEdit
            // for SMS.
            odbiorcaEdit = new TextBox { Name = odbiorca, Dock = DockStyle.Top };
            trescEdit = new TextBox { Name = "trescEdit", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            mainPanel.Controls.Add(trescEdit);
            mainPanel.Controls.Add(odbiorcaEdit);
        }

        /// <summary>
        /// Wysyłka wiadomości do odbiorcy
        /// </summary>
        protected abstract void Wyslij();

        protected override bool IsFormValid()
        {
            // Whitespace-only input, such as three spaces, counts as blank. Setting an empty
            // string clears an earlier error once the field is filled.
            m_ErrorProvider.SetError(odbiorcaEdit, string.IsNullOrWhiteSpace(odbiorcaEdit.Text) ? brakOdbiorcy : string.Empty);
            return !string.IsNullOrWhiteSpace(odbiorcaEdit.Text);
        }

        protected override void OnOkClick()
        {
            try
            {
                // If sending throws, the error is shown and DialogResult stays unset, so the
                // dialog remains open for another try.
                Wyslij();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }
    }
}

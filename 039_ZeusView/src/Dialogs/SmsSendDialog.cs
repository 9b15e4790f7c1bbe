using Common.UI;
using Common.UI.Dialogs;
using System;
using System.Windows.Forms;
using Zeus.Utils;
using Zeus.Utils.Helpers;
using Zeus.Utils.Items;

namespace Zeus.View.Dialogs
{
    /// <summary>
    /// SMS do klienta o wysłanym zestawie: telefon klienta i treść z szablonu SMS (do
    /// poprawienia przed wysłaniem); bez numeru telefonu wysyłka jest wstrzymana.
    /// </summary>
    public class SmsSendDialog : BaseOkCancelDialog
    {
        private readonly ZeusResultItem item;
        private readonly PlatnikClass platnikClass;
        private readonly TextBox telefonEdit;
        private readonly TextBox trescEdit;

        public SmsSendDialog(ZeusResultItem item, PlatnikClass platnikClass) : base("Wyślij")
        {
            this.item = item;
            this.platnikClass = platnikClass;
            Text = "Wyślij SMS";
            ClientSize = new System.Drawing.Size(480, 340);
            telefonEdit = new TextBox { Name = "telefonEdit", Dock = DockStyle.Top };
            trescEdit = new TextBox { Name = "trescEdit", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            mainPanel.Controls.Add(trescEdit);
            mainPanel.Controls.Add(telefonEdit);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            telefonEdit.Text = item.Klient?.Klient?.Telefon ?? string.Empty;
            try
            {
                var msg = MessageHelper.GetMessageTextFromSzablonSms(Context.DbSession, item.PlikKedu);
                trescEdit.Text = msg.Tresc;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.SetError(telefonEdit, string.IsNullOrWhiteSpace(telefonEdit.Text) ? "Podaj numer telefonu" : string.Empty);
            return !string.IsNullOrWhiteSpace(telefonEdit.Text);
        }

        protected override void OnOkClick()
        {
            try
            {
                var sender = new SmsSender();
                sender.Init(platnikClass, Context, Context.DbSession);
                sender.Send(trescEdit.Text, telefonEdit.Text.Trim(), item.PlikKedu);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }
    }
}

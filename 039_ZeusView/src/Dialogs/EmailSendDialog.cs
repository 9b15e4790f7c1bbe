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
    /// E-mail do klienta o wysłanym zestawie: adres klienta i treść z szablonu e-mail (do
    /// poprawienia przed wysłaniem); bez adresu wysyłka jest wstrzymana.
    /// </summary>
    public class EmailSendDialog : BaseOkCancelDialog
    {
        private readonly ZeusResultItem item;
        private readonly PlatnikClass platnikClass;
        private readonly TextBox adresEdit;
        private readonly TextBox tematEdit;
        private readonly TextBox trescEdit;

        public EmailSendDialog(ZeusResultItem item, PlatnikClass platnikClass) : base("Wyślij")
        {
            this.item = item;
            this.platnikClass = platnikClass;
            Text = "Wyślij e-mail";
            ClientSize = new System.Drawing.Size(480, 340);
            adresEdit = new TextBox { Name = "adresEdit", Dock = DockStyle.Top };
            tematEdit = new TextBox { Name = "tematEdit", Dock = DockStyle.Top };
            trescEdit = new TextBox { Name = "trescEdit", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            mainPanel.Controls.Add(trescEdit);
            mainPanel.Controls.Add(tematEdit);
            mainPanel.Controls.Add(adresEdit);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            adresEdit.Text = item.Klient?.Klient?.Email ?? string.Empty;
            try
            {
                var msg = MessageHelper.GetMessageTextFromSzablonEmail(Context.DbSession, item.PlikKedu);
                tematEdit.Text = msg.Temat;
                trescEdit.Text = msg.Tresc;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.SetError(adresEdit, string.IsNullOrWhiteSpace(adresEdit.Text) ? "Podaj adres e-mail" : string.Empty);
            return !string.IsNullOrWhiteSpace(adresEdit.Text);
        }

        protected override void OnOkClick()
        {
            try
            {
                var sender = new EmailSender();
                sender.Init(platnikClass, Context, Context.DbSession);
                sender.Send(trescEdit.Text, tematEdit.Text, item.PlikKedu, adresEdit.Text.Trim());
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }
    }
}

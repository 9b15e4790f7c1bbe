/*
 * Builds the e-mail variant of the message dialog. The base class supplies the recipient and body
 * boxes, validation and send-on-OK. This class adds a subject box, fills all three fields on load
 * and passes them to an EmailSender.
 */
using Common.UI;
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
    public class EmailSendDialog : MessageSendDialog
    {
        private readonly TextBox tematEdit;

        public EmailSendDialog(ZeusResultItem item, PlatnikClass platnikClass) : base(item, platnikClass, "Wyślij e-mail", "adresEdit", "Podaj adres e-mail")
        {
            tematEdit = new TextBox { Name = "tematEdit", Dock = DockStyle.Top };
            mainPanel.Controls.Add(tematEdit);
            // Child order decides the docking layout, so the subject box is moved from the end of
            // the collection to index 1.
            mainPanel.Controls.SetChildIndex(tematEdit, 1);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // A missing link anywhere in the client chain gives an empty address, which
            // IsFormValid then rejects.
            odbiorcaEdit.Text = item.Klient?.Klient?.Email ?? string.Empty;
            try
            {
                var msg = MessageHelper.GetMessageTextFromSzablonEmail(Context.DbSession, item.PlikKedu);
                tematEdit.Text = msg.Temat;
                trescEdit.Text = msg.Tresc;
            }
            catch (Exception ex)
            {
                // A failed template lookup only shows the error, so the user can still type the
                // subject and body by hand.
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        protected override void Wyslij()
        {
            var sender = new EmailSender();
            sender.Init(platnikClass, Context, Context.DbSession);
            // The address is trimmed here, while validation only checked that it was not blank.
            sender.Send(trescEdit.Text, tematEdit.Text, item.PlikKedu, odbiorcaEdit.Text.Trim());
        }
    }
}

using Common.UI;
using System;
using Zeus.Utils;
using Zeus.Utils.Helpers;
using Zeus.Utils.Items;

namespace Zeus.View.Dialogs
{
    /// <summary>
    /// SMS do klienta o wysłanym zestawie: telefon klienta i treść z szablonu SMS (do
    /// poprawienia przed wysłaniem); bez numeru telefonu wysyłka jest wstrzymana.
    /// </summary>
    public class SmsSendDialog : MessageSendDialog
    {
        public SmsSendDialog(ZeusResultItem item, PlatnikClass platnikClass) : base(item, platnikClass, "Wyślij SMS", "telefonEdit", "Podaj numer telefonu")
        {
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            odbiorcaEdit.Text = item.Klient?.Klient?.Telefon ?? string.Empty;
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

        protected override void Wyslij()
        {
            var sender = new SmsSender();
            sender.Init(platnikClass, Context, Context.DbSession);
            sender.Send(trescEdit.Text, odbiorcaEdit.Text.Trim(), item.PlikKedu);
        }
    }
}

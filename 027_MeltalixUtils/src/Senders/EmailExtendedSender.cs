/*
 * Sends an email with either a body given by the caller or one built from an e-mail template that
 * the user picks in a dialog.
 */
using Common.Core.View.Dialogs;
using Common.Enums;
using Common.Functions;
using Meltalix.Business.Sms;
using Meltalix.DB.Model;
using Meltalix.Lang;
using NHibernate;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Meltalix.Utils.Senders
{
    public class EmailExtendedSender : SenderCore
    {
        public static void SendMail(ISession session, RodzajSzablonu rodzaj, string email, Dictionary<string, string> values, string body = "", string title = "")
        {
            // Templates are loaded only when no body is passed. A title passed without a body is
            // overwritten by the chosen template's title if the user confirms.
            if (string.IsNullOrEmpty(body))
            {
                List<Szablony> temp = session.Query<Szablony>().Where(r => r.Typ.ToUpper() == "E-MAIL").ToList();
                temp = SearchSzablon(rodzaj, temp);
                List<SmsDaneClass> sms = new List<SmsDaneClass>();
                foreach (Szablony s in temp)
                {
                    // Each template is rendered with the placeholder values up front, so the
                    // dialog lists finished messages.
                    sms.Add(new SmsDaneClass(s.Rodzaj, s.Tresc, GetMessage(s.Tresc, values), s.Nazwa, s.TytulMsg));
                }

                DynamicParametersDialog dialog = new DynamicParametersDialog();
                dialog.Init("Wybiersz szablon", "Szablon", sms.Cast<object>().ToList(), "Nazwa", "Nazwa", new string[] { "Nazwa" });

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    body = ((SmsDaneClass)dialog.SelectedItem).Wiadomosc;
                    title = (dialog.SelectedItem as SmsDaneClass).Title;
                }
            }
            // If the dialog is cancelled, or the chosen template renders to empty text, body stays
            // empty and no mail is sent.
            if (!string.IsNullOrEmpty(body))
            {
                Mailer.MailClient.SendEmailDefualtClient(email, title, body);
            }
        }
    }
}

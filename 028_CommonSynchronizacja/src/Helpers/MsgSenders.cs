/*
 * Handles interactive sending of a tax reminder to one contractor. Both methods load the templates
 * for their channel, narrow them to the group that fits the declaration type, and fill each
 * template with the tax values. Email lets the user pick a template and sends it to the
 * contractor's address; SMS hands the filled templates and the phone number to SmsDialog. After a
 * successful send, both record it in the client schedule through GrafikAdder, and SMS also writes
 * a Logs row when a user is logged in.
 */
using Common.Core.View.Dialogs;
using Common.Enums;
using Common.UI;
using Meltalix.Business;
using Meltalix.Business.Sms;
using Meltalix.DB.Model;
using Meltalix.Data.Items;
using Meltalix.Lang;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Synchronizacja.Helpers
{
    public class MsgSenders
    {
        public static void SendMail(ContextApp context, Podatek p, Kontrahenci knt, string okres)
        {
            // Template type is compared case-insensitively by lowercasing it against "e-mail".
            List<Szablony> temp = context.DbSession.Query<Szablony>().Where(r => r.Typ.ToLower() == "e-mail").ToList();

            // For declaration types with no template group, the list becomes empty and the dialog
            // has nothing to offer.
            temp = SearchSzablon(p.Typ, temp);

            List<SmsDaneClass> dd = new List<SmsDaneClass>();

            foreach (Szablony s in temp)
            {
                // Each entry keeps both the raw template text and the filled message; only the
                // filled message is mailed.
                dd.Add(new SmsDaneClass(s.Rodzaj, s.Tresc, MessageBodyHelper.GetMessage(s, p), s.Nazwa, s.TytulMsg));
            }

            DynamicParametersDialog dialog = new DynamicParametersDialog();
            dialog.Init("Wybierz szablon", "Szablon", dd.Cast<object>().ToList(), "Nazwa", "Nazwa", new string[] { "Nazwa" });

            // Cancelling returns before anything is sent or recorded.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var sms_dane = (SmsDaneClass)dialog.SelectedItem;

            // The address is checked only after a template has been chosen; if it is missing, an
            // info box is shown and nothing is sent or recorded.
            if (string.IsNullOrEmpty(knt.Email))
            {
                CommonDialogs.MessageBoxInfo(string.Format(MainLang.CustomerNoEmain, knt.OptimaLogin));
                return;
            }

            string title = (dialog.SelectedItem as SmsDaneClass).Title;

            // Templates without a subject fall back to the standard subject, as in MessageSender.
            if (string.IsNullOrEmpty(title))
                title = "Podatki do zapłaty";

            Mailer.MailClient.SendEmailDefualtClient(knt.Email, title, sms_dane.Wiadomosc);

            // The schedule is updated only after the mail call returns, so a send that throws is
            // not recorded.
            GrafikAdder.AddSendItem(context.DbSession, knt, okres, TypWysylkiOnline.Email, p.Typ, true);
        }

        public static void SendSms(ContextApp context, Podatek p, Kontrahenci knt, string okres)
        {
            List<Szablony> temp = context.DbSession.Query<Szablony>().Where(r => r.Typ.ToUpper() == "SMS").ToList();

            temp = SearchSzablon(p.Typ, temp);

            List<SmsDaneClass> dd = new List<SmsDaneClass>();

            foreach (Szablony s in temp)
            {
                dd.Add(new SmsDaneClass(s.Rodzaj, s.Tresc, MessageBodyHelper.GetMessage(s, p), s.Nazwa, s.TytulMsg));
            }

            // When the contractor has no stored number, the dialog gets an empty list.
            List<string> phone = new List<string>();

            if (!string.IsNullOrEmpty(knt.Telefon))
                phone.Add(knt.Telefon);

            SmsDialog dialog = new SmsDialog(phone, dd);

            // An OK result from the dialog is treated as a completed send, which updates the
            // schedule and triggers the log entry.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                GrafikAdder.AddSendItem(context.DbSession, knt, okres, TypWysylkiOnline.SMS, p.Typ, true);

                Logs log = new Logs()
                {
                    ExecDate = DateTime.Now,
                    Query = "Wysłano wiadomość sms do " + dialog.Telefon,
                    TableName = ""
                };

                // Without a logged-in user, no log row is written, but the schedule update above
                // has already been committed.
                if (context.LoginUser != null)
                {
                    using (var transaction = context.DbSession.BeginTransaction())
                    {

                        log.UserLogin = context.LoginUser.Name;

                        context.DbSession.Save(log);

                        transaction.Commit();
                    }
                }

                CommonDialogs.MessageBoxInfo(MainLang.message_sent);
            }
        }

        /// <summary>
        /// Narrows templates by their Rodzaj: VAT7 and VAT-9M keep "VAT"; the PIT types keep "PIT"
        /// and "PIT4"; ZUS DRA keeps "ZUS" and "ZUS_Razem"; PPK keeps "PPK". Any other type, CIT8
        /// included, empties the list in place.
        /// </summary>
        private static List<Szablony> SearchSzablon(TypDeklaracji typ, List<Szablony> temp)
        {
            switch (typ)
            {
                case TypDeklaracji.VAT7:
                case TypDeklaracji.VAT_9M:
                    temp = temp.Where(t => t.Rodzaj == "VAT").ToList();
                    break;
                case TypDeklaracji.PIT4:
                case TypDeklaracji.PIT5_L:
                case TypDeklaracji.PIT28:
                case TypDeklaracji.PIT36_L:
                    temp = temp.Where(t => t.Rodzaj == "PIT" || t.Rodzaj == "PIT4").ToList();
                    break;
                case TypDeklaracji.ZUS_DRA:
                    temp = temp.Where(t => t.Rodzaj == "ZUS" || t.Rodzaj == "ZUS_Razem").ToList();
                    break;
                case TypDeklaracji.PPK:
                    temp = temp.Where(t => t.Rodzaj == "PPK").ToList();
                    break;
                default:
                    temp.Clear();
                    break;
            }

            return temp;
        }
    }
}

/*
 * Lets the user pick a rendered SMS template for one phone number in an SmsDialog and logs the
 * send on confirmation. The synchronisation configuration must be set before anything is loaded.
 * If it is not set, an error is shown and the method returns.
 */
using Common.Core.View.Dialogs;
using Common.Enums;
using Common.Functions;
using Common.UI;
using Meltalix.Business;
using Meltalix.Business.Sms;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Meltalix.Utils.Senders
{
    public class SmsSender : SenderCore
    {
        public static void SendSms(ContextApp context, RodzajSzablonu rodzaj, string telefon, Dictionary<string, string> values)
        {
            if (string.IsNullOrEmpty(KonfiguracjaTableHelper.KonfiguracjaSynchronizacji))
            {
                CommonDialogs.MessageBoxError(MainLang.error_connect_sms);
                return;
            }

            // Only templates whose type is SMS in any letter case, and then only those of the
            // requested kind, are offered.
            List<Szablony> temp = context.DbSession.Query<Szablony>().Where(r => r.Typ.ToUpper() == "SMS").ToList();
            temp = SearchSzablon(rodzaj, temp);List<SmsDaneClass> sms = new List<SmsDaneClass>();
                foreach (Szablony s in temp)
                {
                    sms.Add(new SmsDaneClass(s.Rodzaj, s.Tresc, GetMessage(s.Tresc, values), s.Nazwa, s.TytulMsg));
                }

            SmsDialog dialog = new SmsDialog(new List<string> { telefon }, sms);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Logs log = new Logs
                {
                    ExecDate = DateTime.Now,
                    Query = string.Format(MainLang.message_sent_to, dialog.Telefon),
                    TableName = ""
                };

                using (var transaction = context.DbSession.BeginTransaction())
                {
                    // Without a logged-in user nothing is saved and the transaction is disposed
                    // without a commit. The sent message is still shown.
                    if (context.LoginUser != null)
                    {
                        log.UserLogin = context.LoginUser.Name;
                        context.DbSession.Save(log);
                        transaction.Commit();
                    }
                    CommonDialogs.MessageBoxInfo(MainLang.message_sent);
                }
            }
        }
    }
}

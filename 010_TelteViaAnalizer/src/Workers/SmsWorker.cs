/*
 * Stage action that schedules an SMS to the client through SMSSender with credentials from
 * configuration. It fills the plain-text template, picks a send time, and on success keeps the
 * text and number in fields so that SaveMessage, which StartWork calls afterwards, can store them
 * as a message linked to the logs. A missing phone number or a failed send surfaces as StartWork's
 * Error.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using TelteVia.Analizer.Helpers;
using TelteVia.Analizer.Items;
using SMSApi;
using TelteVia.Analizer.Workers;

namespace TelteVia.Analizer.Workers
{
    /// <summary>
    /// do wysyłania wiadomości SMS
    /// </summary>
    public class SmsWorker :CoreWorker
    {
        private readonly string sms_user = string.Empty;
        private readonly string sms_pass = string.Empty;
        private readonly string sms_name = string.Empty;

        /// <summary>
        /// Shared between AfterStartWork and SaveMessage for the same StartWork call.
        /// </summary>
        private string msg = string.Empty;
        private string telefon = string.Empty;

        public SmsWorker(ContextApp context, IProgramFKClass program) 
            : base(context, TypDzialania.SMS, program)
        {
            // dane do smsa
            sms_user = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsUser);
            // The stored password is kept encrypted in configuration and decrypted once, here.
            sms_pass = Converters.Decrypt(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsPass));
            sms_name = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.SmsFrom);
        }

        protected override void AfterStartWork(EtapWindykacji et, PodmiotWindykacjaItem p, out bool save)
        {
            if(string.IsNullOrEmpty(p.Telefon))
            {
                WorkDone = true;
                throw new Exception("Brak numeru telefonu dla klienta: " + p.Nazwa + " [" + p.KntKod + "]");
            }

            // generowanie wiadomośći
            base.AfterStartWork(et, p, out save);

            // Assigned only after the phone check, so the number stored by SaveMessage comes from
            // a client that has one.
            telefon = p.Telefon;

            msg = ItemDescHelper.GenerateMessage(et.SzablonWiadomosci.Tresc, p, "\n");
            SMSSender sender = new SMSSender(this.sms_user, this.sms_pass, this.sms_name);
             // The default is five minutes from now. TimeSpan normalises minute overflow, so at
             // 23:57 this becomes one day and 00:02, and Hours and Minutes then give 00:02.
             TimeSpan ts = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute + 5, 0);
            if (et.SendTime != null)
            {
                // SendTime is read as ticks, so only its time of day is used below.
                ts = new TimeSpan(et.SendTime.Value);
            }

            DateTime dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, ts.Hours, ts.Minutes, 0);
            
            // A time already past today moves to tomorrow. For example, a 09:00 send time at 10:00
            // schedules the next day at 09:00, as does the 00:02 case above.
            if (dt < DateTime.Now)
            {
                dt = dt.AddDays(1);
            }

            if(!et.SendWeekend)
            {
                // Without weekend sending, a Saturday or Sunday date moves on to Monday.
                while (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
                {
                    dt = dt.AddDays(1);
                }
            }
            
            if (!sender.Send(msg, dt, p.Telefon))
            {
                WorkDone = true;
                throw new Exception(sender.ErrorMsg);
            }
        }

        protected override void SaveMessage(List<WindykacjaLog> list)
        {
            base.SaveMessage(list);

            // Stores the text and number set by this worker's last AfterStartWork.
            AddMessgaeToDB(list, "Wiadomość SMS", msg, MessageTyp.SMS, telefon);
        }
    }
}

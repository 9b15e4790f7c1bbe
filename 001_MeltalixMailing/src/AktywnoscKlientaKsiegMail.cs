/*
 * Fills the "AktywnoscKsieg" template's placeholders with a name, a date and prepared rows, then
 * sends it to one recipient through MailerCore.
 */
using Meltalix.Business;
using System;

namespace Meltalix.Mailing
{
    public class AktywnoscKlientaKsiegMail : MailerCore
    {
        public AktywnoscKlientaKsiegMail(ContextApp context) : base(context, "AktywnoscKsieg") { }
        public void SendMsg(string subject, string imieNaz, DateTime data, string rows, string opiekunEmail)
        {
            if (string.IsNullOrEmpty(opiekunEmail))
                return;

            values.Add("[_IMIE_NAZWISKO_]", imieNaz);
            // The date becomes two-digit day and month and a four-digit year, joined by dashes.
            values.Add("[_DATA_]", data.ToString("dd-MM-yyyy"));
            values.Add("[_ROWS_]", rows);
            Send(subject, new[] { opiekunEmail });
        }
    }
}

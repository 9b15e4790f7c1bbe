/*
 * Fills the Nieobecnosci template with today's date, a prepared data string and a person's name,
 * then mails it to one recipient.
 */
using Common.Functions;
using Meltalix.Business;
using System;

namespace Meltalix.Mailing
{
    public class NieobecnosciMail : MailerCore
    {
        public NieobecnosciMail(ContextApp context) : base(context, "Nieobecnosci")
        {

        }

        public void SendMsg(string subject,string lista_nieobec, string imie_naz, string opiekun)
        {
            // The date is taken when the message is built.
            values.Add("[_DZIEN_]", Converters.DateToString(DateTime.Now));
            values.Add("[_DANE_]", lista_nieobec);
            values.Add("[_IMIE_NAZWISKO_]", imie_naz);
            Send(subject, new string[] { opiekun });
        }


    }
}

/*
 * Fills the PodsAktywnosci template with a name and a data string and mails it to one recipient.
 */
using Meltalix.Business;

namespace Meltalix.Mailing
{
    public class PodsumowanieAktMail:MailerCore
    {
        public PodsumowanieAktMail(ContextApp context) : base(context, "PodsAktywnosci")
        {

        }

        public void SendMsg(string subject, string imie_naz,string dane, string opiekun)
        {
            // A null or empty recipient ends the call quietly, without an exception and without
            // loading the template.
            if (string.IsNullOrEmpty(opiekun)) { return;}

            values.Add("[_IMIE_NAZWISKO_]", imie_naz);
            values.Add("[_DANE_]", dane);
            Send(subject, new string[]{opiekun });
        }


    }
}

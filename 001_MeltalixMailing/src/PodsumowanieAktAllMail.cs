/*
 * Fills the PodsAktywnosciAll template with a name and a data string and mails it to every given
 * address.
 */
using Meltalix.Business;

namespace Meltalix.Mailing
{
    public class PodsumowanieAktAllMail: MailerCore
    {
        public PodsumowanieAktAllMail(ContextApp context) : base(context, "PodsAktywnosciAll")
        {

        }

        public void SendMsg(string subject, string imie_naz, string dane, params string[] admins)
        {
            // An empty address list skips everything, including the template load.
            if (admins.Length == 0) { return; }

            values.Add("[_IMIE_NAZWISKO_]", imie_naz);
            values.Add("[_DANE_]", dane);
            Send(subject, admins);
        }
    }
}

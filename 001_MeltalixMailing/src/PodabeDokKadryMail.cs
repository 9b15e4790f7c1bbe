/*
 * Fills the PobraneDokKadry template with a name and a data string and mails it to every given
 * address.
 */
using Meltalix.Business;

namespace Meltalix.Mailing
{
    public class PodabeDokKadryMail:MailerCore
    {
        public PodabeDokKadryMail(ContextApp context) : base(context, "PobraneDokKadry")
        {

        }

        public void SendMsg(string subject,string imie_naz, string dane,params string[] admins)
        {
            // With no addresses, it returns before touching values, and no template is loaded.
            if(admins.Length == 0) { return; }

            values.Add("[_IMIE_NAZWISKO_]", imie_naz);
            values.Add("[_DANE_]", dane);
            Send(subject, admins);
        }
    }
}

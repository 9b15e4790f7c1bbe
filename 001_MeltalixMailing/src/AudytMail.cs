/*
 * Fills the "AudytEnd" template's placeholders with a name, client, error text and VAT status,
 * then mails it to the single given recipient.
 */
using Meltalix.Business;

namespace Meltalix.Mailing
{
    public class AudytMail : MailerCore
    {
        public AudytMail(ContextApp context) : base(context, "AudytEnd")
        {

        }
        public void SendMsg(string subject, string imie_naz, string klient, string errors, string status_vat, string opiekun)
        {
            // The early return skips both filling and sending when the recipient is null or empty.
            if (string.IsNullOrEmpty(opiekun))
                return;
            values.Add("[_IMIE_NAZWISKO_]", imie_naz);
            values.Add("[_KLIENT_]", klient);
            values.Add("[_ERRORS_]", errors);
            values.Add("[_STATUS_VAT_]", status_vat);

            base.Send(subject, new string[] { opiekun });
        }
    }
}

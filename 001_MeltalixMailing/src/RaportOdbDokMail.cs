/*
 * Fills the RaportOdbDok template with a name, date, client and period, plus a delivery status
 * sentence, and mails it to one recipient.
 */
using Meltalix.Business;

namespace Meltalix.Mailing
{
    public class RaportOdbDokMail:MailerCore
    {
        public RaportOdbDokMail(ContextApp context) : base(context, "RaportOdbDok")
        {

        }

        public void SendMsg(string subject,string imie_naz,string dt, bool all, string klient, string okres, string opiekun)
        {
            // A null or empty recipient skips the whole message.
            if (string.IsNullOrEmpty(opiekun)) { return; }
            values.Add("[_IMIE_NAZWISKO_]", imie_naz);
            values.Add("[_DATA_]", dt);
            values.Add("[_KLIENT_]", klient);
            values.Add("[_OKRES_]", okres);

            // The flag chooses which fixed Polish sentence fills [_MSG_]. True says all documents
            // were delivered, and false says not all have arrived yet.
            if (all)
            {
                values.Add("[_MSG_]","Wszystkie dokumenty zostały dostarczone.");
            }
            else
            {
                values.Add("[_MSG_]", "Nie wszystkie dokumenty jeszcze zostały dostarczone.");
            }

            Send(subject,new string[] { opiekun});
        }
    }
}

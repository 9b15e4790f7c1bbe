/*
 * Uploads documents to the Meltalix SOAP service one at a time. Each success is recorded in
 * RepositoryLog, and the NIP of each document that was sent and logged is collected. After the
 * loop, one notification is sent for each distinct NIP. Every outcome is reported through
 * RepositoryEvent instead of thrown, so one failing document does not stop the rest, and a final
 * "finished" event is raised in all cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.DB.Model;
using Common.Functions;

namespace Common.Repository
{
    public class RepositorySender
    {
        private readonly SOAPMeltalix soap_meltalix;
        private readonly ContextApp context;
        private readonly List<RepositoryItem> items;
        public event RepositoryEventHandler RepositoryEvent;
        public delegate void RepositoryEventHandler(object sender, RepositoryEvent e);

        private readonly string owner_nip=string.Empty;
        public RepositorySender(List<RepositoryItem> items,string owner_nip, ContextApp context)
        {
            this.items = items;
            this.owner_nip = owner_nip;
            this.context = context;
            soap_meltalix = new SOAPMeltalix();
        }
        private void OnRepositoryEvent(RepositoryEvent e)
        {
            if (RepositoryEvent != null)
            {
                RepositoryEvent(this, e);
            }
        }
        protected void AddEvent(string msg, bool is_error)
        {
            RepositoryEvent e = new RepositoryEvent(msg, is_error);
            OnRepositoryEvent(e);
        }
        public void StartSend(bool checkIsSend)
        {
            List<string> nips = new List<string>();
            foreach (RepositoryItem item in items)
            {
                try
                {
                    // A document is skipped only when a log row exists and already has an online
                    // ID. A row with an empty ID leads to a resend.
                    if (checkIsSend)
                    {
                        RepositoryLog rlog = context.DbSession.Query<RepositoryLog>().FirstOrDefault(x => x.Kontrahenci.ID == item.Id_KntMeltalix && x.ID_FK == item.Id_FK);
                        if (rlog != null && !string.IsNullOrEmpty(rlog.ID_Online))
                        {
                            continue;
                        }
                    }
                    // SendOne must run first because it fills item.IDWeb, which AddToDB uses to
                    // find or create the log row. If the database write throws, the document is
                    // reported as an error and its NIP is not collected.
                    string response = SendOne(item);
                    AddEvent(Langs.Repository.WyslanoFaktureNumer + " " + item.FvatNumber + ", " + Langs.Repository.IDNadanePrzezSerwer + " " + response, false);
                    AddToDB(item);

                    // Keeps each NIP once, compared by exact string equality, so the service gets
                    // one notification per taxpayer rather than per document.
                    if (nips.Count(q => q.Equals(item.NIP)) == 0)
                    {
                        nips.Add(item.NIP);
                    }
                    
                }
                catch (Exception e)
                {
                    AddEvent( Langs.Repository.BladPodczasWysylki + " " + item.FvatNumber + ", " + e.Message, true);
                }
            }
            try
            {
                // A new session key is taken for the notifications. A failure here, or in starting
                // any notification, is reported as a single error event.
                string session_key = soap_meltalix.GetSessionKey();
                nips.ForEach(q =>
                {
                    soap_meltalix.Service.sendNewDocumentInfoAsync(session_key, ContextApp.API_KEY, q);
                });
            }
            catch (Exception e)
            {
                AddEvent("Błąd podczas wysyłania potwierdzenia odebrania dokumentu: " + e.Message, true);
            }

            AddEvent(Langs.Repository.WysylanieZakonczone, false);

        }
        /// <summary>
        /// Gets a fresh session key for each document, converts the positions to service lines and
        /// sends every header field as text. Free text passes through ToLatin, and dates use
        /// ToShortDateString, so their format follows the current culture. A null Positions list
        /// throws here, and StartSend reports that as a failed document.
        /// </summary>
        private string SendOne(RepositoryItem item)
        {
            string session_key = soap_meltalix.GetSessionKey();
            List<Meltalix.Business.MeltalixService.vatLine> positions = new List<Meltalix.Business.MeltalixService.vatLine>();
            foreach (RepositoryLineItem rli in item.Positions)
            {
                Meltalix.Business.MeltalixService.vatLine vatLine = new Meltalix.Business.MeltalixService.vatLine();
                vatLine.category = rli.Category;
                // The service takes the line number as text. The numbering comes from the reader,
                // starting at 1.
                vatLine.countoff = rli.Lp.ToString();
                vatLine.description = rli.Description.ToLatin();
                vatLine.gross = CurrencyString(rli.Brutto);
                vatLine.net = CurrencyString(rli.Netto);
                vatLine.type = rli.Type.ToLatin();
                vatLine.vat = CurrencyString(rli.Vat);
                vatLine.vatRate = rli.StawkaVat.ToString();
                positions.Add(vatLine);
            }
            string id = item.IDWeb;

            // id is passed by ref and holds item.IDWeb going in; the service hands the document's
            // online ID back in it (the call's own return value is the service time).
            string response = soap_meltalix.Service.sendDocumentRepository(
                session_key,
                ContextApp.API_KEY,  
                ref id,
                item.DocType.ToString(),
                item.NIP,
                owner_nip,
                item.KntName.ToLatin(),
                item.Province.ToLatin(),
                item.City.ToLatin(),
                item.Street.ToLatin(),
                item.HouseNr,
                item.RoomNr,
                item.Zip,
                item.Postname.ToLatin(),
                item.Phone,
                item.Email.ToLatin(),
                item.FvatNumber.ToLatin(),
                item.CategoryName.ToLatin(),
                item.Description.ToLatin(),
                item.RegisterName.ToLatin(),
                Convert.ToInt32(item.IsCorrection).ToString(),
                item.CorrectionNumber.ToLatin(),
                item.DateIncome.ToShortDateString(),
                item.DataDoc.ToShortDateString(),
                item.DateSale.ToShortDateString(),
                item.DatePayment.ToShortDateString(),
                Convert.ToInt32(item.IsVat).ToString(),
                item.DateVat.ToShortDateString(),//Okres odliczenia
                item.PaymentType.ToLatin(),
                CurrencyString(item.TotalBrutto),
                CurrencyString(item.TotalVat),
                CurrencyString(item.TotalNetto),
                positions.ToArray(),
                item.PdfBase64
                );
            // The ID returned through ref is kept on the item so AddToDB can key the log row on
            // it. The same ID is also returned for the event message.
            item.IDWeb = id;
            item.IsSend = true;
            return id;           
        }
        /// <summary>
        /// Zapisuje wys³an¹ repozytoriumy do bazy w celu unikniêcia powiela dokumentów
        /// </summary>
        /// <param name="item"></param>
        private void AddToDB(RepositoryItem item)
        {
            // Without a matching client nothing is logged, so the next run with checking on will
            // send the document again.
            Kontrahenci knt = context.DbSession.Get<Kontrahenci>(item.Id_KntMeltalix);
            if (knt == null)
            {
                return;
            }
            using (NHibernate.ITransaction transaction = context.DbSession.BeginTransaction())
            {
                // An existing log row with the same online ID is reused and only its send date and
                // user are refreshed. This keeps one row per online document.
                RepositoryLog rlog = context.DbSession.Query<RepositoryLog>().FirstOrDefault(a => a.ID_Online == item.IDWeb);
                if (rlog == null)
                {
                    rlog = new RepositoryLog()
                    {
                        ID_FK = item.Id_FK,
                        Kontrahenci = knt,
                        SendUser = string.Empty,
                        ID_Online = item.IDWeb
                    };
                }
                rlog.SendDate = DateTime.Now;
                if (context.LoginUser != null)
                {
                    rlog.SendUser = context.LoginUser.Name;
                }
                context.DbSession.SaveOrUpdate(rlog);
                transaction.Commit();
            }
        }
        /// <summary>
        /// decimal.ToString follows the current culture, so a decimal comma becomes a dot; for
        /// example, 1300,23 becomes "1300.23". The value is not rounded, so line amounts keep all
        /// their digits.
        /// </summary>
        private string CurrencyString(decimal v)
        {
            return v.ToString().Replace(",", ".");
        }
    }
}

/*
 * Stage action that uploads printed invoices to a panel account over SOAP. It prints each invoice
 * when the stage asks for printouts, then sends each existing file base64-encoded together with
 * the client's NIP, the invoice number, the dates and the amounts. If printouts are off or none
 * exist, nothing is sent and the stage still succeeds.
 */
using Common.FK.Core;
using Common.Functions;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.IO;
using TelteVia.Analizer.Items;

namespace TelteVia.Analizer.Workers
{
    /// <summary>
    /// do wysyłania e-faktur do konta Mobilnego Parntnera
    /// </summary>
    public class WysylkaPanelWorker : CoreWorker
    {
        private readonly SOAPMeltalix soap = null;
        /// <summary>
        /// Date format for the issue and due dates sent to the service.
        /// </summary>
        private readonly string dtFormat = "yyyy-MM-dd";

		public WysylkaPanelWorker(ContextApp context, IProgramFKClass program)
			: base(context, Common.Enums.TypDzialania.WysylkaNaPanel, program)
		{
            soap = new Meltalix.Business.ExternalApi.SOAPMeltalix();
        }

        protected override void AfterStartWork(EtapWindykacji et, PodmiotWindykacjaItem p, out bool save)
        {
            base.AfterStartWork(et, p, out save);
            // załączniki
            Dictionary<FakturaWindykacjaItem, string> attachemnts = new Dictionary<FakturaWindykacjaItem, string>();
            if (et.GenerujWydruk)
            {
                foreach (FakturaWindykacjaItem i in p.Faktury)
                {
                    string docPath = Drukuj(et, i);
                    // Only printouts present on disk are uploaded.
                    if (File.Exists(docPath))
                    {
                        attachemnts.Add(i, docPath);
                    }
                }
            }
            
            // teraz wysylamy
            string resp = null;
            try
            {
                foreach (KeyValuePair<FakturaWindykacjaItem, string> i in attachemnts)
                {
                    // The whole file is read into a base64 string for the call.
                    string file = FileFunctions.GetBase64Doc(new FileInfo(i.Value));
                    soap.Service.accountingInvoicesInsertOrUpdate(soap.GetSessionKey(), ContextApp.API_KEY, p.NIP, i.Key.NumerFvat, i.Key.DataWystawienia.ToString(dtFormat), i.Key.TerminPlatnosci.ToString(dtFormat), ExtApiMeltalix.Decimal2Str(i.Key.KwotaNetto), ExtApiMeltalix.Decimal2Str(i.Key.KwotaVat), ExtApiMeltalix.Decimal2Str(i.Key.KwotaBrutto), string.Empty, file, out resp);
                }
            }
            catch(Exception ex)
            {
                // A message containing "does not exist!" marks WorkDone as true before rethrowing.
                // Every other failure leaves WorkDone false, and all failures reach StartWork as
                // an error with the same message.
                if (ex.Message.IndexOf("does not exist!") > -1)
                {
                    this.WorkDone = true;
                }

                throw new Exception(ex.Message);
            }
        }
    }
}

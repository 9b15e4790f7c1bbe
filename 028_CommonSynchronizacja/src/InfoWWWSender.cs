/*
 * Sends a batch of tax items to the web service. Items are grouped by company database name, a
 * document object is created for each item's declaration type, and each document is sent unsigned.
 * Progress and errors are reported through InfoWWWSenderEvent, and each successful send is marked
 * in the client schedule as a web send and added to SendItem. All documents created in one call
 * share a single Signer, SOAP client and SynchronizationClass.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Core.Sign;
using Common.Enums;
using Common.Synchronizacja.Classes;
using Common.Synchronizacja.Documents;
using Common.Synchronizacja.Events;
using Common.Synchronizacja.Helpers;
using Common.Synchronizacja.Interfaces;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.DB;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;

namespace Common.Synchronizacja
{
    public class InfoWWWSender
    {
        /// <summary>
        /// Reset at the start of every Send call; it holds only the items sent without error.
        /// </summary>
        public List<ItemToSend> SendItem { get; private set; }

        public event InfoWWWSenderDelegate InfoWWWSenderEvent;

        private void OnInfoWWWSend(InfoWWWSenderEvent e)
        {
            // Without subscribers, messages are dropped.
            InfoWWWSenderEvent?.Invoke(e);
        }

        public void Send(List<ItemToSend> dane, ContextApp context, IProgramFKClass program)
        {
            SendItem = new List<ItemToSend>();
            // Signing stays off here, so documents are sent with an empty signature.
            bool sign = false;
            string data_dir = ContextApp.PROGRAM_DATA_DIR;
            // Documents get a per-day subfolder of the program data directory, named as ddMMyyyy.
            string data_dir_local = Path.Combine(data_dir, DateTime.Now.ToString("ddMMyyyy"));
            Signer singer = new Signer();
            SOAPMeltalix soap = new SOAPMeltalix();
            var synch = new SynchronizationClass(soap);
            OnInfoWWWSend(new InfoWWWSenderEvent("Danych do wysyłki: " + dane.Count, LogImage.Info));

            // Items keep their input order within each company group; a null KontrhaneName throws
            // at ContainsKey.
            Dictionary<string, List<ItemToSend>> druzyny = new Dictionary<string, List<ItemToSend>>();

            foreach (ItemToSend item in dane)
            {
                if (!druzyny.ContainsKey(item.KontrhaneName))
                    druzyny.Add(item.KontrhaneName, new List<ItemToSend>());

                druzyny[item.KontrhaneName].Add(item);
            }

            foreach (KeyValuePair<string, List<ItemToSend>> kvp1 in druzyny)
            {
                OnInfoWWWSend(new InfoWWWSenderEvent("Wysyłam dane firmy: " + kvp1.Key, LogImage.Info));
                foreach (ItemToSend item in kvp1.Value)
                {
                    // Create returns a BaseDocument and the cast expects IDocument; a null result
                    // passes through the cast and is handled below.
                    IDocument doc = (IDocument)BaseDocument.Create(item.Podatek.Typ, singer, program, synch, item.Podatek, data_dir_local, soap);

                    // Unsupported declaration types are reported and skipped, and the remaining
                    // items still go out.
                    if (doc == null)
                    {
                        OnInfoWWWSend(new InfoWWWSenderEvent("Błąd tworzenia nowej instancji obiektu " + item.Podatek.Typ.ToString(), LogImage.Error));
                        continue;
                    }

                    var result = doc.Send(sign);

                    if (result.IsError)
                        OnInfoWWWSend(new InfoWWWSenderEvent(result.Msg, LogImage.Error));
                    else
                        OnInfoWWWSend(new InfoWWWSenderEvent(result.Msg, LogImage.OK));

                    if (!result.IsError)
                    {
                        // Each success is committed in its own transaction, so items that were
                        // already recorded stay recorded if a later item fails.
                        GrafikAdder.AddSendItem(context.DbSession, item.Kontrahent, item.Okres, TypWysylkiOnline.WWW, item.Podatek.Typ, true);
                        SendItem.Add(item);
                    }

                }
            }
        }
    }
}

/*
 * Sends each preliminarz item to the external SOAP service as one invoice call, optionally with a
 * base64 PDF printed through the FK program, and reports progress along the way. The progress
 * maximum is set to the item count. Each item then reports either a step or an error, and a final
 * End report gives how many items were sent.
 */
using System;
using System.IO;
using System.Linq;
using Common.Core.Items;
using Common.Enums;
using Common.FK.Core;
using Common.FK.Core.WydrukParams;
using Common.Functions;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.DB.Model;
using TelteVia.Windykacja.Options;

namespace TelteVia.Windykacja.Senders
{
    /// <summary>
    /// Wysyła zaznaczone pozycje preliminarza na platformę online (accountingInvoicesInsertOrUpdate),
    /// każdą fakturę osobno; z opcją wydruku dołącza PDF faktury wydrukowany z programu FK. Błąd jednej
    /// pozycji trafia do dziennika okna postępu, a wysyłka idzie dalej.
    /// </summary>
    public class OnlinePreliminarzSender
    {
        private readonly ContextApp context;
        private readonly bool wydruk;
        /// <summary>
        /// Format for the issue and due dates sent to the service.
        /// </summary>
        private readonly string dtFormat = "yyyy-MM-dd";

        public OnlinePreliminarzSender(ContextApp context, bool wydruk)
        {
            this.context = context;
            this.wydruk = wydruk;
        }

        public void SendPreliminarzItems(IProgress<ProgressItem> progress, object obj)
        {
            var options = (PreliminarzOptions)obj;
            progress.Report(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = options.Items.Count });

            // One client and one session key serve all items. If getting the key throws, the
            // exception leaves the method before any item is reported.
            var soap = new SOAPMeltalix();
            string session = soap.GetSessionKey();
            // i counts processed items, and wyslane counts only those whose call returned without
            // an exception.
            int i = 0;
            int wyslane = 0;

            foreach (var item in options.Items)
            {
                i++;
                try
                {
                    // Stays empty when no printout is requested.
                    string file = string.Empty;
                    if (wydruk)
                    {
                        // Wydruk FK, którym schemat windykacji klienta drukuje faktury (jak etapy schematu w analizatorze).
                        var klient = context.DbSession.Query<Kontrahenci>().FirstOrDefault(k => k.BazaBiuraKod == item.PodmiotKod);
                        // idWydruk is null when no client matches the code, the client has no
                        // scheme, or no stage has GenerujWydruk; it is passed to Drukuj as it is.
                        string idWydruk = klient?.SchematWindykacji?.EtapyWindykacji.FirstOrDefault(et => et.GenerujWydruk)?.WydrukFkID;
                        string path = new WydrukMain(context.ProgramFk).Drukuj(new WydrukFakturaParam { IdDokumentu = item.DokumentId.ToString(), NrFaktury = item.NumerFaktury }, idWydruk);
                        file = FileFunctions.GetBase64Doc(new FileInfo(path));
                    }

                    // The gross amount sent is KwotaFakury, and the returned time is not used.
                    soap.Service.accountingInvoicesInsertOrUpdate(session, ContextApp.API_KEY, item.PodmiotNip, item.NumerFaktury,
                        item.DataWystawienia.ToString(dtFormat), item.TerminPlatnosci.ToString(dtFormat),
                        ExtApiMeltalix.Decimal2Str(item.KwotaNetto), ExtApiMeltalix.Decimal2Str(item.KwotaVat), ExtApiMeltalix.Decimal2Str(item.KwotaFakury),
                        string.Empty, file, out string time);

                    wyslane++;
                    progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = "Wysłano fakturę " + item.NumerFaktury + " (" + item.PodmiotNazwa + ")" });
                }
                catch (Exception ex)
                {
                    // A failure in the client lookup, the printout or the service call lands here,
                    // for this item only.
                    progress.Report(new ProgressItem(ProgressDialogFlag.ProgressWithError) { Value = i, Label = "Faktura " + item.NumerFaktury + ": " + ex.Message });
                }
            }

            // For 10 items of which 2 failed, the final label reads "Wysłano 8 z 10 pozycji
            // preliminarza".
            progress.Report(new ProgressItem(ProgressDialogFlag.End) { Value = i, Label = "Wysłano " + wyslane + " z " + i + " pozycji preliminarza" });
        }
    }
}

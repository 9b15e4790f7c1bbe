/*
 * Runs OCR over one client's already listed purchase documents, and its sales documents when the
 * client scans sales, using its own database session and OCR engine instance. The client is marked
 * locked before the folders are read and unlocked in a finally block. Engine events and errors are
 * logged under the client's login. Each instance holds one client, which its event handler reads.
 */
using Common.SimpleLogger;
using Meltalix.Business;
using Meltalix.Business.Wrappers;
using Meltalix.DB;
using Meltalix.DB.Model;
using DalreFen;
using DalreFen.Core;
using DalreFen.Core.Events;
using NHibernate;
using SpyService.Wrapper;
using SpyService.Wrapper.Items;
using SpyService.Wrapper.Readers;
using System;
using System.IO;

namespace SpyService
{
    public class OcrClientWork
    {
        /// <summary>
        /// Set by Work and read by the event handler and the catch block to pick the log target, so
        /// one instance must not serve two clients at once.
        /// </summary>
        private Kontrahenci klient;

        /// <summary>
        /// Skanuje faktury wskazanego klienta w ramach opcji konfiguracyjnych klienta
        /// </summary>
        public void Work(int klientId, ClientOcrDocs clientDocs)
        {
            try
            {
                using (var session = DbCore.GetCurrentSession())
                {
                    klient = session.Get<Kontrahenci>(klientId);
                  
                    LogFile.AddLog2($">>>>>Przetwarzanie klienta: {klient.OptimaLogin}, Zakup: {clientDocs.DocZakup.Count}, Sprzedaż: {clientDocs.DocSprzedaz.Count}", "");

                    using (OcrMainClass ocr = new OcrMainClass())
                    {
                        // Each client gets a temporary subfolder named after its login, so clients
                        // processed in parallel do not share temporary files.
                        ocr.SetTmpPath(Path.Combine(ocr.TmpDir, klient.OptimaLogin));
                        LogFile.AddLog2($"Wersja biblioteki: {ocr.VersionDll}, Lokalizacja folderu TMP: {ocr.TmpDir}", klient.OptimaLogin);
                        ocr.OcrEvent += Ocr_OcrEvent;

                        //blokuj klienta przed starym kodem aplikacji spy4i
                        ReadFaktury reader = new ReadFaktury(session, klient);
                        reader.LockKontrahent(true, klientId);
                        try
                        {
                        ClientMainPathGenerator path = new ClientMainPathGenerator(klient);

                        reader.ReadCurrentFolder(clientDocs.DocZakup, path.ZakupPath, ocr, new OcrParams(false));
                        if (klient.ScanSale)
                        {
                            reader.ReadCurrentFolder(clientDocs.DocSprzedaz, path.SprzedazPath, ocr, new OcrParams(true));
                        }

                        path.Dispose(); path = null;
                        }
                        finally
                        {
                            // Runs also when a folder read throws, so the lock is always cleared.
                            reader.LockKontrahent(false, klientId);
                        }
                        // Reached only when both reads succeed; if a read throws, the lock is
                        // still released but control goes straight to the catch and the temporary
                        // folder is not cleared.
                        ocr.CleadTmpDir();
                    }

                    session.Close();

                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so one client's failure does not stop the
                // other clients running in the same parallel loop.
                LogFile.AddLog2("Błąd Work: " + Common.Functions.Tools.ToErrorMsg(ex), klient.OptimaLogin);
            }
        }

        private void Ocr_OcrEvent(object sender, OcrEvent e)
        {
            string Event = string.Empty;
            // Error events are prefixed with a marker so that they stand out in the client's log.
            if (e.IsError) { Event += "### BŁĄD ### "; }
            Event += e.Msg;
            LogFile.AddLog2(Event, klient.OptimaLogin);
        }
    }
}

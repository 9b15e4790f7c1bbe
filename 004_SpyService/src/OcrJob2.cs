/*
 * Runs OCR for every database connection in the application settings. It skips a database whose
 * SpyServiceActive setting is off. Otherwise it lists each client's pending purchase and, where
 * enabled, sales documents, then runs OcrClientWork for the clients that have any, with up to
 * OcrThreads clients at once. Execute holds Constants.DB_LOCK for the whole run, and WORKING is
 * true while it lasts.
 */
using Common.Enums;
using Common.SimpleLogger;
using FluentScheduler;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Common.Functions;
using SpyService.Wrapper;
using Common.Settings;
using SpyService.Wrapper.Items;
using Meltalix.Business.Wrappers;
using SpyService.Wrapper.Readers;

namespace SpyService
{
    public class OcrJob2 : IJob
    {
        /// <summary>
        /// Zczytuje faktury dla wszystkich baz
        /// </summary>
        public void Execute()
        {
            lock (Constants.DB_LOCK)
                RunByConfig();
        }

        public void RunByConfig()
        {
            Constants.WORKING = true;
            ContextApp context = new ContextApp(null);
            LogFile.AddLog2("Serwis OCR został uruchomiony", "");
            LogFile.AddLog2("Plik konfiguracyjny: " + ContextApp.PROGRAM_DATA_DIR, "");
            // The connection list is read fresh from the settings on every run, so added or
            // removed databases take effect at the next minute.
            var connectionItems = Common.Settings.ApplicationSettings.GetConnectionItems(context.Settings.Settings);
            LogFile.AddLog2("Ilość konfiguracji: " + connectionItems.Count, "");

            foreach (var conn in connectionItems)
            {
                try
                {
                    // A failure on one connection is caught below and logged, and the loop moves
                    // on to the next database.
                    context.InitDbSession(conn);
                    LogFile.AddLog2("Połączono z bazą danych [" + conn.Nazwa + "]", "");

                    // The default of true means a database with no stored value for this setting
                    // is treated as active.
                    if (!ConfiguractionWrapper.GetConfigValue<bool>(KonfiguracjaField.SpyServiceActive, context.DbSession, true))
                    {
                        LogFile.AddLog2("W konfiguracji [" + conn.Nazwa + "] moduł OCR jest wyłączony", "");
                        continue;
                    }

                    StartTime(context.DbSession);

                    context.CloseDb();
                }
                catch (Exception ex)
                {
                    LogFile.AddLogEx(ex, "[RunByConfig]");
                }
            }

            Constants.WORKING = false;
        }

        private void StartTime(ISession session)
        {
            LogFile.AddLog2("Serwis OCR rozpoczął działanie>>>>", "");

            //Pobierz listę kontrahenów do zczytywania
            var klients = DataLoaders.LoadKontrahenci(session, true, false, default(TypPodmiotuDB));
            // Keyed by client ID, a client gets an entry only when at least one of its folders
            // holds a document.
            Dictionary<int, ClientOcrDocs> clientsWithDocs = new Dictionary<int, ClientOcrDocs>();
            foreach (var klient in klients)
            {
                ReadFaktury reader = new ReadFaktury(session, klient);
                ClientMainPathGenerator path = new ClientMainPathGenerator(klient);

                var doc_zakup = reader.GetKlientDocs(path.ZakupPath);
                // For example, a client with 3 purchase documents and no sales gets an entry with
                // only DocZakup set.
                if (doc_zakup.Count > 0)
                {
                    clientsWithDocs.Add(klient.ID, new ClientOcrDocs() { DocZakup = doc_zakup });
                }

                if (klient.ScanSale)
                {
                    var doc_sprzedaz = reader.GetKlientDocs(path.SprzedazPath);
                    if (doc_sprzedaz.Count > 0)
                    {
                        // Sales are merged into the entry already made for purchases; otherwise a
                        // new entry holds only the sales documents.
                        if (clientsWithDocs.ContainsKey(klient.ID))
                        {
                            clientsWithDocs[klient.ID].DocSprzedaz = doc_sprzedaz;
                        }
                        else
                        {
                            clientsWithDocs.Add(klient.ID, new ClientOcrDocs() { DocSprzedaz = doc_sprzedaz });
                        }
                    }
                }
            }

            // When the setting is missing the default of 1 runs clients one at a time; a stored 0
            // makes ParallelOptions throw, which is then logged for this connection.
            int MaxParallelJobs = ConfiguractionWrapper.GetConfigValue<int>(KonfiguracjaField.OcrThreads, session, 1);
            LogFile.AddLog2($"Liczba równoległych procesów: {MaxParallelJobs}, ilość procesów do uruchomienia: {clientsWithDocs.Count}", "");

            // Each OcrClientWork opens its own session through DbCore and does not use this
            // session. ForEach blocks until every client is done, so the end message and the
            // release of DB_LOCK come after all OCR finishes.
            Parallel.ForEach(clientsWithDocs, new ParallelOptions { MaxDegreeOfParallelism = MaxParallelJobs }, (item) =>
            {
                OcrClientWork ocrClientWork = new OcrClientWork();
                ocrClientWork.Work(item.Key, item.Value);
            });

            LogFile.AddLog2("Serwis OCR zakończył działanie<<<<", "");

        }
    }
}

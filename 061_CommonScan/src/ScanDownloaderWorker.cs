/*
 * Runs as a background worker that downloads documents for each Kontrahenci record returned by
 * DataLoaders, logging progress as position out of total. Each client gets its own
 * ScanDownloaderHelper, and every DownlaodEvent message it raises is written to the info log. A
 * failure for one client is logged and the loop moves on. A failure while loading clients is
 * logged and the result is returned without Success set to true.
 */
using Common.Core.Attributes;
using Common.Enums;
using Common.Scan.Events;
using Common.Scan.Helpers;
using Meltalix.Business.Worker;
using Meltalix.DB;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;

namespace Common.Scan
{
    [Worker("Pobieranie dokumentów z panelu online")]
    public class ScanDownloaderWorker : WorkerCore, IWorker
    {
        public override WorkerResult DoWork()
        {
            WorkerResult res = new WorkerResult();
            try
            {
                base.DoWork();

                List<Kontrahenci> clients = DataLoaders.LoadKontrahenci(Session, true, false, TypPodmiotuDB.KontrahentMob);
                int i = 1;
                foreach (var c in clients)
                {
                    Log.Info($"Pobieranie faktur klienta {c.OptimaLogin}, {i}/{clients.Count}");
                    DownloadOne(c);
                    i++;
                }
                res.Success = true;
                Log.Info("KONIEC<<<<");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return res;
        }

        /// <summary>
        /// A new helper and event subscription are made per client, so one client's exception
        /// cannot stop the others.
        /// </summary>
        private void DownloadOne(Kontrahenci k)
        {
            try
            {
                ScanDownloaderHelper s = new ScanDownloaderHelper(k, context);
                s.DownlaodEvent += ScanDownloader_DownlaodEvent;
                s.Download(null, null);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
        /// <summary>
        /// Forwards each helper message to the info log.
        /// </summary>
        private void ScanDownloader_DownlaodEvent(ScanDownloaderEvent e)
        {
            Log.Info(e.Msg);
        }

    }
}

/*
 * Logs into the FK program with the worker's stored user and decrypted password, then loads tax
 * data for the previous month for each contractor returned by DataLoaders.LoadKontrahenci. Each
 * tax entry becomes an ItemToSend keyed by that month, and the whole batch goes to InfoWWWSender,
 * whose progress messages are written to the worker log. If login returns null, the worker stops
 * before loading anything. The IWorker members are explicit interface implementations that only
 * forward to the WorkerCore base, so IWorker callers and WorkerCore callers reach the same state.
 */
using System;
using System.Collections.Generic;
using Common.Core.Sign;
using Common.Enums;
using Common.FK.Core;
using Common.Functions;
using Common.SimpleLogger;
using Common.Synchronizacja.Classes;
using Common.Synchronizacja.DeklaracjeLoaders;
using Common.Synchronizacja.Events;
using Common.Synchronizacja.Helpers;
using Common.Synchronizacja.Interfaces;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Business.Worker;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Meltalix.Logic.Core;
using NHibernate;

namespace Common.Synchronizacja
{
    public class AutoSynchroWorker : WorkerCore, IWorker
    {
        public AutoSynchroWorker()
        {
        }
        public override WorkerResult DoWork()
        {
            WorkerResult result = new WorkerResult();
            base.DoWork();

            // The FK password is kept encrypted in the worker data and is decrypted only for this
            // call.
            IProgramFKClass program = LoginFkCore.LoginUserPass(workerData.UserFk, Converters.Decrypt(workerData.PassFk), context);

            // Success is never set on this path, so a failed login ends the run without any tax
            // data being loaded or sent.
            if (program == null)
                return result;

            // The reporting period is always the month before the current one; a run in March
            // loads February data.
            DateTime okres = DateTime.Now.AddMonths(-1);
            DeklLoaderCore loader = MainLoader.InitLoader(program, context);
            List<Kontrahenci> kontrahenci = DataLoaders.LoadKontrahenci(context.DbSession, true, false, TypPodmiotuDB.Wszystkie);
            List<ItemToSend> items = new List<ItemToSend>();

            foreach (Kontrahenci knt in kontrahenci)
            {
                DaneDeklaracji dane = new DaneDeklaracji()
                {
                    Firma = knt,
                };

                // The loader fills the tax entries for this contractor and period, and the entries
                // replace the empty list on dane.
                dane.Podatek = loader.LoadPodatnikData(dane, okres);

                foreach (Podatek podatek in dane.Podatek)
                {
                    // The period key is the previous month as "yyyyMM", so month 2 of year YYYY
                    // gives "YYYY02"; GrafikAdder later uses this string to find the schedule row.
                    items.Add(new ItemToSend(okres.ToString("yyyyMM"))
                    {
                        KontrhaneName = podatek.NazwaBazy,
                        Podatek = podatek,
                        Kontrahent = podatek.DaneDeklaracji.Firma,
                    });
                }
            }

            InfoWWWSender sender = new InfoWWWSender();
            // Subscribing before Send ensures the first message, the item count, also reaches the
            // log.
            sender.InfoWWWSenderEvent += Sender_InfoWWWSenderEvent;
            sender.Send(items, context, program);

            // Success is reported even when individual documents fail to send; those failures
            // appear only as log messages from the sender event.
            result.Success = true;
            return result;
        }

        private void Sender_InfoWWWSenderEvent(InfoWWWSenderEvent e)
        {
            // Only the message text is logged; the event's icon is ignored here.
            Log.Info(e.Msg);
        }

        /// <summary>
        /// The explicit IWorker members below forward to the WorkerCore members of the same name.
        /// </summary>
        NHibernate.ISession IWorker.Session => Session;

        SimpleLogger.Logger IWorker.Log => Log;

        string IWorker.WorkerName => WorkerName;

        string IWorker.Error => Error;

        void IWorker.Init(ContextApp context, NHibernate.ISession session, bool autoRun, int idWorker, string workerName, string connectionName)
        {
            Init(context, session, autoRun, idWorker, workerName, connectionName);
        }

        void IWorker.AddDBLog()
        {
            AddDBLog();
        }

        event WorkerEventHandler IWorker.WorkerEvent
        {
            add => WorkerEvent += value;
            remove => WorkerEvent -= value;
        }

        WorkerResult IWorker.Start()
        {
            return Start();
        }
    }
}

/*
 * Updates a batch of payer clients through one PlatnikAutomat instance. DoWork starts the
 * automation once, UpdateList walks the clients in list order and calls UpdateOne for each, and
 * ClosePlatnik runs at the end if the automation was created. Progress and errors go to AddEvent
 * and Logger, and a fatal result from any client stops the remaining ones.
 */
using System;
using System.Collections.Generic;
using Common.Enums;
using Meltalix.DB.Model;
using Zeus.Logic.Items;

namespace Zeus.Utils.Workers
{
    public class AktualizujPlatnikowWorker : WorkerZeusCore
    {
        public override ZeusWorkerType ZeusWorkerType => ZeusWorkerType.AktualizujPlatnikow;

        public override void DoWork(object args)
        {
            base.DoWork(args);

            // The argument must be a List<KlientPlatnik>. The cast runs before the try block, so
            // an InvalidCastException for any other type is not caught here.
            var list = (List<KlientPlatnik>) args;

            AddEvent($"Ilość klientów do aktualizacji: {list.Count}" );

            // An empty list returns before the automation is created, so there is nothing to
            // close.
            if (list.Count == 0)
                return;

            PlatnikAutomat platnikAutomat = null;

            try
            {
                platnikAutomat = new PlatnikAutomat(session, userId, this);
                platnikAutomat.RunPlatnik(RunPlatnikQuestion);
                UpdateList(list, platnikAutomat);
            }
            catch (Exception ex)
            {
                Logger.Error("DoWork", ex);
                AddEvent("Błąd " + ex.Message);
            }

            AddEvent("Moduł ZeUS zakończył działanie"); 

            // This runs after the catch, so the automation is closed even when RunPlatnik or
            // UpdateList threw. It is null only if the constructor failed.
            platnikAutomat?.ClosePlatnik();
        }

        private void UpdateList(List<KlientPlatnik> list, PlatnikAutomat platnikAutomat)
        {
            int i = 0;

            foreach (var platnik in list)
            {
                i++;

                try
                {
                    // This is called before every client, not only once in DoWork.
                    platnikAutomat.RunPlatnikIfNotExist();

                    if (UpdateOne(platnik, platnikAutomat, out var brakWybranegoKlienta))
                        AddEvent($"+++ Zaktualizowano płatnika {platnik.PlatnikSkrot} [{i}/{list.Count}]");
                    else
                        AddEvent($"XXX Błąd aktualizacji płatnika {platnik.PlatnikSkrot} [{i}/{list.Count}]");

                    // A fatal result ends the loop after that client's message is logged. An
                    // exception thrown for a client skips this break, and the loop goes on to the
                    // next client.
                    if ( brakWybranegoKlienta )
                        break;
                }
                catch (Exception ex)
                {
                    Logger.Error("SendList", ex);
                    AddEvent($"Błąd SendOne [płatnik {platnik.PlatnikSkrot}] - " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Returns result.IsUpdate and passes result.FatalError out through fatal. The exception is
        /// logged here only when IsUpdate is true and an exception is attached, so a failed update
        /// is reported only by the caller's XXX message.
        /// </summary>
        private bool UpdateOne(KlientPlatnik platnik, PlatnikAutomat platnikAutomat, out bool fatal)
        {            
            var result = platnikAutomat.AktualizujPlatnika(platnik);
            fatal = result.FatalError;

            if ( result.IsUpdate && result.Exception != null )
            {
                Logger.Error("SendOne", result.Exception);
                AddEvent($"Błąd w płatniku {platnik.FriendlyName} - {result.Error}");
            }

            return result.IsUpdate;            
        }
    }
}

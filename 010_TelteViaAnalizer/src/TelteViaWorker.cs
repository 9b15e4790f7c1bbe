/*
 * Runs one collection pass for schemes of type Faktura. It logs in through LoginFK with the
 * decrypted stored password, runs MainAnalizer, copies its success flag into the result, and logs
 * out. If login fails, Success keeps its default value. Any exception is caught and logged, and
 * the result is returned either way.
 */
using Common.Core.Attributes;
using Common.Enums;
using Common.Functions;
using Common.SimpleLogger;
using Meltalix.Business;
using Meltalix.Business.Worker;
using Meltalix.Data.Interfaces;
using NHibernate;
using System;

namespace TelteVia.Analizer
{
    [Worker("Windykacja")]
    public class TelteViaWorker : WorkerCore, IWorker
    {
        public TelteViaWorker() : base()
        {
        }

        public override WorkerResult DoWork()
        {
            WorkerResult result = new WorkerResult();
            try
            {
                base.DoWork();

                MainAnalizer a = new MainAnalizer(context, TypSchematuWindyk.Faktura);
                a.LogAddEvent += A_LogAddEvent;
                if (a.LoginFK(workerData.UserFk, Converters.Decrypt(workerData.PassFk)))
                {
                    a.StartAnalize();
                    result.Success = a.IsSuccess();

                    // LogoutFK runs only after a successful login, and it is skipped if
                    // StartAnalize throws.
                    a.LogoutFK();
                }
                Log.Info("KONIEC<<<<");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return result;
        }

        private void A_LogAddEvent(TelteVia.Analizer.Events.LogEvent e)
        {
            // FakturaAdd messages are logged as info. Anything else is logged as an error, through
            // its exception when present or else as a new Exception built from the text.
            if (e.LogMessageType == LogMessageType.FakturaAdd)
            {
                Log.Info(e.Message);
                return;
            }

            if (e.Exception != null)
            {
                Log.Error(e.Exception);
                return;
            }
            Log.Error(new Exception(e.Message));
        }
    }
}

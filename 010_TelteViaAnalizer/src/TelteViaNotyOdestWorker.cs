/*
 * Runs one collection pass for schemes of type NotaOdsetkowa. It logs in through LoginFK with the
 * decrypted stored password, runs MainAnalizer, copies its success flag into the result, and logs
 * out. If login fails, Success keeps its default value. Any exception is logged and the result is
 * still returned.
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
    public class TelteViaNotyOdestWorker : WorkerCore, IWorker
    {
        public override WorkerResult DoWork()
        {
            WorkerResult result = new WorkerResult();
            try
            {
                base.DoWork();

                MainAnalizer a = new MainAnalizer(context, TypSchematuWindyk.NotaOdsetkowa);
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
            // FakturaAdd messages are logged as info. Anything else is logged as an error: the
            // exception is used when present, and otherwise the text is wrapped in a new
            // Exception.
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

using Common.Enums;
using Common.SimpleLogger;
using FluentScheduler;
using Meltalix.Business;
using Meltalix.Business.Worker;
using Meltalix.DB.Model;
using System;
using System.Linq;
using System.Reflection;

namespace SpyService
{
    /// <summary>
    /// Zadania harmonogramu (wiersze WorkerData) dla wszystkich baz: każde aktywne zadanie, którego
    /// termin minął, jest tworzone z AssemblyName/ClassName i uruchamiane; WorkerCore zapisuje
    /// historię i LastRun.
    /// </summary>
    public class WorkerJob : IJob
    {
        public void Execute()
        {
            lock (Constants.DB_LOCK)
                RunByConfig();
        }

        public void RunByConfig()
        {
            ContextApp context = new ContextApp(null);
            var connectionItems = Common.Settings.ApplicationSettings.GetConnectionItems(context.Settings.Settings);

            foreach (var conn in connectionItems)
            {
                try
                {
                    context.InitDbSession(conn);
                    // stan licencji bazy, jak program po starcie (InitAuthorize), zanim zadania ruszą
                    context.LoadLicencja();
                    var workers = context.DbSession.Query<WorkerData>().Where(w => w.Active).ToList();

                    foreach (var w in workers.Where(q => Termin(q, DateTime.Now)))
                    {
                        IWorker worker;
                        try
                        {
                            var type = Assembly.Load(w.AssemblyName).GetType(w.ClassName) ?? Assembly.Load(w.AssemblyName).GetType(w.AssemblyName + "." + w.ClassName);
                            worker = (IWorker)Activator.CreateInstance(type ?? throw new TypeLoadException("Brak klasy " + w.ClassName));
                        }
                        catch (Exception ex)
                        {
                            LogFile.AddLog2($"[{conn.Nazwa}] Pominięto zadanie {w.Name}: nie wczytano {w.AssemblyName}/{w.ClassName} ({ex.Message})", "");
                            continue;
                        }

                        LogFile.AddLog2($"[{conn.Nazwa}] Uruchomiono zadanie {w.Name}", "");
                        worker.Init(context, context.DbSession, true, w.ID, w.Name, conn.Nazwa);
                        var res = worker.Start();
                        LogFile.AddLog2($"[{conn.Nazwa}] Zadanie {w.Name} zakończone " + (res.Success ? "powodzeniem" : "błędem " + worker.Error), "");
                    }

                    context.CloseDb();
                }
                catch (Exception ex)
                {
                    LogFile.AddLogEx(ex, "[WorkerJob]");
                }
            }
        }

        /// <summary>
        /// Termin zadania: od StartTime (pora dnia w tickach) danego dnia, w weekend tylko z
        /// RunWeekend, i gdy od LastRun minęło Freq minut/godzin/dni (dni liczone datą).
        /// Minuty i godziny liczone są w pełnych minutach zaokrąglonych do najbliższej: LastRun to
        /// start zadania, kilka sekund po ticku (czeka na blokadę OCR), więc tick co minutę przychodzi
        /// niecałe Freq minut po nim i jest już terminem; tick za wcześnie nie wypada nigdy (wymagałby
        /// LastRun pół minuty przed tickiem), a start spóźniony o pół minuty lub więcej przesuwa termin o tick.
        /// </summary>
        public static bool Termin(WorkerData w, DateTime now)
        {
            if (!w.RunWeekend && (now.DayOfWeek == DayOfWeek.Saturday || now.DayOfWeek == DayOfWeek.Sunday))
            {
                return false;
            }

            if (now.TimeOfDay < TimeSpan.FromTicks(w.StartTime))
            {
                return false;
            }

            if (!w.LastRun.HasValue)
            {
                return true;
            }

            var last = w.LastRun.Value;
            switch (w.FreqType ?? FreqType.Dzien)
            {
                case FreqType.Minuta:
                    return (int)Math.Round((now - last).TotalMinutes) >= w.Freq;
                case FreqType.Godzina:
                    return (int)Math.Round((now - last).TotalMinutes) >= w.Freq * 60;
                default:
                    return last.Date.AddDays(w.Freq) <= now.Date;
            }
        }
    }
}

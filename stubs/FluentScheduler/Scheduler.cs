// Stand-in for FluentScheduler: a Registry lists jobs with their interval, JobManager runs each
// on a timer (first run one interval after Initialize) and reports start, end and exceptions; a
// job still working when the process ends does not hold the exit.
using System;
using System.Collections.Generic;
using System.Threading;

namespace FluentScheduler
{
    public interface IJob
    {
        void Execute();
    }

    public class JobStartInfo
    {
        public string Name { get; internal set; }
    }

    public class JobEndInfo
    {
        public string Name { get; internal set; }
        public TimeSpan Duration { get; internal set; }
    }

    public class JobExceptionInfo
    {
        public string Name { get; internal set; }
        public Exception Exception { get; internal set; }
    }

    /// <summary>
    /// One job and when it runs; built by Registry.Schedule and its chained calls.
    /// </summary>
    public class Schedule
    {
        internal IJob Job { get; }
        internal string Name { get; private set; }
        internal bool Reentrant { get; private set; } = true;
        internal TimeSpan Interval { get; set; }

        internal Schedule(IJob job)
        {
            Job = job;
        }

        public Schedule WithName(string name)
        {
            Name = name;
            return this;
        }

        /// <summary>
        /// A run that falls due while the previous one still works is skipped.
        /// </summary>
        public Schedule NonReentrant()
        {
            Reentrant = false;
            return this;
        }

        public TimeUnit ToRunEvery(int interval)
        {
            return new TimeUnit(this, interval);
        }
    }

    public class TimeUnit
    {
        private readonly Schedule schedule;
        private readonly int interval;

        internal TimeUnit(Schedule schedule, int interval)
        {
            this.schedule = schedule;
            this.interval = interval;
        }

        public void Minutes() { schedule.Interval = TimeSpan.FromMinutes(interval); }
    }

    public class Registry
    {
        internal List<Schedule> Schedules { get; } = new List<Schedule>();

        public Schedule Schedule(IJob job)
        {
            var s = new Schedule(job);
            Schedules.Add(s);
            return s;
        }
    }

    public static class JobManager
    {
        public static event Action<JobStartInfo> JobStart;
        public static event Action<JobEndInfo> JobEnd;
        public static event Action<JobExceptionInfo> JobException;

        private static readonly List<Timer> timers = new List<Timer>();
        private static readonly int[] working = new int[1];

        /// <summary>
        /// Starts a timer for every job of the registry. A job still working when the process
        /// ends does not hold the exit: .NET drops such threads, but Mono aborts them and waits,
        /// and a job that catches the abort goes on (its waits need the thread pool, gone by then).
        /// The handler reads the count it captured: Mono may run it in another application domain.
        /// </summary>
        public static void Initialize(Registry registry)
        {
            lock (timers)
            {
                var jobs = working;
                if (timers.Count == 0)
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (jobs[0] > 0) Environment.Exit(Environment.ExitCode); };
                foreach (var s in registry.Schedules)
                {
                    if (s.Interval <= TimeSpan.Zero)
                        throw new InvalidOperationException($"Zadanie {s.Name} nie ma okresu uruchamiania");

                    int running = 0;
                    timers.Add(new Timer(_ => Run(s, ref running), null, s.Interval, s.Interval));
                }
            }
        }

        private static void Run(Schedule s, ref int running)
        {
            if (Interlocked.Increment(ref running) > 1 && !s.Reentrant)
            {
                Interlocked.Decrement(ref running);
                return;
            }

            var start = DateTime.Now;
            Interlocked.Increment(ref working[0]);
            try
            {
                JobStart?.Invoke(new JobStartInfo { Name = s.Name });
                s.Job.Execute();
            }
            catch (Exception ex)
            {
                JobException?.Invoke(new JobExceptionInfo { Name = s.Name, Exception = ex });
            }
            finally
            {
                Interlocked.Decrement(ref working[0]);
                Interlocked.Decrement(ref running);
                JobEnd?.Invoke(new JobEndInfo { Name = s.Name, Duration = DateTime.Now - start });
            }
        }
    }
}

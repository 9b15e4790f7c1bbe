/*
 * Watches global keyboard and mouse input through low-level hooks and, once no input arrives for
 * TimeoutInMinut minutes, shows a dialog. Each hooked input resets a stopwatch, and a five-second
 * timer compares the stopwatch's elapsed minutes with the timeout. If the dialog's UserCommit is
 * true, polling resumes and a random timeout is redrawn when one was set; otherwise NoActionEvent
 * is raised with CloseApp set. Init must run before Distroy, since it creates the hooks, stopwatch
 * and timer.
 */
using System;
using System.Diagnostics;
using System.Timers;

using H.Hooks;

using Timer = System.Timers.Timer;

namespace Antidatum
{
    public class AntidatumMain
    {
        private LowLevelKeyboardHook keyboardHook;
        private LowLevelMouseHook mouseHook;
        private Stopwatch stopwatch;
        private Timer timer;
        /// <summary>
        /// Instantiated with Activator.CreateInstance at each timeout, so it must implement
        /// IInfoDialog and have a parameterless constructor.
        /// </summary>
        private Type infoDialog;
        /// <summary>
        /// Range kept by RandomTimeOutInMin so a new timeout is drawn after each confirmed dialog.
        /// </summary>
        private int minMin;
        private int maxMin;
        private bool isRandom;

        public int TimeoutInMinut
        {
            get; set;
        } = 5;

        /// <summary>
        /// Время последнего действия.
        /// </summary>
        public DateTime LastActiveTime { get; private set; }
        /// <summary>
        /// Событие вызывается, если в течении TimeoutInMinut минут не было ни одного действия
        /// и пользователь не продлил таймер. Приложение нужно закрыть.
        /// </summary>
        public event Events.NoActionHandler NoActionEvent;

        public void Init(Type infoDialog)
        {
            this.infoDialog = infoDialog;
            LastActiveTime = DateTime.Now;
            keyboardHook = new LowLevelKeyboardHook();
            keyboardHook.Up += KeyboardHook_Up;

            mouseHook = new LowLevelMouseHook();
            mouseHook.Move += MouseHook_Move;
            mouseHook.Up += MouseHook_Up;
            mouseHook.Wheel += MouseHook_Wheel;

            keyboardHook.Start();
            mouseHook.Start();
            stopwatch = new Stopwatch();
            stopwatch.Start();

            timer = new Timer
            {
                Interval = TimeSpan.FromSeconds(5).TotalMilliseconds,
                Enabled = true,
            };
            timer.Elapsed += Timer_Elapsed;
            timer.Start();
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!stopwatch.IsRunning)
            {
                stopwatch.Start();
            }
            // Checked only every five seconds, so the dialog can appear up to five seconds late;
            // with the default of 5, an elapsed 4.99 minutes returns here.
            if (stopwatch.Elapsed.TotalMinutes < TimeoutInMinut)
            {
                return;
            }
            // Stops further ticks while the dialog is handled, so they do not create more dialogs.
            timer.Stop();

            var infoDlg = (Interfaces.IInfoDialog)Activator.CreateInstance(infoDialog);
            infoDlg.ShowDlg();
            if (infoDlg.UserCommit)
            {
                timer.Start();
                stopwatch.Start();
                if (isRandom)
                {
                    RandomTimeOutInMin(minMin, maxMin);
                }
            }
            else
            {
                OnNoActionEvent(new Events.NoActionEvent
                {
                    CloseApp = true,
                });
            }
        }

        private void MouseHook_Up(object sender, MouseEventArgs e) => DoAction();

        private void MouseHook_Move(object sender, MouseEventArgs e) => DoAction();

        private void KeyboardHook_Up(object sender, KeyboardEventArgs e) => DoAction();

        private void MouseHook_Wheel(object sender, MouseEventArgs e) => DoAction();

        private void DoAction()
        {
            if (!stopwatch.IsRunning)
            {
                stopwatch.Start();
            }
            // Reset also stops the stopwatch, so it stays at zero until the next tick restarts it;
            // idle time is therefore counted from up to five seconds after the last input.
            stopwatch.Reset();
            LastActiveTime = DateTime.Now;
        }

        public void Distroy()
        {
            stopwatch.Stop();
            timer.Stop();
            keyboardHook.Stop();
            mouseHook.Stop();
        }

        protected virtual void OnNoActionEvent(Events.NoActionEvent e) => NoActionEvent?.Invoke(this, e);

        public void RandomTimeOutInMin(int min, int max)
        {
            isRandom = true;
            minMin = min;
            maxMin = max;
            var r = new Random();
            // Random.Next excludes max, so min 3 and max 6 gives 3, 4 or 5 minutes; max below min
            // throws ArgumentOutOfRangeException.
            TimeoutInMinut = r.Next(min, max);
        }
    }
}

/*
 * Answers come from a 100 ms Windows Forms timer created on the job's own thread, so it ticks only
 * while that thread pumps messages, that is while the job waits in a modal window. A handled form
 * goes into a set that later ticks skip. A visible form with neither komunikatLabel nor, when
 * answer is given, okButton stays out of the set and is looked at again on every tick. The caller
 * waits at most 60 seconds. On failure it gets an AggregateException whose message joins the kept
 * texts with '|' and whose inner exception is the job's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Meltalix.Utils.Tests
{
    /// <summary>
    /// Runs a job on an STA thread and answers its windows as a user would: each new visible
    /// form is passed once to answer (message boxes: their text is kept and OK pressed).
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Run(Action job, Action<Form> answer = null)
        {
            var messages = new List<string>();
            Exception error = null;
            var t = new Thread(() =>
            {
                var seen = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || seen.Contains(f)) continue;
                        var label = Find(f, "komunikatLabel");
                        if (label != null)
                        {
                            seen.Add(f);
                            messages.Add(label.Text);
                            // BeginInvoke posts the click, so the tick handler returns before the
                            // modal window closes and its loop unwinds.
                            f.BeginInvoke(new Action(() => ((Button)Find(f, "okButton")).PerformClick()));
                        }
                        else if (answer != null && Find(f, "okButton") != null)
                        {
                            seen.Add(f);
                            f.BeginInvoke(new Action(() => answer(f)));
                        }
                    }
                };
                timer.Start();
                try { job(); } catch (Exception ex) { error = ex; }
                timer.Dispose();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("job did not end");
            if (error != null)
                throw new AggregateException(messages.Count == 0 ? "" : string.Join("|", messages), error);
            return messages;
        }

        /// <summary>
        /// Searches all nested controls and returns the first one with that name, or null.
        /// </summary>
        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).FirstOrDefault();
        }
    }
}

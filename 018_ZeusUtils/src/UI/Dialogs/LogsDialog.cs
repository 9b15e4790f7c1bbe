/*
 * Runs a caller-supplied action and shows what it reports. When the form is first shown, the
 * action receives this form as its IProgress<LogItem> together with the stored argument. Because
 * it runs on the UI thread, each Report call updates the bar and list directly and pumps messages
 * with Application.DoEvents so the window keeps painting. The close button stays disabled until
 * the action returns or throws, and Logi gives back the logged lines afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zeus.Utils.UI.Items;

namespace Zeus.Utils.UI.Dialogs
{
    /// <summary>
    /// Okno dziennika pracy modułu ZeUS: po pokazaniu uruchamia akcję (postęp, parametr), wpisuje
    /// jej komunikaty do listy i ustawia pasek postępu; po zakończeniu akcji można je zamknąć.
    /// </summary>
    public class LogsDialog : Form, IProgress<LogItem>
    {
        private readonly Action<IProgress<LogItem>, object> execute;
        private readonly object arg;
        private readonly ListBox logList;
        private readonly ProgressBar progressBar;
        private readonly Button closeButton;

        public LogsDialog(string title, Action<IProgress<LogItem>, object> execute, object arg)
        {
            this.execute = execute;
            this.arg = arg;
            Text = title;
            ClientSize = new Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            logList = new ListBox { Name = "logList", Dock = DockStyle.Fill, IntegralHeight = false };
            progressBar = new ProgressBar { Name = "progressBar", Dock = DockStyle.Top, Height = 18 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            closeButton = new Button { Name = "closeButton", Text = "Zamknij", Enabled = false, Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // Placed against the panel's current right edge; the Right anchor then keeps the same
            // margin as the docked panel resizes with the form.
            closeButton.Location = new Point(buttons.Width - closeButton.Width - 8, 7);
            closeButton.Click += (s, e) => Close();
            buttons.Controls.Add(closeButton);

            // The Fill list is added first so it is docked last and takes the space left over by
            // the top bar and the bottom button panel.
            Controls.Add(logList);
            Controls.Add(progressBar);
            Controls.Add(buttons);
        }

        /// <summary>Wpisy dziennika w kolejności nadejścia.</summary>
        public string[] Logi
        {
            get
            {
                var res = new string[logList.Items.Count];
                // Copying into a string array works because Report only ever adds Label strings to
                // the list.
                logList.Items.CopyTo(res, 0);
                return res;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The finally block enables Zamknij even if the action throws, so the window can still
            // be closed; the exception still propagates out of OnShown.
            try
            {
                execute(this, arg);
            }
            finally
            {
                closeButton.Enabled = true;
            }
        }

        public void Report(LogItem value)
        {
            if (value == null)
            {
                return;
            }
            switch (value.Flag)
            {
                case LogItemFlag.Progress:
                    // A Progress report sets the range: a negative maximum becomes 0 and Value is
                    // clamped into 0..Maximum. For example, MaxValue 10 with Value 12 shows 10 of
                    // 10.
                    progressBar.Maximum = Math.Max(value.MaxValue, 0);
                    progressBar.Value = Math.Min(Math.Max(value.Value, 0), progressBar.Maximum);
                    break;
                case LogItemFlag.End:
                    progressBar.Value = progressBar.Maximum;
                    break;
                default:
                    // Any other flag moves the bar only for a positive Value, so plain log lines
                    // with Value 0 leave it where it is.
                    if (value.Value > 0)
                    {
                        progressBar.Value = Math.Min(value.Value, progressBar.Maximum);
                    }
                    break;
            }
            // Only non-empty labels are logged, so Progress and End reports may carry no text.
            if (!string.IsNullOrEmpty(value.Label))
            {
                logList.Items.Add(value.Label);
                logList.TopIndex = logList.Items.Count - 1;
            }
            // The action runs synchronously from OnShown and blocks the message loop, so DoEvents
            // lets the list and bar repaint between reports.
            Application.DoEvents();
        }
    }
}

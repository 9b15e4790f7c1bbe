using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using Common.Core.Interfaces;
using Common.Core.Items;
using DevExpress.XtraEditors;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Okno dziennika pracy wykonywanej w tle: praca dostaje IProgress (komunikaty do dziennika, Value >= 0 ustawia postęp)
    /// i samo okno jako ILoggerDialog (SetMaxValue). Po zakończeniu pracy okno zostaje otwarte, aż użytkownik je zamknie.
    /// </summary>
    public class LoggerDialog : XtraForm, ILoggerDialog
    {
        private readonly Action<IProgress<ProgressItem>, object, ILoggerDialog> work;

        private readonly object param;

        private bool running;

        private ProgressBarControl progressBar;

        private MemoEdit logEdit;

        private SimpleButton closeButton;

        public LoggerDialog(string title, Action<IProgress<ProgressItem>, object, ILoggerDialog> work, object param)
        {
            this.work = work;
            this.param = param;

            progressBar = new ProgressBarControl();
            progressBar.Name = "progressBar";
            progressBar.Location = new Point(12, 12);
            progressBar.Size = new Size(536, 22);
            progressBar.Style = ProgressBarStyle.Continuous;

            logEdit = new MemoEdit();
            logEdit.Name = "logEdit";
            logEdit.Location = new Point(12, 42);
            logEdit.Size = new Size(536, 266);
            logEdit.ReadOnly = true;

            closeButton = new SimpleButton();
            closeButton.Name = "closeButton";
            closeButton.Text = "Zamknij";
            closeButton.Location = new Point(458, 318);
            closeButton.Size = new Size(90, 26);
            closeButton.Enabled = false;
            closeButton.Click += (s, e) => Close();

            Controls.Add(progressBar);
            Controls.Add(logEdit);
            Controls.Add(closeButton);

            Text = title;
            ClientSize = new Size(560, 356);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Treść dziennika
        /// </summary>
        public string Log => logEdit.Text;

        /// <summary>
        /// Czy praca się zakończyła
        /// </summary>
        public bool Finished { get; private set; }

        public void SetMaxValue(int max)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(SetMaxValue), max);
                return;
            }
            progressBar.Maximum = Math.Max(max, 0);
        }

        private void OnProgress(ProgressItem value)
        {
            if (IsDisposed)
            {
                return;
            }
            // Value -1 (lub inna ujemna) zostawia pasek postępu bez zmian.
            if (value.Value >= 0)
            {
                progressBar.Value = Math.Min(value.Value, progressBar.Maximum);
            }
            if (!string.IsNullOrEmpty(value.Label))
            {
                AddLog(value.Label);
            }
        }

        private void AddLog(string text)
        {
            logEdit.Text += (logEdit.Text.Length > 0 ? Environment.NewLine : string.Empty) + DateTime.Now.ToString("HH:mm:ss") + " " + text;
            logEdit.SelectionStart = logEdit.Text.Length;
            logEdit.ScrollToCaret();
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);

            running = true;
            var progress = new Progress<ProgressItem>(OnProgress);
            try
            {
                await Task.Run(() => work(progress, param, this));
            }
            catch (Exception ex)
            {
                AddLog("BŁĄD: " + ex.Message);
            }
            running = false;

            if (IsDisposed)
            {
                return;
            }
            Finished = true;
            closeButton.Enabled = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Okna nie można zamknąć w trakcie pracy.
            if (running && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}

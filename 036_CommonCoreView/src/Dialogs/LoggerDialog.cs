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
    public class LoggerDialog : LogDialogBase, ILoggerDialog
    {
        private readonly Action<IProgress<ProgressItem>, object, ILoggerDialog> work;

        private readonly object param;

        public LoggerDialog(string title, Action<IProgress<ProgressItem>, object, ILoggerDialog> work, object param) : base(title, 0)
        {
            this.work = work;
            this.param = param;

            progressBar.Style = ProgressBarStyle.Continuous;
        }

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
    }
}

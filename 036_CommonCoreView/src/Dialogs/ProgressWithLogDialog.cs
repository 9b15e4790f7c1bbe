using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using Common.Core.Items;
using Common.Enums;
using DevExpress.XtraEditors;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Okno postępu z dziennikiem: każdy komunikat pracy trafia do dziennika (błędy oznaczone "BŁĄD:").
    /// Praca dostaje IProgress i parametr options; przy MultiThread (domyślnie) działa w tle, bez niego w wątku okna.
    /// Komunikat zakończenia (End) zamyka okno, gdy w dzienniku nie ma błędów; inaczej okno zostaje otwarte
    /// do przeczytania dziennika i zamknięcia przyciskiem "Zamknij" (dostępnym po zakończeniu pracy).
    /// </summary>
    public class ProgressWithLogDialog : LogDialogBase
    {
        private readonly Action<IProgress<ProgressItem>, object> work;

        private readonly object options;

        private bool errors;

        private bool close_requested;

        private LabelControl captionLabel;

        public ProgressWithLogDialog(string title, Action<IProgress<ProgressItem>, object> work) : this(title, title, work, null)
        {
        }

        public ProgressWithLogDialog(string title, string caption, Action<IProgress<ProgressItem>, object> work, object options) : base(title, 26)
        {
            this.work = work;
            this.options = options;

            captionLabel = new LabelControl();
            captionLabel.Name = "captionLabel";
            captionLabel.AutoSize = false;
            captionLabel.Location = new Point(12, 12);
            captionLabel.Size = new Size(536, 20);
            captionLabel.Text = caption;

            progressBar.Style = ProgressBarStyle.Marquee;

            Controls.Add(captionLabel);
        }

        /// <summary>
        /// Praca w tle (true, domyślnie) lub w wątku okna (false)
        /// </summary>
        public bool MultiThread { get; set; } = true;

        /// <summary>
        /// Czy dziennik zawiera błędy
        /// </summary>
        public bool HasErrors => errors;

        private void OnProgress(ProgressItem value)
        {
            if (IsDisposed)
            {
                return;
            }

            switch (value.Flag)
            {
                case ProgressDialogFlag.MaxValueSet:
                    progressBar.Style = ProgressBarStyle.Continuous;
                    progressBar.Maximum = Math.Max(value.MaxValue, 0);
                    break;
                case ProgressDialogFlag.ProgressWithError:
                    errors = true;
                    break;
                case ProgressDialogFlag.End:
                    close_requested = true;
                    break;
            }

            if (progressBar.Style != ProgressBarStyle.Marquee)
            {
                progressBar.Value = Math.Min(Math.Max(value.Value, 0), progressBar.Maximum);
            }

            if (!string.IsNullOrEmpty(value.Label))
            {
                AddLog(value.Flag == ProgressDialogFlag.ProgressWithError ? "BŁĄD: " + value.Label : value.Label);
            }

            if (!MultiThread)
            {
                // Praca w wątku okna: odświeżenie bez czekania na pętlę komunikatów.
                logEdit.Refresh();
                progressBar.Refresh();
            }

            if (close_requested && !errors && !running)
            {
                Close();
            }
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);

            running = true;
            try
            {
                if (MultiThread)
                {
                    var progress = new Progress<ProgressItem>(OnProgress);
                    await Task.Run(() => work(progress, options));
                }
                else
                {
                    work(new DirectProgress(OnProgress), options);
                }
            }
            catch (Exception ex)
            {
                errors = true;
                AddLog("BŁĄD: " + ex.Message);
            }
            running = false;

            if (IsDisposed)
            {
                return;
            }
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Value = progressBar.Maximum;
            closeButton.Enabled = true;

            if (close_requested && !errors)
            {
                Close();
            }
        }

        /// <summary>
        /// IProgress wołający odbiorcę od razu, w wątku wywołującego
        /// </summary>
        private class DirectProgress : IProgress<ProgressItem>
        {
            private readonly Action<ProgressItem> handler;

            public DirectProgress(Action<ProgressItem> handler)
            {
                this.handler = handler;
            }

            public void Report(ProgressItem value)
            {
                handler(value);
            }
        }
    }
}

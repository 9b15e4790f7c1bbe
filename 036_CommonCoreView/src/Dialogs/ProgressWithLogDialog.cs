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
    public class ProgressWithLogDialog : XtraForm
    {
        private readonly Action<IProgress<ProgressItem>, object> work;

        private readonly object options;

        private bool running;

        private bool errors;

        private bool close_requested;

        private LabelControl captionLabel;

        private ProgressBarControl progressBar;

        private MemoEdit logEdit;

        private SimpleButton closeButton;

        public ProgressWithLogDialog(string title, Action<IProgress<ProgressItem>, object> work) : this(title, title, work, null)
        {
        }

        public ProgressWithLogDialog(string title, string caption, Action<IProgress<ProgressItem>, object> work, object options)
        {
            this.work = work;
            this.options = options;

            captionLabel = new LabelControl();
            captionLabel.Name = "captionLabel";
            captionLabel.AutoSize = false;
            captionLabel.Location = new Point(12, 12);
            captionLabel.Size = new Size(536, 20);
            captionLabel.Text = caption;

            progressBar = new ProgressBarControl();
            progressBar.Name = "progressBar";
            progressBar.Location = new Point(12, 38);
            progressBar.Size = new Size(536, 22);
            progressBar.Style = ProgressBarStyle.Marquee;

            logEdit = new MemoEdit();
            logEdit.Name = "logEdit";
            logEdit.Location = new Point(12, 68);
            logEdit.Size = new Size(536, 240);
            logEdit.ReadOnly = true;

            closeButton = new SimpleButton();
            closeButton.Name = "closeButton";
            closeButton.Text = "Zamknij";
            closeButton.Location = new Point(458, 318);
            closeButton.Size = new Size(90, 26);
            closeButton.Enabled = false;
            closeButton.Click += (s, e) => Close();

            Controls.Add(captionLabel);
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
        /// Praca w tle (true, domyślnie) lub w wątku okna (false)
        /// </summary>
        public bool MultiThread { get; set; } = true;

        /// <summary>
        /// Treść dziennika
        /// </summary>
        public string Log => logEdit.Text;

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

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Okna nie można zamknąć w trakcie pracy.
            if (running && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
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

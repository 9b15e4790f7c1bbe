/*
 * Shows a fixed-size window with a caption label and a progress bar while a delegate runs on a
 * thread-pool thread. The delegate reports ProgressItem values through an IProgress, and each
 * report reaches the window's thread, where it updates the bar and the label. The bar is a marquee
 * until a MaxValueSet report turns it into a bounded bar. When the delegate returns or throws, the
 * window closes itself.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using Common.Core.Items;
using Common.Enums;
using Common.UI;
using DevExpress.XtraEditors;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Okno postępu pracy wykonywanej w tle: work dostaje IProgress, którego komunikaty okno pokazuje.
    /// Po zakończeniu pracy okno się zamyka; wyjątek pracy pokazywany jest w komunikacie błędu.
    /// </summary>
    public class ProgressDialog : XtraForm
    {
        private readonly Action<IProgress<ProgressItem>> work;

        private LabelControl label;

        private ProgressBarControl progressBar;

        public ProgressDialog(Action<IProgress<ProgressItem>> work, string caption)
        {
            this.work = work;

            label = new LabelControl();
            label.Name = "label";
            label.AutoSize = false;
            label.Location = new Point(12, 12);
            label.Size = new Size(396, 36);
            label.Text = caption;

            progressBar = new ProgressBarControl();
            progressBar.Name = "progressBar";
            progressBar.Location = new Point(12, 54);
            progressBar.Size = new Size(396, 22);
            progressBar.Style = ProgressBarStyle.Marquee;

            Controls.Add(label);
            Controls.Add(progressBar);

            Text = caption;
            ClientSize = new Size(420, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Without a control box the user cannot close the window, so it stays open until the
            // work finishes.
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Ostatni pokazany komunikat
        /// </summary>
        public string Label => label.Text;

        private void OnProgress(ProgressItem value)
        {
            // Komunikat dostarczony już po zamknięciu okna
            if (IsDisposed)
            {
                return;
            }
            if (value.Flag == ProgressDialogFlag.MaxValueSet)
            {
                progressBar.Style = ProgressBarStyle.Continuous;
                progressBar.Maximum = Math.Max(value.MaxValue, 0);
            }
            if (progressBar.Style != ProgressBarStyle.Marquee)
            {
                // The value is clamped to 0..Maximum: with Maximum 10, a Value of 15 shows 10 and
                // -1 shows 0. While the bar is still a marquee, values are ignored.
                progressBar.Value = Math.Min(Math.Max(value.Value, 0), progressBar.Maximum);
            }
            if (!string.IsNullOrEmpty(value.Label))
            {
                // A null or empty label keeps the previous text, so reports that only move the bar
                // do not blank the caption.
                label.Text = value.Label;
            }
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Progress utworzony w wątku okna przekazuje komunikaty z wątku pracy do okna.
            var progress = new Progress<ProgressItem>(OnProgress);
            try
            {
                await Task.Run(() => work(progress));
            }
            catch (Exception ex)
            {
                // The exception is shown here, and the window still closes below with DialogResult
                // OK.
                CommonDialogs.MessageBoxError(ex);
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

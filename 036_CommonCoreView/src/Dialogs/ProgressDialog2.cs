/*
 * Shows a small progress window and, once it is shown, runs a delegate synchronously on the
 * window's own thread, passing it the window and an optional object. The delegate drives the
 * display by calling SetProgress, which also marshals calls made from other threads and collects
 * error labels. After the delegate returns, a caught exception is shown first, then all collected
 * errors in one message, and the window closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common.Core.Interfaces;
using Common.Core.Items;
using Common.Enums;
using Common.UI;
using DevExpress.XtraEditors;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Okno postępu: po pokazaniu wykonuje pracę work(this, obj) w wątku okna (praca może otwierać własne okna),
    /// pokazuje przesyłane przez SetProgress komunikaty i postęp, a po zakończeniu pracy zamyka się.
    /// Komunikaty błędów (ProgressWithError) i wyjątek pracy pokazywane są po jej zakończeniu.
    /// </summary>
    public class ProgressDialog2 : XtraForm, IProgressDialog
    {
        private readonly Action<ProgressDialog2, object> work;

        private readonly object obj;

        /// <summary>
        /// Labels of ProgressWithError reports, shown together after the work ends.
        /// </summary>
        private readonly List<string> errors = new List<string>();

        private LabelControl label;

        private ProgressBarControl progressBar;

        public ProgressDialog2(Action<ProgressDialog2, object> work, object obj = null)
        {
            this.work = work;
            this.obj = obj;

            label = new LabelControl();
            label.Name = "label";
            label.AutoSize = false;
            label.Location = new Point(12, 12);
            label.Size = new Size(396, 36);

            progressBar = new ProgressBarControl();
            progressBar.Name = "progressBar";
            progressBar.Location = new Point(12, 54);
            progressBar.Size = new Size(396, 22);
            progressBar.Style = ProgressBarStyle.Marquee;

            Controls.Add(label);
            Controls.Add(progressBar);

            Text = "Proszę czekać";
            ClientSize = new Size(420, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box, the window closes only after the work has finished.
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Tytuł okna
        /// </summary>
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Ostatni pokazany komunikat
        /// </summary>
        public string Label => label.Text;

        public void SetProgress(ProgressItem value)
        {
            if (InvokeRequired)
            {
                // Invoke waits until the update has run on the window's thread, so the calling
                // thread is blocked for that time.
                Invoke(new Action<ProgressItem>(SetProgress), value);
                return;
            }

            switch (value.Flag)
            {
                case ProgressDialogFlag.MaxValueSet:
                    progressBar.Style = ProgressBarStyle.Continuous;
                    progressBar.Maximum = Math.Max(value.MaxValue, 0);
                    // MaxValueSet also sets the starting position, clamped to 0..Maximum, so
                    // Maximum 5 with Value 7 shows 5.
                    progressBar.Value = Math.Min(Math.Max(value.Value, 0), progressBar.Maximum);
                    break;
                case ProgressDialogFlag.ProgressStep:
                    if (progressBar.Style != ProgressBarStyle.Marquee)
                    {
                        progressBar.Value = Math.Min(Math.Max(value.Value, 0), progressBar.Maximum);
                    }
                    break;
                case ProgressDialogFlag.ProgressWithError:
                    // The label is stored even when null or empty. When it is not empty, it is
                    // also shown below as the current message.
                    errors.Add(value.Label);
                    break;
            }

            if (!string.IsNullOrEmpty(value.Label))
            {
                label.Text = value.Label;
            }

            // The work runs on this thread and the message loop is not pumped meanwhile, so the
            // controls are repainted here explicitly.
            label.Refresh();
            progressBar.Refresh();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            try
            {
                // With a null delegate nothing runs, and the window closes at once.
                work?.Invoke(this, obj);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }

            if (errors.Count > 0)
            {
                CommonDialogs.MessageBoxError(string.Join(Environment.NewLine, errors));
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

/*
 * Base form for long-running work. Derived classes set running, update progressBar, write lines
 * through AddLog and enable closeButton when the work ends. While running is true, a close started
 * by the user is cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Common.Core.View.Dialogs
{
    /// <summary>
    /// Wspólna część okien z dziennikiem pracy: pasek postępu, dziennik i przycisk "Zamknij"
    /// (dostępny po zakończeniu pracy); okna nie można zamknąć w trakcie pracy.
    /// </summary>
    public class LogDialogBase : XtraForm
    {
        protected bool running;

        protected ProgressBarControl progressBar;

        protected MemoEdit logEdit;

        protected SimpleButton closeButton;

        /// <param name="title">Tytuł okna</param>
        /// <param name="top">Miejsce nad paskiem postępu</param>
        protected LogDialogBase(string title, int top)
        {
            progressBar = new ProgressBarControl();
            progressBar.Name = "progressBar";
            // The top parameter shifts the bar and the log down, leaving room above them for
            // derived controls. The log shrinks by the same amount, so its bottom stays at 308,
            // just above the button at 318.
            progressBar.Location = new Point(12, 12 + top);
            progressBar.Size = new Size(536, 22);

            logEdit = new MemoEdit();
            logEdit.Name = "logEdit";
            logEdit.Location = new Point(12, 42 + top);
            logEdit.Size = new Size(536, 266 - top);
            logEdit.ReadOnly = true;

            closeButton = new SimpleButton();
            closeButton.Name = "closeButton";
            closeButton.Text = "Zamknij";
            closeButton.Location = new Point(458, 318);
            closeButton.Size = new Size(90, 26);
            // The button starts disabled, and nothing in this class enables it.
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

        protected void AddLog(string text)
        {
            // A line break is added only when the log already has text, so there is no leading
            // blank line. Each entry gets a time prefix, for example "12:05:03 Done". The whole
            // text is reassigned on every call.
            logEdit.Text += (logEdit.Text.Length > 0 ? Environment.NewLine : string.Empty) + DateTime.Now.ToString("HH:mm:ss") + " " + text;
            // The caret moves to the end and the box scrolls to it, keeping the newest entry
            // visible.
            logEdit.SelectionStart = logEdit.Text.Length;
            logEdit.ScrollToCaret();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Okna nie można zamknąć w trakcie pracy.
            if (running && e.CloseReason == CloseReason.UserClosing)
            {
                // Only closes started by the user are blocked. Closes from code or from other
                // reasons still go through.
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}

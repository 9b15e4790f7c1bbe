/*
 * Runs one send when the window first appears: the Shown handler builds a RepositorySender from
 * the stored items, the owner NIP and the dialog's Context, subscribes to its events and calls
 * StartSend(false). Each event becomes one text line, kept both in Log, which the caller can read
 * after closing, and in the list box, which moves its selection to the newest line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.Repository.Dialogs
{
    /// <summary>
    /// Sends the chosen documents to the repository service when shown and lists what the
    /// sender reports, one line per document (errors marked); Zamknij is enabled at the end.
    /// </summary>
    public class SendDialog : BaseDialog
    {
        private readonly List<RepositoryItem> items;
        private readonly string owner_nip;
        private ListBoxControl logList;
        private SimpleButton closeButton;

        public SendDialog(List<RepositoryItem> items, string owner_nip)
        {
            this.items = items;
            this.owner_nip = owner_nip;
            InitializeComponent();
        }

        /// <summary>Lines reported by the sender, in order.</summary>
        public List<string> Log { get; } = new List<string>();

        private void SendDialog_Shown(object sender, EventArgs e)
        {
            closeButton.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                RepositorySender repositorySender = new RepositorySender(items, owner_nip, Context);
                // The handler has to be attached before StartSend, or lines reported before
                // subscription would never reach the log.
                repositorySender.RepositoryEvent += RepositorySender_RepositoryEvent;
                repositorySender.StartSend(false);
            }
            catch (Exception ex)
            {
                // A failure is shown in a message box, and the cursor and Zamknij are restored
                // afterwards in either case.
                CommonDialogs.MessageBoxError(ex);
            }
            Cursor.Current = Cursors.Default;
            closeButton.Enabled = true;
        }

        private void RepositorySender_RepositoryEvent(object sender, RepositoryEvent e)
        {
            string line = e.IsError ? "[BŁĄD] " + e.Message : e.Message;
            Log.Add(line);
            logList.Items.Add(line);
            logList.SelectedIndex = logList.Items.Count - 1;
            logList.Update();
        }

        private void InitializeComponent()
        {
            logList = new ListBoxControl();
            closeButton = new SimpleButton();
            SuspendLayout();
            logList.Dock = DockStyle.Fill;
            logList.Name = "logList";
            closeButton.Dock = DockStyle.Bottom;
            closeButton.Name = "closeButton";
            closeButton.Text = "Zamknij";
            closeButton.DialogResult = DialogResult.OK;
            ClientSize = new Size(640, 360);
            Controls.Add(logList);
            Controls.Add(closeButton);
            Name = "SendDialog";
            Text = "Wysyłanie dokumentów do repozytorium";
            Shown += SendDialog_Shown;
            ResumeLayout(false);
        }
    }
}

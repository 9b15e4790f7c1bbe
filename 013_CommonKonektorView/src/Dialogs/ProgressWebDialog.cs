/*
 * The bar's maximum is the count passed in and its step is 1, so it fills when one step has been
 * taken per document. The Importuj click calls the SendClicked subscribers on the UI thread, and
 * an exception they throw is written to the list as its message rather than escaping the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.Konektor.View.Dialogs
{
    /// <summary>
    /// Import of the web documents into the FK program: "Importuj" hands the dialog to the panel
    /// (SendClicked), which steps importProgress once per document and writes its events to the
    /// list with AddZdarzenie. The button works once; Zamknij closes.
    /// </summary>
    public class ProgressWebDialog : BaseDialog
    {
        public delegate void LinkHandler(ProgressWebDialog p);

        public event LinkHandler SendClicked;

        public ProgressBarControl importProgress;
        private ListBoxControl zdarzeniaList;
        private SimpleButton importButton;
        private SimpleButton closeBtn;

        public ProgressWebDialog(int count)
        {
            InitializeComponent();
            importProgress.Properties.Maximum = count;
            importProgress.Properties.Step = 1;
        }

        public void AddZdarzenie(string text)
        {
            zdarzeniaList.Items.Add(text);
            // Selecting the last line keeps the newest event in view, and Update repaints the list
            // at once, so lines appear even while a long click handler keeps the message loop
            // busy.
            zdarzeniaList.SelectedIndex = zdarzeniaList.Items.Count - 1;
            zdarzeniaList.Update();
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            // Both buttons are off during the import so it cannot be started twice or the dialog
            // closed mid-run; only Zamknij is enabled again.
            importButton.Enabled = false;
            closeBtn.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                SendClicked?.Invoke(this);
            }
            catch (Exception ex)
            {
                AddZdarzenie(ex.Message);
            }
            Cursor.Current = Cursors.Default;
            closeBtn.Enabled = true;
        }

        private void InitializeComponent()
        {
            importProgress = new ProgressBarControl();
            zdarzeniaList = new ListBoxControl();
            importButton = new SimpleButton();
            closeBtn = new SimpleButton();
            Panel buttons = new Panel();
            SuspendLayout();
            importProgress.Dock = DockStyle.Top;
            importProgress.Name = "importProgress";
            zdarzeniaList.Dock = DockStyle.Fill;
            zdarzeniaList.Name = "zdarzeniaList";
            importButton.Name = "importButton";
            importButton.Text = "Importuj";
            importButton.Dock = DockStyle.Right;
            importButton.Click += ImportButton_Click;
            closeBtn.Name = "closeBtn";
            closeBtn.Text = "Zamknij";
            closeBtn.Dock = DockStyle.Right;
            closeBtn.DialogResult = DialogResult.OK;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 28;
            buttons.Controls.Add(importButton);
            buttons.Controls.Add(closeBtn);
            ClientSize = new Size(560, 340);
            Controls.Add(zdarzeniaList);
            Controls.Add(importProgress);
            Controls.Add(buttons);
            Name = "ProgressWebDialog";
            Text = "Import dokumentów";
            ResumeLayout(false);
        }
    }
}

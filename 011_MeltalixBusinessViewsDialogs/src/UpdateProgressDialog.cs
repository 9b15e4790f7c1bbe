/*
 * Shows a modal window while an installer downloads into an Update folder under the program data
 * directory. The constructor starts the download at once, progress events refresh a byte counter
 * and percentage bar, and the completion event sets the dialog result: OK on success, No on
 * failure. The window cannot be closed until the download ends.
 */
using Common.UI;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Meltalix.Business.Views.Dialogs
{
    public class UpdateProgressDialog : XtraForm
    {
        /// <summary>
        /// Stays false until the download finishes; FormClosing cancels every close attempt while
        /// it is false.
        /// </summary>
        bool canClose = false;
        private IContainer components = null;
        private LabelControl labelControl1;
        private ProgressBarControl progressBarControl1;
        private LabelControl labelControl2;
        private LabelControl downloadSizeLab;

        public UpdateProgressDialog(string url)
        {
            InitializeComponent();
            this.DownloadUpdate(url);
        }

        public void DownloadUpdate(string url)
        {
            WebClient client = new WebClient();
            client.DownloadProgressChanged += Client_DownloadProgressChanged;
            client.DownloadFileCompleted += Client_DownloadFileCompleted;
            var pathToSave = Path.Combine(ContextApp.PROGRAM_DATA_DIR, "Update");
            if (!Directory.Exists(pathToSave))
            {
                Directory.CreateDirectory(pathToSave);
            }
            client.DownloadFileAsync(new Uri(url), Path.Combine(pathToSave, "MeltalixUpdate.exe"));
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // BeginInvoke queues the update onto the form's UI thread, so the labels and bar are
            // changed only there.
            BeginInvoke((MethodInvoker)(() =>
            {
                var recValue = double.Parse(e.BytesReceived.ToString());
                var totalValue = double.Parse(e.TotalBytesToReceive.ToString());
                downloadSizeLab.Text = $"{recValue} bajtów z {totalValue}";
                var percentage = recValue / totalValue * 100;
                // When the total size is unknown it is not positive, so only the byte label
                // changes. For example, 512 of 2048 bytes gives 25.
                if (totalValue > 0)
                    progressBarControl1.EditValue = int.Parse(Math.Truncate(percentage).ToString());
            })); ;
        }
        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Set before DialogResult, because assigning DialogResult on a modal form starts a
            // close that FormClosing would otherwise cancel.
            canClose = true;
            if (e.Error == null)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.No;
                TopMost = false;
                CommonDialogs.MessageBoxError(e.Error);
            }
        }
        private void UpdateProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !canClose;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelControl1 = new LabelControl();
            progressBarControl1 = new ProgressBarControl();
            labelControl2 = new LabelControl();
            downloadSizeLab = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(progressBarControl1.Properties)).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(3, 69);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(264, 18);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Trwa pobieranie aktualizacji. Proszę czekać...";
            // 
            // progressBarControl1
            // 
            progressBarControl1.Location = new System.Drawing.Point(12, 10);
            progressBarControl1.Name = "progressBarControl1";
            progressBarControl1.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            progressBarControl1.Properties.ShowTitle = true;
            progressBarControl1.Properties.Step = 1;
            progressBarControl1.Size = new System.Drawing.Size(584, 33);
            progressBarControl1.TabIndex = 3;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(12, 49);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(57, 17);
            labelControl2.TabIndex = 4;
            labelControl2.Text = "Pobrano: ";
            // 
            // downloadSizeLab
            // 
            downloadSizeLab.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            downloadSizeLab.Appearance.Options.UseFont = true;
            downloadSizeLab.Location = new System.Drawing.Point(75, 49);
            downloadSizeLab.Name = "downloadSizeLab";
            downloadSizeLab.Size = new System.Drawing.Size(62, 18);
            downloadSizeLab.TabIndex = 5;
            downloadSizeLab.Text = "0 kb z 0 kb";
            // 
            // UpdateProgressDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(608, 88);
            Controls.Add(downloadSizeLab);
            Controls.Add(labelControl2);
            Controls.Add(progressBarControl1);
            Controls.Add(labelControl1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "UpdateProgressDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Pobieranie aktualizacji...";
            FormClosing += UpdateProgressDialog_FormClosing;
            ((System.ComponentModel.ISupportInitialize)(progressBarControl1.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}

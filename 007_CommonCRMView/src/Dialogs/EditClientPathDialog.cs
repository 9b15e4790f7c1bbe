/*
 * Edits the client's scan folder; the path can be typed or picked with a folder browser and must
 * not be blank. On confirmation the folder is created if missing, and the new path is stored on
 * the client with the editor's name and time in one database transaction.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Zmiana folderu skanów klienta; zapis od razu w bazie.
    /// </summary>
    public class EditClientPathDialog : BaseOkCancelDialog
    {
        private readonly Kontrahenci knt;
        private readonly TextEdit folderEdit;

        public EditClientPathDialog(Kontrahenci knt) : base("Zapisz")
        {
            this.knt = knt;
            Text = "Folder skanów klienta [" + knt.Nazwa + "]";
            Size = new System.Drawing.Size(560, 170);
            folderEdit = mainPanel.Wiersz("Folder skanów", new TextEdit { Name = "folderEdit", Text = knt.FolderPath });
            var wybierz = new SimpleButton { Name = "wybierzButton", Text = "Wybierz..." };
            wybierz.Click += (s, e) =>
            {
                // The browser opens at the path currently typed, and cancelling it leaves the box
                // unchanged.
                using (var d = new FolderBrowserDialog { SelectedPath = folderEdit.Text })
                {
                    if (d.ShowDialog(this) == DialogResult.OK)
                        folderEdit.Text = d.SelectedPath;
                }
            };
            // The empty label text puts the browse button in its own row under the path box.
            mainPanel.Wiersz("", wybierz);
        }

        /// <summary>
        /// Trimmed path, used both for validation and for saving.
        /// </summary>
        public string Folder => folderEdit.Text?.Trim() ?? string.Empty;

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrEmpty(Folder))
                m_ErrorProvider.SetError(folderEdit, "Podaj folder skanów");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            using (var t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    // The folder is created first, so a path that cannot be created fails before
                    // the client record is touched, and the transaction is rolled back.
                    if (!Directory.Exists(Folder))
                        Directory.CreateDirectory(Folder);
                    knt.FolderPath = Folder;
                    knt.EditUser = Context.LoginUser?.Name;
                    knt.EditDate = DateTime.Now;
                    Context.DbSession.Update(knt);
                    t.Commit();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    t.Rollback();
                    CommonDialogs.MessageBoxError(ex);
                }
            }
        }
    }
}

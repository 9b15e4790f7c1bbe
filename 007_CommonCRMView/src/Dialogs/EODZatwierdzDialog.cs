/*
 * Shows one EOD document's name, description, file path and acceptance progress. On confirmation
 * it records acceptance by the logged-in user through the controller, committed in a database
 * transaction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.CRM.Controllers;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Akceptacja dokumentu EOD przez zalogowanego użytkownika: dane dokumentu i stan akceptacji.
    /// </summary>
    public class EODZatwierdzDialog : BaseOkCancelDialog
    {
        private readonly EODModuleController controller;
        private readonly EODDocument doc;

        public EODZatwierdzDialog(EODModuleController controller, EODDocument doc) : base("Zatwierdź")
        {
            this.controller = controller;
            this.doc = doc;
            Text = "Akceptacja dokumentu";
            Size = new System.Drawing.Size(520, 260);
            mainPanel.Wiersz("Dokument", new LabelControl { Name = "nazwaLabel", Text = doc.Nazwa });
            mainPanel.Wiersz("Opis", new LabelControl { Name = "opisLabel", Text = doc.Opis });
            mainPanel.Wiersz("Plik", new LabelControl { Name = "plikLabel", Text = doc.FilePath });
            // Accepted entries over all entries, for example 2/3 when two of three acceptors have
            // approved.
            mainPanel.Wiersz("Akceptacja", new LabelControl { Name = "akceptacjaLabel", Text = doc.DoAkceptacji.Count(a => a.IsAccept) + "/" + doc.DoAkceptacji.Count });
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // The controller call and the commit succeed or fail together; any exception rolls
            // back and shows an error without setting DialogResult.
            using (var t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    controller.ZatwierdzDokument(doc, Context.LoginUser);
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

/*
 * Sends one or more EOD documents for acceptance. LoadForm lists the unlocked users, and the user
 * checks who must accept and may set a description. OnOkClick passes the documents, the chosen
 * users, the name and the description to the controller inside a database transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.CRM.Controllers;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Przekazanie dokumentów EOD do akceptacji: zaznaczeni użytkownicy, nazwa (przy jednym
    /// dokumencie) i opis.
    /// </summary>
    public class EODPrzypiszCheckListDialog : BaseOkCancelDialog
    {
        private readonly EODModuleController controller;
        private readonly List<EODDocument> docs;
        private readonly CheckedListBox usersList;
        private readonly TextEdit nazwaEdit;
        private readonly MemoEdit opisEdit;
        private List<Users> users = new List<Users>();

        public EODPrzypiszCheckListDialog(EODModuleController controller, List<EODDocument> docs) : base("Przekaż")
        {
            this.controller = controller;
            this.docs = docs;
            Text = "Przekaż do akceptacji (" + docs.Count + ")";
            Size = new System.Drawing.Size(520, 420);
            usersList = mainPanel.Wiersz("Akceptujący", new CheckedListBox { Name = "usersList", CheckOnClick = true, Height = 180 });
            // The name can be edited only for a single document, and name and description then
            // start from that document; with several documents both start empty.
            nazwaEdit = mainPanel.Wiersz("Nazwa", new TextEdit { Name = "nazwaEdit", Enabled = docs.Count == 1, Text = docs.Count == 1 ? docs[0].Nazwa : "" });
            opisEdit = mainPanel.Wiersz("Opis", new MemoEdit { Name = "opisEdit", Height = 60, Text = docs.Count == 1 ? docs[0].Opis : "" });
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Locked users are left out. The users list and the check list keep the same order,
            // which Wybrani relies on to map checked indexes back to users.
            users = Context.DbSession.LoadUsers().Where(u => !u.IsLocked).ToList();
            foreach (var u in users)
                usersList.Items.Add(string.IsNullOrEmpty(u.ImieNazwisko) ? u.Name : u.ImieNazwisko + " (" + u.Name + ")");
        }

        /// <summary>
        /// Checked users in list order; an empty result is what IsFormValid rejects.
        /// </summary>
        public List<Users> Wybrani => usersList.CheckedIndices.Cast<int>().Select(i => users[i]).ToList();

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (usersList.CheckedIndices.Count == 0)
                m_ErrorProvider.SetError(usersList, "Zaznacz co najmniej jednego użytkownika");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            using (var t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    controller.DodajCheckListDoDokumentu(docs, Wybrani, nazwaEdit.Text, opisEdit.Text);
                    // Committed only if the controller call succeeds; otherwise the transaction is
                    // rolled back, an error is shown and DialogResult stays unset.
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

/*
 * Lets the user pick one program user from a drop-down list that is loaded from the database when
 * the form loads. OK is accepted only with a selection, which the caller reads from Uzytkownik.
 */
using System.Windows.Forms;
using Common.UI.Dialogs;
using Meltalix.DB;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Wybór użytkownika programu (opiekuna klientów).
    /// </summary>
    public class SelectUserDialog : BaseOkCancelDialog
    {
        private readonly ComboBox userEdit;

        public SelectUserDialog() : base("Wybierz")
        {
            Text = "Wybierz użytkownika";
            Size = new System.Drawing.Size(420, 160);
            userEdit = mainPanel.Wiersz("Użytkownik", new ComboBox { Name = "userEdit", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(Users.Name) });
        }

        /// <summary>
        /// SelectedItem is cast with as, giving null when nothing is selected.
        /// </summary>
        public Users Uzytkownik => userEdit.SelectedItem as Users;

        protected override void LoadForm()
        {
            base.LoadForm();
            // The list is loaded when the form loads, through the Context session.
            userEdit.DataSource = Context.DbSession.LoadUsers();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (Uzytkownik == null)
                m_ErrorProvider.SetError(userEdit, "Wybierz użytkownika");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Lists the data-protection role assignments stored as RodoAdmin records and lets the user add or
 * remove them. LoadForm fills the user lookup and the role list, and LoadAdmins rereads every
 * record. Each add or remove goes through DialogLayout in its own transaction and then reloads the
 * grid. Admins is replaced on every reload, so the duplicate check sees the rows last read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Osoby pełniące role ochrony danych osobowych (administrator, współadministrator,
    /// przedstawiciel, inspektor): użytkownik programu z rolą. Ta sama para użytkownik-rola
    /// nie jest dopisywana drugi raz.
    /// </summary>
    public class AdminsDialog : BaseDialog
    {
        /// <summary>Wiersz listy: rola użytkownika z nazwą do wyświetlenia.</summary>
        public class AdminRow
        {
            public RodoAdmin Admin { get; set; }
            /// <summary>
            /// Shows the full name, falling back to the login name when the full name is empty. A
            /// record without a user shows an empty cell.
            /// </summary>
            public string Uzytkownik => Admin.User == null ? string.Empty : (String.IsNullOrEmpty(Admin.User.ImieNazwisko) ? Admin.User.Name : Admin.User.ImieNazwisko);
            public RodoTypes Rola => Admin.RodoType;
        }

        private GridView adminsView;
        private LookUpEdit userEdit;
        private ComboBoxEdit rolaEdit;
        private SimpleButton dodajButton;
        private SimpleButton usunButton;

        public List<AdminRow> Admins { get; private set; } = new List<AdminRow>();

        public AdminsDialog()
        {
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            userEdit.Properties.DataSource = Context.DbSession.Query<Users>().OrderBy(x => x.Name).ToList();
            // The items are the enum values themselves, so once a role is picked EditValue is a
            // RodoTypes and the type test in DodajButton_Click passes.
            rolaEdit.Properties.Items.AddRange(Enum.GetValues(typeof(RodoTypes)).Cast<object>().ToArray());
            LoadAdmins();
        }

        private void LoadAdmins()
        {
            // ToList runs the query before the rows are wrapped, so sorting by the computed name
            // happens in memory: first by role, then by name.
            Admins = Context.DbSession.Query<RodoAdmin>().ToList()
                .Select(x => new AdminRow { Admin = x })
                .OrderBy(x => x.Rola).ThenBy(x => x.Uzytkownik)
                .ToList();
            adminsView.GridControl.DataSource = Admins;
        }

        private void DodajButton_Click(object sender, EventArgs e)
        {
            var user = userEdit.GetSelectedDataRow() as Users;
            // Both a user and a role must be chosen. Text typed into the combo is not a RodoTypes,
            // so it is refused as well.
            if (user == null || !(rolaEdit.EditValue is RodoTypes))
            {
                CommonDialogs.MessageBoxInfo("Wybierz użytkownika i jego rolę");
                return;
            }
            var rola = (RodoTypes)rolaEdit.EditValue;
            // Duplicates are matched on user ID plus role, so one user may still hold several
            // different roles.
            if (Admins.Any(x => x.Admin.User != null && x.Admin.User.ID == user.ID && x.Rola == rola))
            {
                CommonDialogs.MessageBoxInfo("Użytkownik " + user.Name + " ma już rolę " + rola);
                return;
            }
            // The list is reread only after a committed save. On failure the error has already
            // been shown and the grid stays as it was.
            if (DialogLayout.Zapisz(this, () => Context.DbSession.Save(new RodoAdmin { User = user, RodoType = rola })))
                LoadAdmins();
        }

        private void UsunButton_Click(object sender, EventArgs e)
        {
            // Each grid row wraps a record, so the selector hands over Admin as the entity to
            // delete.
            if (DialogLayout.Usun(this, adminsView.GetFocusedRow() as AdminRow, "Wybierz osobę do usunięcia",
                "Czy na pewno chcesz usunąć wybraną osobę?", x => x.Admin))
                LoadAdmins();
        }

        /// <summary>
        /// Each left-docked control brought to front docks to the right of the earlier ones, giving
        /// user, role, Dodaj and Usuń from left to right.
        /// </summary>
        private void InitializeComponent()
        {
            var buttonsPanel = new PanelControl { Name = "buttonsPanel", Dock = DockStyle.Top, Height = 34 };
            userEdit = new LookUpEdit { Name = "userEdit", Width = 220, Dock = DockStyle.Left };
            userEdit.Properties.DisplayMember = "Name";
            userEdit.Properties.ValueMember = "ID";
            userEdit.Properties.NullText = "Wybierz użytkownika...";
            rolaEdit = new ComboBoxEdit { Name = "rolaEdit", Width = 160, Dock = DockStyle.Left };
            buttonsPanel.Controls.Add(userEdit);
            buttonsPanel.Controls.Add(rolaEdit);
            rolaEdit.BringToFront();
            dodajButton = DialogLayout.AddButton(buttonsPanel, "dodajButton", "Dodaj", DodajButton_Click);
            dodajButton.ImageOptions.Image = Properties.Resources.dodaj;
            usunButton = DialogLayout.AddButton(buttonsPanel, "usunButton", "Usuń", UsunButton_Click);
            usunButton.ImageOptions.Image = Properties.Resources.usun16x16;
            var gridPanel = new PanelControl { Name = "gridPanel", Dock = DockStyle.Fill };
            adminsView = DialogLayout.CreateGrid(gridPanel, "adminsGrid", "Uzytkownik", "Użytkownik", "Rola", "Rola");
            Controls.Add(gridPanel);
            Controls.Add(buttonsPanel);
            gridPanel.BringToFront();
            Name = "AdminsDialog";
            Text = "Administrator danych osobowych";
            ClientSize = new System.Drawing.Size(640, 420);
        }
    }
}

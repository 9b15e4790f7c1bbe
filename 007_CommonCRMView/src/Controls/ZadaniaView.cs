/*
 * Shows scheduler appointments as a list of tasks in a grid, with filters and a status menu. Init
 * must run first: it stores the scheduler, session and user, reads label and status names from the
 * scheduler's storage, builds the status menu items and fills the status filter. Until then every
 * load method returns without doing anything. Each load method queries Appointments through
 * NHibernate with its own criteria, maps every row through GetOne into a ZadanieItem and binds the
 * result. The refresh button picks the load method from ViewType. Opening a task or changing its
 * status goes through the scheduler's appointment storage by the task's Id.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Commands;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Common.CRM.View.Controls
{
    using global::Common.Core.View.Controls;
    using global::Common.CRM.Items;
    using global::Meltalix.DB;
    using global::Meltalix.DB.Model;
    using NHibernate;
    using NHibernate.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Chooses which load method SimpleButton1_Click runs; Zadanie has no case there, so refreshing
    /// such a view does nothing.
    /// </summary>
    public enum ZadaniaViewType
    {
        MojeZadania,
        ZleconeZadania,
        Windykacja,
        Zadanie
    }

    public partial class ZadaniaView : CoreControl
    {
        /// <summary>
        /// Set by Init; the load methods return early while it is false.
        /// </summary>
        private bool isInit = false;
        private SchedulerControl scheduler;
        /// <summary>
        /// Built once per Init, one item per status, and reused each time the row context menu
        /// opens.
        /// </summary>
        private List<DXMenuItem> menu_items;
        private Users user;
        private ISession session;

        public ZadaniaViewType ViewType { get; set; }

        #region Statuses

        /// <summary>
        /// Name and value pairs copied from the scheduler in Init; GetLabel and GetStatus turn the
        /// stored integers into display names through them.
        /// </summary>
        List<FK.Items.DaneClass> labels = new List<FK.Items.DaneClass>();
        List<FK.Items.DaneClass> statuses = new List<FK.Items.DaneClass>();

        #endregion

        /// <summary>
        /// Controls whether the row context menu offers status items. LoadZleconeZadania sets it to
        /// false, LoadWindykacjaZadania sets it to true, and LoadZadania leaves it as it was.
        /// </summary>
        private bool allowEdit = true;

        public ZadaniaView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each item's Tag holds the status value. SetStatusMenuItem_Click reads it back, and the
        /// popup handler uses it to skip the row's current status.
        /// </summary>
        private void CreateMEnuItems()
        {
            menu_items = new List<DXMenuItem>();

            foreach (var item in statuses)
            {
                DXMenuItem items = new DXMenuItem($"Status [{item.Nazwa}]", SetStatusMenuItem_Click);
                items.Tag = item.Wartosc;
                menu_items.Add(items);
            }
        }

        /// <summary>
        /// Works on the focused row, which the popup handler sets to the clicked row before the
        /// menu shows. If the scheduler has no appointment with that Id, nothing changes.
        /// </summary>
        private void SetStatusMenuItem_Click(object sender, EventArgs e)
        {
            var zadanie = zadaniaViewControl.GetFocusedRow() as ZadanieItem;
            var a = scheduler.DataStorage.Appointments.GetAppointmentById(zadanie.Id);
            if (a == null)
                return;

            var item = (DXMenuItem)sender;
            var id = Convert.ToInt32(item.Tag);
            a.StatusKey = id;

            // The id came from a menu item built from statuses, so the lookup finds a match as
            // long as Init has not rebuilt the list since.
            zadanie.Status = statuses.FirstOrDefault(z => z.Wartosc == id).Nazwa;
            zadanie.StatusId = id;

            // Both views are refreshed, so the grid and the scheduler show the new status.
            zadaniaGrid.RefreshDataSource();
            scheduler.RefreshData();
        }

        /// <summary>
        /// Call this before any load method. CreateMEnuItems must run after statuses is filled, or
        /// it builds no items.
        /// </summary>
        public void Init(SchedulerControl scheduler, ISession session, Users user)
        {
            this.session = session;
            this.user = user;
            isInit = true;
            this.scheduler = scheduler;
            labels = new List<FK.Items.DaneClass>();


            foreach (IAppointmentLabel label in scheduler.DataStorage.Appointments.Labels)
            {
                labels.Add(new FK.Items.DaneClass(label.MenuCaption, (int)label.Id));
            }
            statuses = new List<FK.Items.DaneClass>();
            foreach (IAppointmentStatus item in scheduler.DataStorage.Appointments.Statuses)
            {
                statuses.Add(new FK.Items.DaneClass(item.MenuCaption, (int)item.Id));
            }

            CreateMEnuItems();
            // The "Wszystkie" entry with value -1 is the sentinel that StatusEdit_EditValueChanged
            // treats as clearing the status filter; setting EditValue to -1 selects it at start.
            var statusList = new List<FK.Items.DaneClass>() { new FK.Items.DaneClass("Wszystkie", -1) };
            statusList.AddRange(statuses);
            statusEdit.Properties.DataSource = statusList;
            statusEdit.Properties.ForceInitialize();
            statusEdit.EditValue = -1;
        }

        /// <summary>
        /// Loads open tasks where Location equals the user's Name, which is the field
        /// GetOdpowiedzialna resolves as the responsible person. Only Normal or untyped
        /// appointments are included, sorted by start date.
        /// </summary>
        public void LoadZadania()
        {
            if (!isInit || user == null)
                return;

            var zadania = session.Query<Appointments>()
                        .Where(z => z.Location == user.Name && z.Status != (int)FK.Data.AppointmentStatus.Zakończone
                          && ((int)z.AppointmentType1.Value == (int)Common.Enums.AppointmentType.Normal || !z.AppointmentType1.HasValue))
                        .OrderBy(z => z.StartDate.Value);


            zadanieItemBindingSource.DataSource = zadania.Select(x => GetOne(x, session));
        }


        /// <summary>
        /// CreateUser stores the user ID as text, so the ID is compared as a string here. Status
        /// editing is turned off for tasks the user handed to others.
        /// </summary>
        public void LoadZleconeZadania()
        {
            if (!isInit || user == null)
                return;

            allowEdit = false;

            var zadania = session.Query<Appointments>()
                            .Where(z => z.CreateUser == user.ID.ToString()
                              && z.Status != (int)FK.Data.AppointmentStatus.Zakończone
                              && ((int)z.AppointmentType1.Value == (int)Common.Enums.AppointmentType.Normal || !z.AppointmentType1.HasValue))
                            .OrderBy(z => z.StartDate.Value)
                            .Select(x => GetOne(x, session));

            zadanieItemBindingSource.DataSource = zadania;
        }

        /// <summary>
        /// Admins see every open debt-collection task. Other users see only the ones whose Location
        /// matches their Name. ToList runs the query, and the Select that follows is deferred, so
        /// GetOne runs each time the result is enumerated.
        /// </summary>
        public void LoadWindykacjaZadania()
        {
            if (!isInit || user == null)
                return;

            allowEdit = true;

            List<Appointments> zadania = null;
            if (user.IsAdmin())
            {
                zadania = session.Query<Appointments>()
                            .Where(z => z.Status != (int)FK.Data.AppointmentStatus.Zakończone
                              && (int)z.AppointmentType1.Value == (int)Common.Enums.AppointmentType.Windykacja)
                            .OrderBy(z => z.StartDate.Value)
                            .ToList();
            }
            else
            {
                zadania = session.Query<Appointments>()
                            .Where(z => z.Location == user.Name && z.Status != (int)FK.Data.AppointmentStatus.Zakończone
                              && (int)z.AppointmentType1.Value == (int)Common.Enums.AppointmentType.Windykacja)
                            .OrderBy(z => z.StartDate.Value)
                            .ToList();
            }

            zadanieItemBindingSource.DataSource = zadania.Select(x => GetOne(x, session));
        }

        /// <summary>
        /// Refresh reloads the entity from the database before it is mapped. StatusId falls back to
        /// -1 when the appointment has no status.
        /// </summary>
        private ZadanieItem GetOne(Appointments x, ISession session)
        {
            session.Refresh(x);

            var o = new ZadanieItem
            {
                Id = x.UniqueID,
                TerminWykonania = x.EndDate,
                Klient = GetKlientName(session, x),
                UtworzonePrzez = GetCreateUser(session, x),
                OsobaOdpowiedzialna = GetOdpowiedzialna(session, x),
                Nazwa = GetLabel(x),
                Status = GetStatus(x),
                StatusId = x.Status ?? -1,
            };

            return o;
        }

        /// <summary>
        /// Returns an empty string when there is no client id or no matching Kontrahenci row.
        /// </summary>
        private string GetKlientName(ISession session, Appointments apt)
        {
            if (!apt.ClientId.HasValue)
                return string.Empty;
            var k = session.Get<Kontrahenci>(apt.ClientId.Value);
            if (k == null)
                return string.Empty;

            return k.Nazwa;
        }

        /// <summary>
        /// CreateUser must hold a numeric user ID, which Convert.ToInt32 parses before the lookup.
        /// An empty value or a missing user gives an empty string.
        /// </summary>
        private string GetCreateUser(ISession session, Appointments apt)
        {
            if (string.IsNullOrEmpty(apt.CreateUser))
                return string.Empty;
            var u = session.Get<Users>(Convert.ToInt32(apt.CreateUser));
            if (u == null)
                return string.Empty;
            return u.FriendlyName();
        }

        /// <summary>
        /// Location holds a user Name; the first user with that Name is used.
        /// </summary>
        private string GetOdpowiedzialna(ISession session, Appointments apt)
        {
            if (string.IsNullOrEmpty(apt.Location))
                return string.Empty;

            var o = session.Query<Users>().FirstOrDefault(a => a.Name == apt.Location);
            if (o == null)
                return string.Empty;

            return o.FriendlyName();
        }

        /// <summary>
        /// Returns an empty string when the appointment has no label or the value is not among the
        /// labels read in Init.
        /// </summary>
        private string GetLabel(Appointments apt)
        {
            if (!apt.Label.HasValue)
                return string.Empty;

            var o = labels.FirstOrDefault(v => v.Wartosc == apt.Label.Value);
            if (o == null)
                return string.Empty;

            return o.Nazwa;
        }

        private string GetStatus(Appointments apt)
        {
            if (!apt.Status.HasValue)
                return string.Empty;

            var o = statuses.FirstOrDefault(v => v.Wartosc == apt.Status.Value);
            if (o == null)
                return string.Empty;

            return o.Nazwa;
        }

        /// <summary>
        /// Only a left double-click opens the task.
        /// </summary>
        private void ZadaniaViewControl_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                OpenItem();
            }
        }

        /// <summary>
        /// Opens the scheduler's edit dialog for the appointment, then presses the refresh button
        /// so the list reloads for the current ViewType.
        /// </summary>
        private void OpenItem()
        {
            var zadanie = zadaniaViewControl.GetFocusedRow() as ZadanieItem;
            var a = scheduler.DataStorage.Appointments.GetAppointmentById(zadanie.Id);
            if (a == null)
                return;

            var cmd = new EditAppointmentQueryCommand(scheduler);
            cmd.Execute(a);


            simpleButton1.PerformClick();
        }

        /// <summary>
        /// Moves focus to the row under the cursor so the menu handler acts on it. It then adds
        /// every status item except the row's current one. Example: with statuses 0 to 3 and a row
        /// whose StatusId is 2, items 0, 1 and 3 are shown.
        /// </summary>
        private void ZadaniaViewControl_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.HitInfo.InRow && allowEdit)
            {
                ((GridView)sender).FocusedRowHandle = e.HitInfo.RowHandle;
                var item = (ZadanieItem)zadaniaViewControl.GetRow(e.HitInfo.RowHandle);
                if (item == null)
                    return;

                for (int i = 0; i < menu_items.Count; i++)
                {
                    var id = menu_items[i].Tag != null ? Convert.ToInt32(menu_items[i].Tag) : -1;
                    if (item.StatusId != id)
                        e.Menu.Items.Add(menu_items[i]);
                }
            }
        }

        /// <summary>
        /// Shows a row in red when its deadline has passed at the time the row is styled.
        /// </summary>
        private void ZadaniaViewControl_RowStyle(object sender, RowStyleEventArgs e)
        {
            var item = zadaniaViewControl.GetRow(e.RowHandle) as ZadanieItem;
            if (item == null)
                return;

            if (item.TerminWykonania < DateTime.Now)
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The indexes follow the items "Wszystkie", "Tak" and "Nie": 0 clears the filter, 1 keeps
        /// overdue tasks and 2 keeps the rest. The cut-off is DateTime.Now at the time of
        /// selection, formatted into the filter text.
        /// </summary>
        private void PrzeterminowaneEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            string filterString = string.Empty;
            switch (przeterminowaneEdit.SelectedIndex)
            {
                case 0:
                    colTerminWykonania.ClearFilter();
                    return;
                case 1:
                    filterString = string.Format("[TerminWykonania] < '{0}'", DateTime.Now);
                    break;
                case 2:
                    filterString = string.Format("[TerminWykonania] >= '{0}'", DateTime.Now);
                    break;
            }
            ViewColumnFilterInfo criteria = new ViewColumnFilterInfo(colTerminWykonania, new ColumnFilterInfo(filterString, ""));
            zadaniaViewControl.ActiveFilter.Add(criteria);
        }

        /// <summary>
        /// Value -1 clears the filter. Any other value filters the Status column by the status
        /// name, since that column holds the names produced by GetStatus.
        /// </summary>
        private void StatusEdit_EditValueChanged(object sender, EventArgs e)
        {
            var selRow = statusEdit.GetSelectedDataRow() as FK.Items.DaneClass;
            if (selRow == null)
                return;

            if (selRow.Wartosc == -1)
            {
                colStatus.ClearFilter();
                return;
            }

            ViewColumnFilterInfo criteria = new ViewColumnFilterInfo(colStatus, new ColumnFilterInfo("[Status] = '" + selRow.Nazwa + "'", ""));
            zadaniaViewControl.ActiveFilter.Add(criteria);
        }

        /// <summary>
        /// Reloads the grid using the load method that matches ViewType.
        /// </summary>
        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            switch (ViewType)
            {
                case ZadaniaViewType.MojeZadania:
                    LoadZadania();
                    break;
                case ZadaniaViewType.ZleconeZadania:
                    LoadZleconeZadania();
                    break;
                case ZadaniaViewType.Windykacja:
                    LoadWindykacjaZadania();
                    break;
                default:
                    break;
            }
        }
    }
}

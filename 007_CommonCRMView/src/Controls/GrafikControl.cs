/*
 * A month-by-month client grid: each row is a GrafikItem built for one client and the selected
 * period, and declaration statuses are drawn as icons. Init stores the ContextApp and fills the
 * operator lookup. LoadDataSource then loads clients, filters them by operator, and fills the
 * binding source. UpdateData signs in to the FK program if needed and re-reads every existing row
 * through RefreshData. Double-clicking a row loads its declarations into the detail level. The
 * three filter combos share one handler that rebuilds the grid filter. Nothing loads until Init
 * has supplied a Context, and declaration data also needs Program.
 */
using Common.Core.View;
using Common.CRM.Interfaces;
using Common.CRM.Items;
using Common.Enums;
using Common.Synchronizacja;
using Common.Synchronizacja.DeklaracjeLoaders;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB;
using Meltalix.DB.Extensions;
using Meltalix.DB.Model;
using Meltalix.Logic.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common.CRM.View.Controls
{
    public partial class GrafikControl : UserControl, IGrafik
    {
        /// <summary>
        /// While true, OkresEdit_EditValueChanged returns at once, so SetStartOkres can change the
        /// period without a reload.
        /// </summary>
        private bool init = false;
        /// <summary>
        /// Created from Program by LoadDataSource and RefreshData. GrafikView_RowClick uses it to
        /// fetch a client's declarations on double-click.
        /// </summary>
        private DeklLoaderCore deklaracje_loader;
        /// <summary>
        /// Built once in the constructor. The same item instances are added to every popup menu
        /// that the detail view shows.
        /// </summary>
        protected List<DXMenuItem> menu_items;
        /// <summary>
        /// Holds the last user passed to LoadDataSource. In dashboard mode a period change reloads
        /// with this value instead of the operator lookup.
        /// </summary>
        public Meltalix.DB.Model.Users User { get; set; }
        public ContextApp Context { get; private set; }

        /// <summary>
        /// Setting this raises okresEdit's change event, which reloads the data unless init is set.
        /// </summary>
        public DateTime Okres { get { return okresEdit.DateTime; } set { okresEdit.DateTime = value; } }
        public IProgramFKClass Program { get; set; }

        private bool is_dashboard_item = false;
        /// <summary>
        /// The setter also shows or hides the "Aktualizuj dane" button through OnDashboardItem. It
        /// also switches which user a period change reloads with.
        /// </summary>
        public bool IsDashboardItem
        {
            get
            {
                return is_dashboard_item;
            }
            set
            {
                is_dashboard_item = value;
                OnDashboardItem();
            }
        }

        /// <summary>
        /// Each of these three properties maps straight onto one band: gridBand2 for taxes,
        /// gridBand7 for client information, gridBand9 for notes and actions.
        /// </summary>
        public bool PodatkiBrandVisible { get { return gridBand2.Visible; } set { gridBand2.Visible = value; } }
        public bool InfoDlaKlientaBrandVisible { get { return gridBand7.Visible; } set { gridBand7.Visible = value; } }
        public bool NotatkiBrandVisible { get { return gridBand9.Visible; } set { gridBand9.Visible = value; } }

        /// <summary>
        /// Controls the operator lookup's layout item. When hidden, the item is also moved to the
        /// layout's customization list.
        /// </summary>
        public bool HideUserFilter
        {
            get { return (layoutControlItem4.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never ? true : false); }
            set
            {
                layoutControlItem4.Visibility = (value == true) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                if(value == true)
                    layoutControlItem4.HideToCustomization();
            }
        }

        /// <summary>
        /// The layout name used by LoadGridLayout and SaveGridLayout when no file name is given.
        /// </summary>
        public string ViewFileName { get; set; } = "grafikDashboardViewV2";

        public GrafikControl()
        {
            InitializeComponent();           
            CreatePopupMenu();
            // Defaults to the previous month. Context is still null here, so the reload triggered
            // by this change returns without doing anything.
            okresEdit.DateTime = DateTime.Today.AddMonths(-1);
        }

        /// <summary>
        /// Must run before any loading, because LoadDataSource and OnSetContext return early while
        /// Context is null.
        /// </summary>
        public void Init(ContextApp context)
        {
            Context = context;
            OnSetContext();
        }

        /// <summary>
        /// Returns the Users object behind the selected operator row, or null when the lookup has
        /// no selection.
        /// </summary>
        private Meltalix.DB.Model.Users GetSelectedUser()
        {
            UserExt user = userEdit.GetSelectedDataRow() as UserExt;
            if (user == null)
            {
                return null;
            }

            return user.User;
        }

        /// <summary>
        /// Marshals onto the UI thread when called from another thread, because layout items may
        /// only be changed there.
        /// </summary>
        private void OnDashboardItem()
        {
            if (layoutControl2.InvokeRequired)
            {
                layoutControl2.BeginInvoke(new MethodInvoker(() =>
                {
                    layoutControlItem8.Visibility = (is_dashboard_item ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
                }));
            }
            else
            {
                layoutControlItem8.Visibility = (is_dashboard_item ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
            }
        }

        public void LoadDataSource()
        {
            LoadDataSource(GetSelectedUser());
        }

        /// <summary>
        /// Fills the operator lookup on the UI thread. The lookup's ValueMember is "User.ID" and
        /// its rows are UserExt objects.
        /// </summary>
        private void OnSetContext()
        {
            if (Context == null)
            {
                return;
            }

            if (userEdit.InvokeRequired)
            {
                userEdit.BeginInvoke(new MethodInvoker(() =>
                {
                    LoadUsersSource();
                }));
            }
            else
            {
                LoadUsersSource();
            }
        }

        private void LoadUsersSource()
        {
            userExtBindingSource.DataSource = Meltalix.DB.UserExtension.LoadUsersExt(Context.DbSession);
        }

        /// <summary>
        /// Without a Context this does nothing. The user is matched by Name in the session. A
        /// positive ID keeps only clients assigned to that user, an ID of -1 keeps clients flagged
        /// OpiekunKsiegNieDotyczy, and any other result (no match or ID 0) keeps every client. For
        /// example, a user whose record has ID 7 leaves only clients whose Users.ID is 7.
        /// </summary>
        public void LoadDataSource(Meltalix.DB.Model.Users user)
        {
            if (Context == null)
            {
                return;
            }

            User = user;

            Context.ShowWaiter("Trwa Ładowanie danych...", "Proszę czekać");

            // Clients are sorted by Nazwa, so rows are added to the grid in alphabetical order.
            List<Kontrahenci> klienci = DataLoaders.LoadKontrahenci(Context.DbSession).OrderBy(x => x.Nazwa).ToList();

            if (user != null)
            {
                Users u = Context.DbSession.Query<Users>().FirstOrDefault(i => i.Name == user.Name);
                if (u?.ID > 0)
                {
                    klienci = klienci.Where(h => h.Users?.ID == u.ID).ToList();
                }
                else if (u?.ID == -1)
                {
                    klienci = klienci.Where(h => h.OpiekunKsiegNieDotyczy == true).ToList();
                }
            }

            // From a worker thread, the clear and each later add are queued separately with
            // BeginInvoke. They run in posting order, so the clear always comes before the adds.
            if (grafikGrid.InvokeRequired)
            {
                grafikGrid.BeginInvoke(new MethodInvoker(() =>
                {
                    grafikItemBindingSource.Clear();
                }));
            }
            else
            {
                grafikItemBindingSource.Clear();
            }

            klienci.ForEach(k =>
            {
                // Each row is computed here for the current period. GetData receives Program even
                // when it is still null.
                GrafikItem g = new GrafikItem(okresEdit.DateTime, Context.DbSession) { Klient = k };
                g.GetData(k, Program);
                if (grafikGrid.InvokeRequired)
                {
                    grafikGrid.BeginInvoke(new MethodInvoker(() =>
                    {
                        grafikItemBindingSource.Add(g);
                    }));
                }
                else
                {
                    grafikItemBindingSource.Add(g);
                }
            });

            // The declarations loader is rebuilt only when an FK program is available; otherwise
            // the previous loader is kept.
            if (Program != null)
            {
                deklaracje_loader = MainLoader.InitLoader(Program, Context);
            }
            Context.CloseWaiter();
        }

        /// <summary>
        /// Keeps the current client list and re-runs GetData on every existing item, then redraws
        /// the grid. Without a Program it does nothing.
        /// </summary>
        public void RefreshData()
        {
            if (Program == null)
            {
                return;
            }

            deklaracje_loader = MainLoader.InitLoader(Program, Context);

            foreach (GrafikItem item in grafikItemBindingSource.List)
            {
                item.GetData(item.Klient, Program);
            }

            grafikView.RefreshData();
        }

        public void LoadGridLayout()
        {
            GridTools.LoadGridLayout(grafikGrid, ViewFileName);
        }

        public void SaveGridLayout()
        {
            GridTools.SaveGridLayout(grafikGrid, ViewFileName);
        }

        public void ClearSource()
        {
            grafikItemBindingSource.Clear();
        }

        private void GrafikView_PrintInitialize(object sender, PrintInitializeEventArgs e)
        {
            // Printouts of the grid use landscape pages with a larger top margin than the other
            // three.
            DevExpress.XtraPrinting.PrintingSystemBase ps = e.PrintingSystem as DevExpress.XtraPrinting.PrintingSystemBase;

            ps.PageSettings.Landscape = true;

            ps.PageSettings.MarginsF.Bottom = 80;
            ps.PageSettings.MarginsF.Left = 80;
            ps.PageSettings.MarginsF.Right = 80;
            ps.PageSettings.MarginsF.Top = 150;
        }

        /// <summary>
        /// Numbers rows from 1 in the indicator column. For example, row handle 0 shows "1".
        /// Negative handles, which are not data rows, keep their default text.
        /// </summary>
        private void GrafikView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle > -1)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Only a double-click does anything. It loads the focused client's declarations for the
        /// selected period, keeps only the accounting ones in item.Podatki, and expands the detail
        /// level.
        /// </summary>
        private void GrafikView_RowClick(object sender, RowClickEventArgs e)
        {
            if (Program == null)
            {
                return;
            }

            GrafikItem item = grafikView.GetFocusedRow() as GrafikItem;
            if (item == null)
            {
                return;
            }

            if (e.Clicks == 2)
            {
                Context.ShowWaiter("Trwa ładowanie deklaracji", "Proszę czekać");
                DaneDeklaracji podatnik = new DaneDeklaracji() { Firma = item.Klient };
                item.Podatki = deklaracje_loader.LoadPodatnikData(podatnik, okresEdit.DateTime).Where(z => z.TypDeklaracjiDzial == TypDeklaracjiDzialFirmy.Ksiegowosc).ToList();
                grafikView.SetMasterRowExpanded(grafikView.FocusedRowHandle, true);
                Context.CloseWaiter();
            }
        }

        /// <summary>
        /// If Podatki has not been loaded yet, IsEmpty keeps the grid's default. Otherwise the row
        /// counts as empty exactly when the list has no entries.
        /// </summary>
        private void GrafikView_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            GrafikItem item = (GrafikItem)grafikView.GetRow(e.RowHandle);
            if (item.Podatki != null)
            {
                e.IsEmpty = item.Podatki.Count == 0;
            }
        }

        /// <summary>
        /// Every master row has exactly one detail relation.
        /// </summary>
        private void GrafikView_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 1;
        }

        /// <summary>
        /// The name must match the "Podatki" RelationName of the level node set in
        /// InitializeComponent, so that gridView1 shows the item's Podatki list.
        /// </summary>
        private void GrafikView_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = "Podatki";
        }

        private void CreatePopupMenu()
        {
            // All three entries share SendItem_Click and differ only by Tag: "WWW", "SMS" or
            // "EMAIL".
            menu_items = new List<DXMenuItem>
            {
                new DXMenuItem("Wyślij do panelu on-line", SendItem_Click) { Tag = "WWW"},
                new DXMenuItem("Wyślij SMS", SendItem_Click) { Tag = "SMS"},
                new DXMenuItem("Wyślij e-mail", SendItem_Click) { Tag = "EMAIL"}
            };
        }

        private void SendItem_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Menu items are added only for clicks on a row. That row is focused first, so a handler
        /// can read the focused row.
        /// </summary>
        private void GridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView view = sender as GridView;
            if (!e.HitInfo.InRow)
            {
                return;
            }

            view.FocusedRowHandle = e.HitInfo.RowHandle;

            for (int i = 0; i < menu_items.Count; i++)
            {
                e.Menu.Items.Add(menu_items[i]);
            }
        }

        /// <summary>
        /// Shared by okresEdit and userEdit. In dashboard mode the stored User is reused instead of
        /// the lookup selection.
        /// </summary>
        private void OkresEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (init == true)
            {
                return;
            }

            if (IsDashboardItem)
            {
                LoadDataSource(User);
            }
            else
            {
                LoadDataSource(GetSelectedUser());
            }
        }

        /// <summary>
        /// Shared by all three filter combos. GroupOperator's default type is And, so each non-zero
        /// selection adds one condition and all must hold. Index 0 ("Wszystkie") adds nothing.
        /// </summary>
        private void DokFiltrEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            GroupOperator op = new GroupOperator();
            // Documents: index 1 matches a null DostarczonoDokumenty, index 2 matches true, index
            // 3 matches false.
            switch (dokFiltrEdit.SelectedIndex)
            {
                case 1:
                    op.Operands.Add(new NullOperator("DostarczonoDokumenty"));
                    break;
                case 2:
                    op.Operands.Add(new BinaryOperator("DostarczonoDokumenty", true));
                    break;
                case 3:
                    op.Operands.Add(new BinaryOperator("DostarczonoDokumenty", false));
                    break;
            }

            // Each JPK index is compared with one BoolDeklFlag value. Index 6 uses a numeric value
            // cast to the enum.
            switch (jpkFiltrEdit.SelectedIndex)
            {
                case 1:
                    op.Operands.Add(new BinaryOperator("JPK", BoolDeklFlag.Potwierdzony));
                    break;
                case 2:
                    op.Operands.Add(new BinaryOperator("JPK", BoolDeklFlag.Blad));
                    break;
                case 3:
                    op.Operands.Add(new BinaryOperator("JPK", BoolDeklFlag.Porzucono));
                    break;
                case 4:
                    op.Operands.Add(new BinaryOperator("JPK", BoolDeklFlag.Wyslany));
                    break;
                case 5:
                    op.Operands.Add(new BinaryOperator("JPK", BoolDeklFlag.Niewiadomy));
                    break;
                case 6:
                    op.Operands.Add(new BinaryOperator("JPK", (BoolDeklFlag)666));
                    break;
            }

            // Index 1 keeps rows whose NotSendAnyItem is true; index 2 keeps rows whose SendAll is
            // true.
            switch (infoKlientEdit.SelectedIndex)
            {
                case 1:
                    op.Operands.Add(new BinaryOperator("NotSendAnyItem", true));
                    break;
                case 2:
                    op.Operands.Add(new BinaryOperator("SendAll", true));
                    break;
            }

            // The old filter is cleared first and a new one is set only if a condition exists, so
            // selecting "Wszystkie" in all three combos removes filtering.
            grafikView.ActiveFilter.Clear();
            if (op.Operands.Count > 0)
            {
                grafikView.ActiveFilterCriteria = op;
            }
        }

        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Returns silently if no FK program can be obtained. Otherwise it reloads under a wait
        /// window.
        /// </summary>
        public void UpdateData()
        {
            if (!LoginFk())
            {
                return;
            }

            Context.ShowWaiter("Ładowanie danych...", "Proszę czekać");
            RefreshData();
            Context.CloseWaiter();
        }

        /// <summary>
        /// Returns true at once if Program is already set. With a Context and no Program, it asks
        /// for an FK login and keeps the result; a null login returns false. With neither, it
        /// returns false.
        /// </summary>
        public bool LoginFk()
        {
            if (Program == null && Context != null)
            {
                IProgramFKClass fk = Common.FK.Core.LoginFkCore.Login(Context, true);
                if (fk == null)
                {
                    return false;
                }
                Program = fk;
                return true;
            }
            else if (Program != null)
            {
                return true;
            }

            return false;
        }

        public void LoadGridLayout(string file_name)
        {
            GridTools.LoadGridLayout(grafikGrid, file_name);
        }

        /// <summary>
        /// For the declaration status columns, the text is replaced by an icon for that flag.
        /// Negative row handles are skipped because they have no GrafikItem.
        /// </summary>
        private void GrafikView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            GrafikItem item = grafikView.GetRow(e.RowHandle) as GrafikItem;
            if (e.Column == colVAT)
            {
                SetColumnIcon(e, item.Vat7);
            }
            else if (e.Column == colPit5)
            {
                SetColumnIcon(e, item.Pit5);
            }
            else if (e.Column == colPit5L)
            {
                SetColumnIcon(e, item.Pit5L);
            }
            else if (e.Column == colVat27)
            {
                SetColumnIcon(e, item.Vat27);
            }
            else if (e.Column == colVatUE)
            {
                SetColumnIcon(e, item.VatUE);
            }
            else if (e.Column == colVat9M)
            {
                SetColumnIcon(e, item.Vat9M);
            }
            else if (e.Column == colJPK)
            {
                SetColumnIcon(e, item.JPK);
            }
            else if (e.Column == colViuDo)
            {
                SetColumnIcon(e, item.VIU_DO);
            }
            else if (e.Column == colVat8)
            {
                SetColumnIcon(e, item.VAT8);
            }
        }

        /// <summary>
        /// Draws the default background without text, then centres the flag's image. For example,
        /// bounds X=100 and Width=60 with a 16-pixel image give X = 100 + 30 - 8 = 122.
        /// </summary>
        private void SetColumnIcon(RowCellCustomDrawEventArgs e, BoolDeklFlag boolDeklFlag)
        {
            e.DisplayText = string.Empty;
            e.DefaultDraw();
            Image image = boolDeklFlag.GetImage();
            Point p = new Point(e.Bounds.Location.X + (e.Bounds.Width / 2) - (image.Width / 2), e.Bounds.Location.Y + (e.Bounds.Height / 2) - (image.Height / 2));
            e.Cache.DrawImage(image, p);
        }

        /// <summary>
        /// Declarations in the detail view are green when JestWyslane is true and red otherwise.
        /// </summary>
        private void GridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            Podatek pod = (sender as GridView).GetRow(e.RowHandle) as Podatek;
            if (pod == null)
            {
                return;
            }
            e.Appearance.ForeColor = pod.JestWyslane ? Color.Green : Color.Red;
        }

        /// <summary>
        /// The three sent-date columns show "-" when the date is null.
        /// </summary>
        private void GridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.Name == colSendWWWPoz.Name || e.Column.Name == colSendSmsPoz.Name || e.Column.Name == colSendPanelPoz.Name)
            {
                e.DisplayText = e.CellValue == null ? "-" : e.CellValue.ToString();
            }
        }

        /// <summary>
        /// Only the glyph button tagged "clear" acts, by emptying the document filter's text. The
        /// combo button has no tag and is ignored.
        /// </summary>
        private void DokFiltrEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }

            if (e.Button.Tag.ToString() == "clear")
            {
                dokFiltrEdit.Text = string.Empty;
            }
        }

        /// <summary>
        /// Sets the period without the reload the change event would otherwise start.
        /// </summary>
        public void SetStartOkres(DateTime dt)
        {
            init = true;
            okresEdit.DateTime = dt;
            init = false;
        }
    }
}

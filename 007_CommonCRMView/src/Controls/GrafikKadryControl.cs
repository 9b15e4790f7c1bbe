/*
 * Shows one grid row per client for a chosen month, each a GrafikKadryItem, with the "Podatki" and
 * "ListyPlac" detail levels underneath. Init stores the context and fills the user lookup. The
 * button, or a change of month, calls LoginFk and then LoadDataSource, which filters clients by
 * the selected user, adds the items and, once Program is set, builds deklaracjeLoader. Expanding
 * relation 0 of a row loads that client's declarations through deklaracjeLoader, and the
 * right-click menu on a declaration sends it by SMS, e-mail or the online panel. So Init must come
 * before loading, and a load with Program set must come before expanding rows.
 */
using DevExpress.Utils.Menu;
using Common.CRM.Interfaces;
using Common.CRM.Items;
using Common.Enums;
using Meltalix.DB;
using Meltalix.DB.Extensions;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System.Drawing;
using Meltalix.Logic.Core;
using Common.FK.Core;
using Common.Synchronizacja.Classes;
using Common.Core.Sign;
using Common.Synchronizacja.Helpers;
using Common.Synchronizacja.View.Dialogs;
using Common.Core.View;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Common.Synchronizacja.DeklaracjeLoaders;

namespace Common.CRM.View.Controls
{
    public partial class GrafikKadryControl : DevExpress.XtraEditors.XtraUserControl, IGrafik
    {
        /// <summary>
        /// Built only at the end of LoadDataSource, from Program and Context; LoadListyPlacPodatki
        /// reads it when a row's first detail is expanded.
        /// </summary>
        private DeklLoaderCore deklaracjeLoader;
        /// <summary>
        /// True only while SetStartOkres assigns the month, so that OkresEdit_EditValueChanged does
        /// not start a load for that assignment.
        /// </summary>
        private bool init;
        /// <summary>
        /// Built once in the constructor; the same item instances are added to every declarations
        /// popup. Each Tag is the channel string that SendItem_Click switches on.
        /// </summary>
        protected List<DXMenuItem> menu_items;
        /// <summary>
        /// Key passed to GridTools to load and save the grid layout.
        /// </summary>
        public string ViewFileName { get; set; } = "grafikKadryDashboardViewV2";

        /// <summary>
        /// Bierzący wybrany użytkownik 
        /// </summary>
        public Users User { get; set; }
        /// <summary>
        /// Kontekst aplikacji
        /// </summary>
        public ContextApp Context { get; private set; }

        /// <summary>
        /// Okres wybrany przez uzytkownika
        /// </summary>
        public DateTime Okres
        {
            // Sends use this month as the six-character "yyyyMM" code.
            get => okresEdit.DateTime;
            set => okresEdit.DateTime = value;
        }

        /// <summary>
        /// Czy ukryc filtr uzytkowników?
        /// </summary>
        public bool HideUserFilter
        {
            // Hides or shows the layout item that holds the user lookup; Init also hides it for
            // non-admins.
            get => layoutControlItem4.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            set => layoutControlItem4.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Null until LoginFk succeeds or a caller sets it; while it is null, LoadDataSource
        /// creates no declaration loader and LoadListyPlacPodatki does nothing.
        /// </summary>
        public IProgramFKClass Program { get; set; }

        public GrafikKadryControl()
        {
            InitializeComponent();
            CreatePopupMenu();
            // The designer hooks EditValueChanged, so this assignment runs
            // OkresEdit_EditValueChanged. With Context and Program still null, LoginFk returns
            // false and nothing loads.
            okresEdit.DateTime = DateTime.Today.AddMonths(-1);
        }

        public void Init(ContextApp context)
        {
            Context = context;
            OnSetContext();

            // A non-admin cannot pick another user. The lookup is preselected with their own ID,
            // which matches its "User.ID" value member.
            if (!context.IsAdmin)
            {
                layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                userEdit.EditValue = context.LoginUser.ID;
            }
        }
        private void CreatePopupMenu()
        {
            menu_items = new List<DXMenuItem>()
            {
                new DXMenuItem("Wyślij SMS",SendItem_Click){Tag=("SMS")},
                new DXMenuItem("Wyślij e-mail",SendItem_Click){Tag=("EMAIL") },
                new DXMenuItem("Wyślij do panelu on-line",SendItem_Click){Tag=("WWW") },
            };
        }

        /// <summary>
        /// Works only when relation 0 of the focused client row is expanded. It takes the
        /// declaration focused in that detail view and the client from the master row, then sends
        /// through the channel named by the menu item's Tag.
        /// </summary>
        private void SendItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            if (item == null)
                return;
            if (grafikView.GetMasterRowExpandedEx(grafikView.FocusedRowHandle, 0))
            {
                ColumnView view = grafikView.GetDetailView(grafikView.FocusedRowHandle, 0) as ColumnView;
                // This is the focused row of the detail view, not of the master view.
                int masterFocusedRowHandle = view.FocusedRowHandle;
                Podatek podatek = view.GetRow(masterFocusedRowHandle) as Podatek;
                if (podatek == null)
                    return;

                GrafikKadryItem grafik = grafikView.GetFocusedRow() as GrafikKadryItem;
                if (grafik == null)
                    return;

                switch ((item.Tag).ToString())
                {
                    case "SMS":
                        MsgSenders.SendSms(Context, podatek, grafik.Klient, Okres.ToString("yyyyMM"));
                        break;
                    case "EMAIL":
                        MsgSenders.SendMail(Context, podatek, grafik.Klient, Okres.ToString("yyyyMM"));
                        break;
                    case "WWW":
                        ItemToSend it = new ItemToSend(Okres.ToString("yyyyMM"))
                        {
                            Kontrahent = grafik.Klient,
                            KontrhaneName = grafik.Klient.Nazwa,
                            Podatek = podatek,
                        };
                        // Opens a modal send dialog for this single declaration.
                        var dialog = new SendDialog(new List<ItemToSend>() { it }, Program, new Signer(), false) { Context = Context };
                        dialog.ShowDialog();
                        break;
                }
                // Runs for any Tag, including one matching no case, so the row's data is refreshed
                // after every menu click that reaches the switch.
                grafik.ReloadData();
            }
        }

        #region popup podatki

        /// <summary>
        /// Attached to the declarations view. Outside a row it adds no items.
        /// </summary>
        private void GridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (!e.HitInfo.InRow)
                return;

            (sender as GridView).FocusedRowHandle = e.HitInfo.RowHandle;

            // Focusing the clicked row first lets SendItem_Click read the declaration that was
            // right-clicked.
            for (int i = 0; i < menu_items.Count; i++)
                e.Menu.Items.Add(menu_items[i]);
        }

        #endregion

        #region public method

        private void OnSetContext()
        {
            if (Context == null)
                return;

            // When called from another thread, the user list is loaded on the UI thread.
            if (userEdit.InvokeRequired)
                userEdit.BeginInvoke((MethodInvoker)(() => LoadUsersSource()));
            else
                LoadUsersSource();
        }

        private void LoadUsersSource()
        {
            userExtBindingSource.DataSource = UserExtension.LoadUsersExt(Context.DbSession);
        }
        /// <summary>
        /// Czyszczenie źródła danych w grafiku
        /// </summary>
        public void ClearSource()
        {
            grafikKadryItemBindingSource.Clear();
        }

        /// <summary>
        /// Ładowanie źródła danych w grafiku
        /// </summary>
        public void LoadDataSource()
        {
            // A null User falls through as a UserExt with no user, so no filter is applied and
            // every loaded client is shown.
            LoadDataSource(User);
        }

        /// <summary>
        /// Ładuje źródło danych w grafiku dla użytkowinka
        /// </summary>
        /// <param name="user">Wybrany użytkownik</param>
        public void LoadDataSource(Users user)
        {
            LoadDataSource(new UserExt() { User = user });
        }

        /// <summary>
        /// Ładuje źródło danych w grafiku dla użytkownika
        /// </summary>
        /// <param name="user">Wybrany użytkownik</param>
        public void LoadDataSource(UserExt user)
        {
            // Without Context there is no database session, so nothing is loaded and the grid
            // keeps its rows.
            if (Context == null)
                return;

            var klienci = DataLoaders.LoadKontrahenci(Context.DbSession, true);

            if (user?.User != null)
            {
                // ID -1 selects clients flagged OpiekunKardyNieDotyczy, a positive ID selects
                // clients whose OpiekunKadry has that ID, and 0 or any other negative value keeps
                // all clients.
                if (user.User.ID == -1)
                    klienci = klienci.Where(h => h.OpiekunKardyNieDotyczy).ToList();
                else if (user.User.ID > 0)
                    klienci = klienci.Where(h => h.OpiekunKadry?.ID == user.User.ID).ToList();
            }

            // Off the UI thread, the clear is queued with BeginInvoke. Later queued adds run after
            // it, so old rows do not mix with new ones.
            if(grafikGrid.InvokeRequired)
                grafikGrid.BeginInvoke((MethodInvoker)(()=> grafikKadryItemBindingSource.Clear()));
            else
                grafikKadryItemBindingSource.Clear();

            klienci.ForEach(k =>
            {
                // Each item is built and loaded on the calling thread for the current month; only
                // the binding-source add is marshalled.
                var grafik = new GrafikKadryItem(okresEdit.DateTime, Context.DbSession)
                {
                    Klient = k,
                };
                grafik.LoadGrafikItem(k,Program);

                if (grafikGrid.InvokeRequired)
                    grafikGrid.BeginInvoke((MethodInvoker)(() => grafikKadryItemBindingSource.Add(grafik)));
                else
                    grafikKadryItemBindingSource.Add(grafik);
            });

            if (Program == null)
                return;

            // Replaced on each load, so later declaration loads use the Program current at the
            // last load.
            deklaracjeLoader = MainLoader.InitLoader(Program, Context);
        }

        private void GrafikView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Shows 1-based row numbers, e.g. handle 0 becomes "1". Negative handles keep their
            // default text.
            if (e.Info.IsRowIndicator && e.RowHandle > -1)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void GrafikView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                // Expanding goes through GrafikView_MasterRowExpanding, which loads declarations
                // on the first expansion.
                grafikView.SetMasterRowExpanded(grafikView.FocusedRowHandle, true);
            }
        }

        private void LoadListyPlacPodatki()
        {
            if (Program == null)
                return;

            GrafikKadryItem grafik = grafikView.GetFocusedRow() as GrafikKadryItem;

            if (grafik == null)
                return;

            Context.ShowWaiter("Trwa ładowanie deklaracji", "Proszę czekać");

            var daneZrodlo = new DaneDeklaracji() { Firma = grafik.Klient };
            // Keeps only declarations of the Kadry department and stores them on the item. The
            // "Podatki" detail level shows these.
            grafik.Podatki = deklaracjeLoader.LoadPodatnikData(daneZrodlo, okresEdit.DateTime).Where(z => z.TypDeklaracjiDzial == TypDeklaracjiDzialFirmy.Kadry).ToList();


            Context.CloseWaiter();
        }

        private void SetColumnIcon(RowCellCustomDrawEventArgs e, BoolDeklFlag boolDeklFlag)
        {
            // Clears the text so that DefaultDraw paints only the cell background, with the icon
            // drawn over it.
            e.DisplayText = string.Empty;
            e.DefaultDraw();
            var img = boolDeklFlag.GetImage();
            // Centres the icon. For a 67-pixel cell and a 16-pixel image, X is left + 33 − 8 =
            // left + 25.
            var point = new Point(e.Bounds.Location.X + e.Bounds.Width / 2 - img.Width / 2,
                e.Bounds.Location.Y + e.Bounds.Height / 2 - img.Height / 2);
            e.Cache.DrawImage(img, point);
        }

        private void GrafikView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, so there is no GrafikKadryItem to read.
            if (e.RowHandle < 0)
                return;

            var grafik = grafikView.GetRow(e.RowHandle) as GrafikKadryItem;

            if (e.Column == colDeklZUS)
            {
                SetColumnIcon(e,grafik.DeklZUS);
                return;
            }

            if (e.Column == colPit4)
            {
                SetColumnIcon(e, grafik.Pit4);
                return;
            }

            if (e.Column == colPPK)
            {
                SetColumnIcon(e, grafik.PPK);
                return;
            }

            if (e.Column == colPobranieNieobecnosci)
            {
                // The flag is set but no date is recorded, so the column shows the period text
                // from GrafikDb instead of a blank date. When the flag is false it shows "Brak";
                // otherwise the bound date is drawn as usual.
                if (!grafik.DataPobraniaNieobecnosci.HasValue && grafik.PobranieNieobecnosci)
                {
                    e.DisplayText = grafik.GrafikDb.Okres;
                    return;
                }

                if (!grafik.PobranieNieobecnosci)
                {
                    e.DisplayText = "Brak";
                    return;
                }
            }

            if (e.Column == colPobranieCzasuPracyUZ)
            {
                if (!grafik.DataPobraniaUZ.HasValue && grafik.PobranieCzasuPracyUZ)
                {
                    e.DisplayText = grafik.GrafikDb.Okres;
                    return;
                }

                if (!grafik.PobranieCzasuPracyUZ)
                {
                    e.DisplayText = "Brak";
                    return;
                }
            }
        }
        #endregion

        public bool LoginFk()
        {
            // Auto-login runs only when Context exists. If both are null, the method returns false
            // and callers skip loading.
            if (Program == null && Context != null)//autologowanie 
            {
                var programInstance = LoginFkCore.Login(Context, true, "", true);
                if (programInstance == null) return false;
                Program = programInstance;
                return true;
            }
            else if (Program != null) return true;
            return false;
        }

        private void PobierzDaneBtn_Click(object sender, EventArgs e)
        {
            if (!LoginFk())
                return;

            LoadDataSource();
        }

        private void GrafikView_MasterRowExpanding(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowCanExpandEventArgs e)
        {
            var gv = (sender as GridView);
            // Runs only on the first expansion of a row, for relation 0 ("Podatki" in the
            // designer's level tree, the detail the send menu acts on).
            if (!gv.GetMasterRowExpanded(e.RowHandle) && e.RelationIndex == 0)
            {
                LoadListyPlacPodatki();
            }
        }

        private void GridPodatki_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.Name == colPodatekWyslanoWWW.Name ||
                e.Column.Name == colPodateKWyslanoSMS.Name ||
                e.Column.Name == colPodatekWyslanoEmail.Name)
            {
                // An empty sent date shows as "-" in the three sent columns.
                e.DisplayText = e.CellValue == null ? "-" : e.CellValue.ToString();
            }
        }

        private void GridPodatki_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            var podatek = (sender as GridView).GetRow(e.RowHandle) as Podatek;
            if (podatek == null)
                return;

            // Colours the whole declaration row green when sent and red otherwise.
            e.Appearance.ForeColor = podatek.JestWyslane ? Color.Green : Color.Red;
        }

        private void OkresEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;
            // Any user change of month reloads by clicking the button, which also passes through
            // LoginFk.
            pobierzDaneBtn.PerformClick();
        }

        private void UserEdit_EditValueChanged(object sender, EventArgs e)
        {
            var ext = userEdit.GetSelectedDataRow() as UserExt;
            // Clearing the selection leaves User at its previous value.
            if (ext != null)
                User = ext.User;
        }

        private void GrafikView_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = (sender as GridView);
            GrafikKadryItem item = view.GetFocusedRow() as GrafikKadryItem;
            if (item == null)
                return;
            // The Raport GUS and PFRON check cells can be edited only when the client's parameter
            // for that report is true; otherwise the editor is cancelled. Other columns are not
            // affected here.
            if (view.FocusedColumn == colRaportGus)
            {
                if (item.PodatnikParametr.RaportGUS == true)
                    return;
                else
                    e.Cancel = true;
            }
            else if (view.FocusedColumn == colPFRON)
            {
                if (item.PodatnikParametr.PFRON == true)
                    return;
                else
                    e.Cancel = true;
            }
        }

        public void SetStartOkres(DateTime dt)
        {
            // The flag brackets the assignment so that setting the start month does not trigger a
            // load.
            init = true;
            okresEdit.DateTime = dt;
            init = false;
        }

        public void LoadGridLayout()
        {
            GridTools.LoadGridLayout(grafikGrid, ViewFileName);
        }

        public void SaveGridLayout()
        {
            GridTools.SaveGridLayout(grafikGrid, ViewFileName);
        }

        private void RepositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            GrafikKadryItem item = grafikView.GetFocusedRow() as GrafikKadryItem;
            if (item == null)
                return;
            // Opens a modal details dialog for the focused client row, sharing this control's
            // Context.
            Common.CRM.View.Dialogs.GrafikKadryDetailsDialog kadryDetailsDialog = new Dialogs.GrafikKadryDetailsDialog(item) { Context = Context };
            kadryDetailsDialog.ShowDialog();
        }
    }
}

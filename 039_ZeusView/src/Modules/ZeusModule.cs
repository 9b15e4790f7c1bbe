/*
 * Shows ZeUS sets as rows of ZeusResultItem in a DevExpress grid, filtered by one month or by a
 * date range, and runs actions on the selected rows. The grid is bound to
 * zeusResultItemBindingSource, which ZeusModuleController fills. That controller is created only
 * in CreateMenu, so LoadItems does nothing until CreateMenu has run. Each ribbon action passes a
 * delegate and an argument object to LogsDialog, and the delegate casts that object back to the
 * type the handler built. The row context menu sends e-mail or SMS for sets already sent, and grid
 * tooltips show the date of each status event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Zeus.Utils;
using Meltalix.Lang;
using Common.Core.View.Views;
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Meltalix.DB.Model;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Zeus.Utils.UI;
using Zeus.View.Dialogs;
using DevExpress.Utils.Menu;
using Zeus.Utils.Items;
using Common.Enums;
using Common.Functions;
using Common.Settings;
using Zeus.Utils.UI.Dialogs;
using Zeus.Utils.UI.Items;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using Common.Types;
using Zeus.Utils.Helpers;
using Zeus.Utils.Workers;
using Zeus.Utils.Jobs;
using Zeus.Logic.Items;

namespace Zeus.View.Modules
{
    /// <summary>
    /// Klasa reprezentująca interfejs użytkownika modułu ZeUS
    /// </summary>
    public class ZeusModule : BaseGridModuleView
    {
        #region fields
        /// <summary>
        /// Stays null until CreateMenu, and LoadItems returns early while it is null. Its
        /// PlatnikClass is also passed to the e-mail and SMS dialogs and to the DRA amount lookup.
        /// </summary>
        private ZeusModuleController zeusModule;
        #endregion

        /// <summary>
        /// Owns the binding source and tooltip controller created with it in InitializeComponent,
        /// and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Tworzenie modułu
        /// </summary>
        public ZeusModule()
        {
            // Must run first, because it creates the editors that the lines below set.
            InitializeComponent();

            // Defaults to one month before now. Any EditValueChanged this raises reaches LoadItems
            // through OkresEdit_EditValueChanged, which returns at once because zeusModule is
            // still null here.
            miesiacEdit.DateTime = DateTime.Now.AddMonths(-1);
            // Both ends of the range are set to the same previous month. The range editor starts
            // read-only because the designer checks miesiacCheck, so month mode is active first.
            okresEdit.DataOd = DateTime.Now.AddMonths(-1);
            okresEdit.DataDo = DateTime.Now.AddMonths(-1);
            okresEdit.SetMonthYearView();
            okresEdit.ReadOnly = true;

            view_version = 2;
        }


        /// <summary>
        /// The controller is created before anything else, and it receives the binding source so
        /// that the loaded data lands in the grid. The LoadItems call at the end therefore does the
        /// first real load.
        /// </summary>
        public override void CreateMenu(string name)
        {
            zeusModule = new ZeusModuleController(Context, zeusResultItemBindingSource);

            base.CreateMenu(name);

            var options = CreateGroup("Opcje");

            CreateButtonItem("Importuj KEDU", options, BarImg.Import, ImportKedu_ItemClick);
            CreateButtonItem("Wyślij zestawy", options, BarImg.Send, SendZestawy_ItemClick);
            CreateButtonItem("Ustaw termin wysyłki", options, BarImg.SetTimeWysylka, SetSendZestawyTime_ItemClick);

            var tools = CreateGroup("Narzędzia");

            CreateButtonItem("Aktualizuj płatników", tools, BarImg.AktualizujPlatnikow, AktualizujPlat_ItemClick);

            LoadItems();
        }


        /// <summary>
        /// Replaces menu_items with exactly the two send actions. ShowMenu appends them to every
        /// row popup after the base entries.
        /// </summary>
        protected override void CreateMenuItems()
        {
            base.CreateMenuItems();

            var emailMenuItem = new DXMenuItem("Wyślij e-mail", SendEmail_Click);
            var smsMenuItem = new DXMenuItem("Wyślij SMS", SendSms_Click);

            menu_items = new List<DXMenuItem>
            {
                emailMenuItem,
                smsMenuItem
            };
        }


        /// <summary>
        /// Uses only the focused row, not the checkbox selection. A null PlikKedu makes the status
        /// null, which is not Wyslany, so the message is shown and nothing is sent.
        /// </summary>
        private void SendEmail_Click(object sender, EventArgs e)
        {
            ZeusResultItem item;

            if ((item = GetSelectedItem()) == null)
                return;

            if (item.PlikKedu?.KeduStatus != KeduStatusDb.Wyslany)
            {
                CommonDialogs.MessageBoxInfo("Wysyłka możlia tylko dla zestawów wysłanych");
                return;
            }

            // Runs before the dialog opens so that the dialog is built with the DRA amount already
            // filled in.
            PobierzKwoteDra(item.PlikKedu);

            if (new EmailSendDialog(item, zeusModule.PlatnikClass) { Context = Context}.ShowDialog() == DialogResult.OK)
            {
                // Runs only when the dialog closes with OK, so that the grid redraws any change to
                // the send columns.
                mainView.RefreshData();
            }
        }

        private void SendSms_Click(object sender, EventArgs e)
        {
            ZeusResultItem item;

            if ((item = GetSelectedItem()) == null)
                return;

            if (item.PlikKedu?.KeduStatus != KeduStatusDb.Wyslany)
            {
                CommonDialogs.MessageBoxInfo("Wysyłka możlia tylko dla zestawów wysłanych");
                return;
            }

            PobierzKwoteDra(item.PlikKedu);

            if (new SmsSendDialog(item, zeusModule.PlatnikClass){Context = Context}.ShowDialog() == DialogResult.OK)
            {
                mainView.RefreshData();
            }
        }


        /// <summary>
        /// Callers have already checked that pk is not null. A stored non-zero amount is reused,
        /// and only a zero amount triggers the lookup through the worker.
        /// </summary>
        private void PobierzKwoteDra(PlikKedu pk)
        {
            if (pk.KwotaDRA == 0)
            {
                WyslijZestawyWorker.PobierzKwoteZestawu(zeusModule.PlatnikClass, Context.DbSession, pk);
            }
        }


        /// <summary>
        /// Metoda zwracająca aktualnie zaznaczone elementy
        /// </summary>
        /// <returns></returns>
        private List<ZeusResultItem> GetSelectedItems()
        {
            // Checked rows take priority. With no rows checked, the focused row is used. With no
            // focused row either, the list comes back empty and every caller returns without
            // acting.
            var result = new List<ZeusResultItem>();

            var rows = mainView.GetSelectedRows();

            if(rows.Length == 0)
            {
                var item = mainView.GetFocusedRow() as ZeusResultItem;

                if(item != null)
                    result.Add(item);
            }

            rows.ToList().ForEach(x => 
            {
                result.Add(mainView.GetRow(x) as ZeusResultItem);
            });

            return result;
        }


        /// <summary>
        /// Metoda zwracająca aktualnie zaznaczony element
        /// </summary>
        /// <returns></returns>
        private ZeusResultItem GetSelectedItem()
        {
            // Unlike GetSelectedItems, this ignores checked rows and looks only at the focused
            // row.
            return mainView.GetFocusedRow() as ZeusResultItem;
        }


        /// <summary>
        /// Metoda ładuje dane do zasobu źródła danych
        /// </summary>
        private void LoadItems()
        {
            // Returns early before CreateMenu has created the controller.
            if (zeusModule == null)
                return;

            // Clears the old rows before the waiter appears, so stale data is not shown during the
            // load.
            zeusResultItemBindingSource.Clear();
            mainView.RefreshData();

            Context.ShowWaiter("Pobieranie danych", "Proszę czekać");

            // Month mode passes null as the end date. If neither check edit is checked, nothing is
            // loaded and the grid stays empty.
            if(miesiacCheck.Checked)
            {
                zeusModule.LoadDataSource(miesiacEdit.DateTime, null);
            }
            else if(okresCheck.Checked)
            {
                zeusModule.LoadDataSource(okresEdit.DataOd, okresEdit.DataDo);
            }

            Context.CloseWaiter();
        }


        /// <summary>
        /// Closing the option dialog without OK cancels the import. The chosen option travels as
        /// the LogsDialog argument and ImpotrKedu casts it back.
        /// </summary>
        private void ImportKedu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportKeduOptionDialog dialog = new ImportKeduOptionDialog() { Context = Context };

            if(dialog.ShowDialog() != DialogResult.OK)
                return;

            const string title = "Import kedu";

            Action<IProgress<LogItem>, object> execute = ImpotrKedu;

            var options = new ImportKeduOptions
            {
                AktulizacjaPlatnika = dialog.AktualizacjaPlatnika
            };

            using (LogsDialog dlg = new LogsDialog(title, execute, options))
            {
                dlg.ShowDialog();
            };

            // After the log dialog closes, the list is fully reloaded from the controller rather
            // than only redrawn, so that the imported sets appear.
            Context.ShowWaiter("Aktualizacja listy", "Proszę czekać");

            LoadItems();

            mainView.RefreshData();

            Context.CloseWaiter();
        }

        /// <summary>
        /// Expects obj to be the ImportKeduOptions built in ImportKedu_ItemClick. Init must come
        /// before DoWork. Any exception is shown in an error box instead of propagating to
        /// LogsDialog.
        /// </summary>
        public void ImpotrKedu(IProgress<LogItem> progress, object obj)
        {
            try
            {
                var options = (ImportKeduOptions) obj;

                var importWorker = new ImportKeduWorker()
                {
                    Progress = progress,
                    RunPlatnikQuestion = true,
                    ImportOptions = options
                };

                importWorker.Init(Context);
                importWorker.DoWork(null);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }


        /// <summary>
        /// Metoda wysyłania zestawów
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendZestawy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Refreshes each PlikKedu from the database session before sending, so that the worker
            // sees current status rather than cached values.
            var pliki = GetSelectedItems();

            if (pliki.Count == 0)
                return;

            pliki.ForEach(x => Context.DbSession.Refresh(x.PlikKedu));

            const string title = "Wysyłanie zestawów";

            Action<IProgress<LogItem>, object> execute = SendZestawy;

            using (LogsDialog dlg = new LogsDialog(title, execute, pliki))
            {
                dlg.ShowDialog();
            };

            // Only redraws the grid from the items already loaded; unlike import, this does not
            // call LoadItems.
            mainView.RefreshData();
        }

        /// <summary>
        /// Metoda wysyłania plików Kedu (ZeUS) do platformy
        /// </summary>
        public void SendZestawy(IProgress<LogItem> progress, object obj)
        {
            try
            {
                // The progress maximum is the number of selected rows, for example 3 rows give a
                // maximum of 3. The worker receives only their PlikKedu objects. If an exception
                // occurs, the End entry is never reported.
                var pliki = (List<ZeusResultItem>)obj;

                if (progress != null)
                {
                    progress.Report(new LogItem(LogItemFlag.Progress)
                    {
                        MaxValue = pliki.Count
                    });
                }

                var importWorker = new WyslijZestawyWorker()
                {
                    Progress = progress,
                    RunPlatnikQuestion = true
                };

                importWorker.Init(Context);
                importWorker.DoWork(pliki.Select(x => x.PlikKedu).ToList());

                if (progress != null)
                {
                    progress.Report(new LogItem(LogItemFlag.End)
                    {
                        Label = "Moduł ZeUS zakończył działanie"
                    });
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }


        /// <summary>
        /// Ustawienie terminu wysyłki zestawu do ZUS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetSendZestawyTime_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog works on the PlikKedu objects of the selected rows.
            var pliki = GetSelectedItems();

            if (pliki.Count == 0)
                return;

            SetSendTimeDialog dlg = new SetSendTimeDialog(pliki.Select(c => c.PlikKedu).ToList()){Context = Context};
            
            if(dlg.ShowDialog() != DialogResult.OK)
                return;

            // The job is queued only when ZeusEnable is set, on a background task so the UI does
            // not wait. It is due 10 seconds after the chosen time, for example a time of 12:00:00
            // gives a job at 12:00:10, and it is tagged with the logged-in user name.
            if(Context.Vars.ZeusEnable)
                Task.Factory.StartNew(() => Meltalix.Business.AppLoader.AddJob<SendJob>(dlg.TerminWysylki.AddSeconds(10), Context.LoginUser.Name));

            mainView.RefreshData();
        }


        private void AktualizujPlat_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The ZeusResultItem list is passed as is, and AktualizujPlatnikow maps it to Klient
            // objects. The list is not reloaded afterwards.
            var platnicy = GetSelectedItems();

            if (platnicy.Count == 0)
                return;

            const string title = "Aktualizacja płatników";

            Action<IProgress<LogItem>, object> execute = AktualizujPlatnikow;

            using (LogsDialog dlg = new LogsDialog(title, execute, platnicy))
            {
                dlg.ShowDialog();
            };
        }

        /// <summary>
        /// Follows the same progress pattern as SendZestawy: the maximum is the row count, then the
        /// worker runs, then the End entry is reported, which is skipped if an exception occurs.
        /// </summary>
        public void AktualizujPlatnikow(IProgress<LogItem> progress, object obj)
        {
            try
            {
                var pliki = (List<ZeusResultItem>)obj;

                if (progress != null)
                {
                    progress.Report(new LogItem(LogItemFlag.Progress)
                    {
                        MaxValue = pliki.Count
                    });
                }

                var importWorker = new AktualizujPlatnikowWorker()
                {
                    Progress = progress,
                    RunPlatnikQuestion = true
                };

                importWorker.Init(Context);
                importWorker.DoWork(pliki.Select(x => x.Klient).ToList());

                if (progress != null)
                {
                    progress.Report(new LogItem(LogItemFlag.End)
                    {
                        Label = "Moduł ZeUS zakończył działanie"
                    });
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Metoda uruchamiana kiedy została zmieniona wartość okresu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkresEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The designer attaches this only to miesiacEdit, so a month change reloads at once. A
            // range change waits for the refresh button.
            LoadItems();
        }


        #region event handler

        private void ToolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Tooltips apply only to the main grid.
            if (e.SelectedControl != mainGrid)
                return;

            ToolTipControlInfo info = null;
            GridView view = mainGrid.GetViewAt(e.ControlMousePosition) as GridView;

            if (view == null)
                return;

            GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);

            // RowHandle > -1 limits tooltips to data rows, because special rows such as the
            // auto-filter row have negative handles.
            if (hi.HitTest == GridHitTest.RowCell && hi.RowHandle > -1)
            {
                var item = mainView.GetRow(hi.RowHandle) as ZeusResultItem;

                if (item == null)
                    return;

                // Made from the hit type and row handle, so row 3 gives "RowCell3" for every
                // column of that row.
                var id = hi.HitTest.ToString() + hi.RowHandle.ToString();

                var text = string.Empty;

                // Each status column shows its own event date, and only when that date string is
                // not empty. Any other cell gets a tooltip with empty text.
                if(hi.Column == colStatusUtworzZestaw && !string.IsNullOrEmpty(item.ZestawDate))
                {
                    text = "Data zdarzenia: " + item.ZestawDate;
                }
                else if (hi.Column == colStatusWyslano && !string.IsNullOrEmpty(item.WyslanoDate))
                {
                    text = "Data zdarzenia: " + item.WyslanoDate;
                }
                else if (hi.Column == colSMS && !string.IsNullOrEmpty(item.SmsSendDate))
                {
                    text = "Data zdarzenia: " + item.SmsSendDate;
                }
                else if (hi.Column == colEmail && !string.IsNullOrEmpty(item.EmailSendDate))
                {
                    text = "Data zdarzenia: " + item.EmailSendDate;
                }

                info = new ToolTipControlInfo(id, text);
            }

            // Set tooltip info.
            if (info != null)
                e.Info = info;
        }


        protected override void ShowMenu(PopupMenuShowingEventArgs e, int rowHandle)
        {
            base.ShowMenu(e, rowHandle);

            // Runs on every popup, after the base menu has been built.
            for (int i = 0; i < menu_items.Count; i++)
                e.Menu.Items.Add(menu_items[i]);
        }


        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            LoadItems();
        }


        private void MiesiacCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Both check edits use this handler and share RadioGroupIndex 0, so only one mode is
            // active. Each mode makes the other mode's editor read-only; for example, checking
            // okresCheck makes miesiacEdit read-only and okresEdit editable. Switching modes does
            // not reload the list.
            miesiacEdit.Properties.ReadOnly = okresCheck.Checked;
            okresEdit.ReadOnly = miesiacCheck.Checked;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the binding source and tooltip controller created on components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Typed to ZeusResultItem and set as mainGrid's DataSource. The controller fills it, and
        /// the grid columns bind to its property paths, such as Klient.Klient.Nazwa or
        /// PlikKedu.ErrorMsg.
        /// </summary>
        private System.Windows.Forms.BindingSource zeusResultItemBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colKlient;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusUtworzZestaw;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private Common.Types.MonthYearEdit miesiacEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private GridColumn colStatusWyslano;
        private GridColumn colPlatnikSkr;
        private GridColumn colNazwaZestawu;
        private GridColumn colSMS;
        private GridColumn colEmail;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private GridColumn colTermin;
        private GridColumn colBlad;
        private SimpleButton refreshBtn;
        private LayoutControlItem layoutControlItem3;
        private GridColumn colKorekta;
        private GridColumn colStatusWZus;
        private CheckEdit okresCheck;
        private DataOdDoControl okresEdit;
        private CheckEdit miesiacCheck;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Enables checkbox row selection, which is what GetSelectedRows reads. Starts in month
        /// mode, and links the tooltip controller to the grid. The Termin wysyłki, Opis błędu and
        /// Status w ZUS columns are created without Visible set, so they start hidden. The
        /// check-style columns share repositoryItemCheckEdit1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZeusModule));
            this.zeusResultItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colKlient = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusUtworzZestaw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.okresCheck = new DevExpress.XtraEditors.CheckEdit();
            this.okresEdit = new Common.Types.DataOdDoControl();
            this.miesiacCheck = new DevExpress.XtraEditors.CheckEdit();
            this.refreshBtn = new DevExpress.XtraEditors.SimpleButton();
            this.miesiacEdit = new Common.Types.MonthYearEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.colStatusWyslano = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlatnikSkr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazwaZestawu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.colTermin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBlad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKorekta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusWZus = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeusResultItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.okresCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(989, 366);
            this.panelControl1.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Size = new System.Drawing.Size(1013, 493);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Size = new System.Drawing.Size(993, 370);
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.zeusResultItemBindingSource;
            this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.mainGrid.Size = new System.Drawing.Size(985, 362);
            this.mainGrid.ToolTipController = this.toolTipController1;
            // 
            // mainView
            // 
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPlatnikSkr,
            this.colKlient,
            this.colNazwaZestawu,
            this.colTermin,
            this.colStatusUtworzZestaw,
            this.colStatusWyslano,
            this.colSMS,
            this.colEmail,
            this.colBlad,
            this.colKorekta,
            this.colStatusWZus});
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.CheckBoxSelectorColumnWidth = 35;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Indicator;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Controls.Add(this.layoutControl2);
            this.groupControl1.Location = new System.Drawing.Point(12, 397);
            this.groupControl1.Size = new System.Drawing.Size(989, 84);
            this.groupControl1.TabIndex = 2;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 658);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1013, 23);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(1013, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // zeusResultItemBindingSource
            // 
            this.zeusResultItemBindingSource.DataSource = typeof(Zeus.Utils.Items.ZeusResultItem);
            // 
            // colKlient
            // 
            this.colKlient.Caption = "Klient";
            this.colKlient.FieldName = "Klient.Klient.Nazwa";
            this.colKlient.Name = "colKlient";
            this.colKlient.OptionsColumn.AllowEdit = false;
            this.colKlient.OptionsColumn.ReadOnly = true;
            this.colKlient.Visible = true;
            this.colKlient.VisibleIndex = 1;
            this.colKlient.Width = 144;
            // 
            // colStatusUtworzZestaw
            // 
            this.colStatusUtworzZestaw.AppearanceCell.Options.UseTextOptions = true;
            this.colStatusUtworzZestaw.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatusUtworzZestaw.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatusUtworzZestaw.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatusUtworzZestaw.Caption = "Zestaw";
            this.colStatusUtworzZestaw.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colStatusUtworzZestaw.FieldName = "IsZestaw";
            this.colStatusUtworzZestaw.MaxWidth = 100;
            this.colStatusUtworzZestaw.MinWidth = 100;
            this.colStatusUtworzZestaw.Name = "colStatusUtworzZestaw";
            this.colStatusUtworzZestaw.OptionsColumn.AllowEdit = false;
            this.colStatusUtworzZestaw.OptionsColumn.ReadOnly = true;
            this.colStatusUtworzZestaw.Visible = true;
            this.colStatusUtworzZestaw.VisibleIndex = 5;
            this.colStatusUtworzZestaw.Width = 100;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = global::Zeus.View.Properties.Resources.potwierdzony;
            this.repositoryItemCheckEdit1.ImageOptions.ImageUnchecked = global::Zeus.View.Properties.Resources.dokumenty_nie_dostarczone_male;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.okresCheck);
            this.layoutControl2.Controls.Add(this.okresEdit);
            this.layoutControl2.Controls.Add(this.miesiacCheck);
            this.layoutControl2.Controls.Add(this.refreshBtn);
            this.layoutControl2.Controls.Add(this.miesiacEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 21);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(985, 61);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // okresCheck
            // 
            this.okresCheck.Location = new System.Drawing.Point(265, 15);
            this.okresCheck.MenuManager = this.ribbon;
            this.okresCheck.Name = "okresCheck";
            this.okresCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.okresCheck.Properties.Appearance.Options.UseFont = true;
            this.okresCheck.Properties.Caption = "Okres:";
            this.okresCheck.Properties.RadioGroupIndex = 0;
            this.okresCheck.Size = new System.Drawing.Size(75, 22);
            this.okresCheck.StyleController = this.layoutControl2;
            this.okresCheck.TabIndex = 8;
            this.okresCheck.TabStop = false;
            this.okresCheck.CheckedChanged += new System.EventHandler(this.MiesiacCheck_CheckedChanged);
            // 
            // okresEdit
            // 
            this.okresEdit.DataDo = new System.DateTime(((long)(0)));
            this.okresEdit.DataOd = new System.DateTime(((long)(0)));
            this.okresEdit.Location = new System.Drawing.Point(344, 12);
            this.okresEdit.Name = "okresEdit";
            this.okresEdit.ReadOnly = false;
            this.okresEdit.Size = new System.Drawing.Size(322, 28);
            this.okresEdit.TabIndex = 7;
            // 
            // miesiacCheck
            // 
            this.miesiacCheck.EditValue = true;
            this.miesiacCheck.Location = new System.Drawing.Point(12, 15);
            this.miesiacCheck.MenuManager = this.ribbon;
            this.miesiacCheck.Name = "miesiacCheck";
            this.miesiacCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.miesiacCheck.Properties.Appearance.Options.UseFont = true;
            this.miesiacCheck.Properties.Caption = "Miesiąc:";
            this.miesiacCheck.Properties.RadioGroupIndex = 0;
            this.miesiacCheck.Size = new System.Drawing.Size(68, 22);
            this.miesiacCheck.StyleController = this.layoutControl2;
            this.miesiacCheck.TabIndex = 6;
            this.miesiacCheck.CheckedChanged += new System.EventHandler(this.MiesiacCheck_CheckedChanged);
            // 
            // refreshBtn
            // 
            this.refreshBtn.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.refreshBtn.Appearance.Options.UseFont = true;
            this.refreshBtn.Location = new System.Drawing.Point(856, 14);
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(117, 23);
            this.refreshBtn.StyleController = this.layoutControl2;
            this.refreshBtn.TabIndex = 5;
            this.refreshBtn.Text = "Aktualizuj listę";
            this.refreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // miesiacEdit
            // 
            this.miesiacEdit.EditValue = null;
            this.miesiacEdit.Location = new System.Drawing.Point(84, 14);
            this.miesiacEdit.MenuManager = this.ribbon;
            this.miesiacEdit.Name = "miesiacEdit";
            this.miesiacEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.miesiacEdit.Properties.Appearance.Options.UseFont = true;
            this.miesiacEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.miesiacEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.miesiacEdit.Properties.Mask.EditMask = "y";
            this.miesiacEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.miesiacEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
            this.miesiacEdit.Size = new System.Drawing.Size(177, 24);
            this.miesiacEdit.StyleController = this.layoutControl2;
            this.miesiacEdit.TabIndex = 4;
            this.miesiacEdit.EditValueChanged += new System.EventHandler(this.OkresEdit_EditValueChanged);
            // 
            // Root
            // 
            this.Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.Root.AppearanceItemCaption.Options.UseFont = true;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(985, 62);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem1.Control = this.miesiacEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(72, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(181, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(181, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(181, 32);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Okres:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(658, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(186, 32);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem3.Control = this.refreshBtn;
            this.layoutControlItem3.Location = new System.Drawing.Point(844, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(121, 27);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(121, 27);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(121, 32);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem4.Control = this.miesiacCheck;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(72, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(72, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(72, 32);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.okresEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(332, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(326, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(326, 32);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(326, 32);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem6.Control = this.okresCheck;
            this.layoutControlItem6.Location = new System.Drawing.Point(253, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(79, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(79, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(79, 32);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 32);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(965, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // colStatusWyslano
            // 
            this.colStatusWyslano.AppearanceCell.Options.UseTextOptions = true;
            this.colStatusWyslano.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatusWyslano.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatusWyslano.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatusWyslano.Caption = "Wysyłka";
            this.colStatusWyslano.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colStatusWyslano.FieldName = "IsWyslany";
            this.colStatusWyslano.MaxWidth = 100;
            this.colStatusWyslano.MinWidth = 100;
            this.colStatusWyslano.Name = "colStatusWyslano";
            this.colStatusWyslano.OptionsColumn.AllowEdit = false;
            this.colStatusWyslano.OptionsColumn.ReadOnly = true;
            this.colStatusWyslano.Visible = true;
            this.colStatusWyslano.VisibleIndex = 6;
            this.colStatusWyslano.Width = 100;
            // 
            // colPlatnikSkr
            // 
            this.colPlatnikSkr.Caption = "Płatnik nazwa";
            this.colPlatnikSkr.FieldName = "Klient.PlatnikSkrot";
            this.colPlatnikSkr.Name = "colPlatnikSkr";
            this.colPlatnikSkr.OptionsColumn.AllowEdit = false;
            this.colPlatnikSkr.OptionsColumn.ReadOnly = true;
            this.colPlatnikSkr.Visible = true;
            this.colPlatnikSkr.VisibleIndex = 3;
            this.colPlatnikSkr.Width = 101;
            // 
            // colNazwaZestawu
            // 
            this.colNazwaZestawu.Caption = "Nazwa zestawu";
            this.colNazwaZestawu.FieldName = "NazwaZestawu";
            this.colNazwaZestawu.Name = "colNazwaZestawu";
            this.colNazwaZestawu.OptionsColumn.AllowEdit = false;
            this.colNazwaZestawu.OptionsColumn.ReadOnly = true;
            this.colNazwaZestawu.Visible = true;
            this.colNazwaZestawu.VisibleIndex = 2;
            this.colNazwaZestawu.Width = 193;
            // 
            // colSMS
            // 
            this.colSMS.AppearanceHeader.Options.UseTextOptions = true;
            this.colSMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSMS.Caption = "SMS";
            this.colSMS.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colSMS.FieldName = "SendSMS";
            this.colSMS.MaxWidth = 100;
            this.colSMS.MinWidth = 100;
            this.colSMS.Name = "colSMS";
            this.colSMS.Visible = true;
            this.colSMS.VisibleIndex = 7;
            this.colSMS.Width = 100;
            // 
            // colEmail
            // 
            this.colEmail.AppearanceHeader.Options.UseTextOptions = true;
            this.colEmail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEmail.Caption = "E-mail";
            this.colEmail.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colEmail.FieldName = "SendEmail";
            this.colEmail.MaxWidth = 100;
            this.colEmail.MinWidth = 100;
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 8;
            this.colEmail.Width = 100;
            // 
            // toolTipController1
            // 
            this.toolTipController1.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolTipController1.Appearance.Options.UseFont = true;
            this.toolTipController1.AppearanceTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolTipController1.AppearanceTitle.Options.UseFont = true;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.ToolTipController1_GetActiveObjectInfo);
            // 
            // colTermin
            // 
            this.colTermin.Caption = "Termin wysyłki";
            this.colTermin.FieldName = "TerminWysylki";
            this.colTermin.Name = "colTermin";
            this.colTermin.OptionsColumn.AllowEdit = false;
            this.colTermin.OptionsColumn.ReadOnly = true;
            // 
            // colBlad
            // 
            this.colBlad.Caption = "Opis błędu";
            this.colBlad.FieldName = "PlikKedu.ErrorMsg";
            this.colBlad.Name = "colBlad";
            this.colBlad.OptionsColumn.AllowEdit = false;
            this.colBlad.OptionsColumn.ReadOnly = true;
            // 
            // colKorekta
            // 
            this.colKorekta.Caption = "Korekta";
            this.colKorekta.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colKorekta.FieldName = "IsKorekta";
            this.colKorekta.Name = "colKorekta";
            this.colKorekta.OptionsColumn.AllowEdit = false;
            this.colKorekta.OptionsColumn.ReadOnly = true;
            this.colKorekta.Visible = true;
            this.colKorekta.VisibleIndex = 4;
            this.colKorekta.Width = 69;
            // 
            // colStatusWZus
            // 
            this.colStatusWZus.Caption = "Status w ZUS";
            this.colStatusWZus.FieldName = "StatusWZus";
            this.colStatusWZus.Name = "colStatusWZus";
            this.colStatusWZus.OptionsColumn.AllowEdit = false;
            this.colStatusWZus.OptionsColumn.ReadOnly = true;
            // 
            // ZeusModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 681);
            this.IconOptions.ShowIcon = false;
            this.Name = "ZeusModule";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "ZeusModule";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeusResultItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.okresCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

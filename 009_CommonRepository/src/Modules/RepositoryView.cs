/*
 * Shows, in a checkbox-selectable grid, the documents for one chosen month from the sales and
 * purchase registers of the logged-in program, with ribbon buttons to reload them and to send the
 * checked rows. LoadData sets the month and triggers login, a successful LoginFK fills the
 * register list in AfterLogin, and AfterLogin loads the grid. The program field is the shared
 * state: LoadDataSource falls back to login while it is null, and LogoutFk clears it. The register
 * and sent combos only filter rows already loaded, while a change of month reloads from the
 * source.
 */
using Common.Core.View.Views;
using Common.Enums;
using Common.FK.Core;
using Common.FK.Core.Dialogs;
using Common.Repository.Dialogs;
using Common.UI;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Meltalix.Business;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using MonthYearEdit = Common.Types.MonthYearEdit;

namespace Common.Repository.Modules
{
    public class RepositoryView : BaseGridFkView
    {
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup option_group;
        private IContainer components;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup1;
        private ComboBoxEdit rejestrEdit;
        private MonthYearEdit okresEdit;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private BindingSource repositoryItemBindingSource;
        private RepositoryItemMemoEdit adressItem;
        private RepositoryItemMemoEdit kwotyItem;
        private GridColumn colNIP;
        private GridColumn colKntName;
        private GridColumn colFvatNumber;
        private GridColumn colCategoryName;
        private GridColumn colRegisterName;
        private GridColumn colKorektaInfo;
        private GridColumn colDateIncome;
        private GridColumn colDataDoc;
        private GridColumn colDateSale;
        private GridColumn colDatePayment;
        private GridColumn colVatInfo;
        private GridColumn colPaymentType;
        private GridColumn colKwoty;
        private GridColumn colID;
        private GridColumn colDocType;
        private GridColumn colDescription;
        private BarStaticItem loginLabel;
        private GridColumn sendColumn;
        private ComboBoxEdit wyslanoEdit;
        private LayoutControlItem layoutControlItem3;
        private EmptySpaceItem emptySpaceItem2;

        public RepositoryView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds an options group with the fetch and send buttons; EnableDisableControls keeps that
        /// group hidden until a login succeeds.
        /// </summary>
        public override void CreateMenu(string name)
        {
            option_group = CreateGroup(Repository.Langs.Repository.Opcje, -1);
            CreateButtonItem(Repository.Langs.Repository.PobierzDokumenty, option_group, 4, new ItemClickEventHandler(GetDocuments_ItemClick), false, 0, -1);
            CreateButtonItem(Repository.Langs.Repository.WyslijDokumenty, option_group, 8, new ItemClickEventHandler(SendDocs_ItemClick), false, 0, -1);
            base.CreateMenu(name);
        }

        protected override void LoadData()
        {
            base.LoadData();
            // Selects the month before today, e.g. 15 March gives February; this fires
            // OkresEdit_EditValueChanged_1, which skips its reload while loading is set.
            okresEdit.DateTime = DateTime.Today.AddMonths(-1);
            loginItem.PerformClick();
        }


        protected override void ReLoadData()
        {
            base.ReLoadData();
            LoadDataSource();
        }

        protected override void LoginFK()
        {
            base.LoginFK();
            program = LoginFkCore.Login(Context, false, "https://help.vendor.example/wiedza/repozytorium-dokumentow/", true);
            // A failed or cancelled login leaves the label, controls and grid untouched.
            if (program == null)
                return;
            loginLabel.Caption = program.Firma.NazwaProgramFK;
            // Passing false means logged in here, which makes option_group visible.
            EnableDisableControls(false);
            AfterLogin();
            LoginFkSuccess();
        }

        private void AfterLogin()
        {
            // The list is rebuilt after every login and firm change, so registers of an earlier
            // firm do not remain; index 0 is the catch-all entry that the filter treats as no
            // register filter.
            rejestrEdit.Properties.Items.Clear();
            rejestrEdit.Properties.Items.Add("-WSZYSTKIE-");
            // For other program types only the catch-all entry is offered, so the register filter
            // can never narrow rows.
            if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Insert || ContextApp.PROGRAM_TYP == ProgramFKTyp.InsertSfera)
            {
                rejestrEdit.Properties.Items.AddRange(program.RejestryZakup);
                rejestrEdit.Properties.Items.AddRange(program.RejestrySprzedazy);
            }
            LoadDataSource();
        }

        protected override void ChangeFirm()
        {
            base.ChangeFirm();
            var dialog = new ChangeFirmDialog(program, false) { Context = Context };
            // On cancel the program, the list and the grid keep their old firm.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                AfterLogin();
                loginLabel.Caption = program.Firma.NazwaProgramFK;
            }
        }

        protected override void LogoutFk()
        {
            base.LogoutFk();
            // Rows are cleared first so nothing from the logged-out firm stays visible; with
            // program null, the next LoadDataSource asks for a login.
            repositoryItemBindingSource.Clear();
            program.Wyloguj();
            program = null;
            loginLabel.Caption = MainLang.ZalogujDoProgramuFk;
            EnableDisableControls(true);
        }

        protected override void EnableDisableControls(bool enable)
        {
            base.EnableDisableControls(enable);

            if (option_group != null)
                option_group.Visible = !enable;

        }

        private void SendDocs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Row handles of the checked rows; with none checked the user is told and no dialog
            // opens.
            var selected = mainView.GetSelectedRows();
            if (selected.Length == 0)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_row_at_least_one);
                return;
            }

            var itemsToSend = new List<RepositoryItem>();
            foreach (var i in selected)
                itemsToSend.Add(mainView.GetRow(i) as RepositoryItem);
            var dialog = new SendDialog(itemsToSend, program.Firma.NIP) { Context = Context };
            dialog.ShowDialog();
            // Redraws the rows so any change made to these items while the dialog was open shows
            // up.
            mainView.RefreshData();
        }

        private void GetDocuments_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadDataSource();
        }

        private void LoadDataSource()
        {
            // Without a program, login is attempted instead; a successful LoginFK already reaches
            // LoadDataSource through AfterLogin, so returning here avoids a second load.
            if (program == null)
            {
                LoginFK();
                return;
            }

            mainView.ShowLoadingPanel();
            Context.ShowWaiter(MainLang.LoadingData, "Proszę czekać");
            Thread.Sleep(1000);
            // The grid is emptied before loading, so a failed load leaves it empty and only the
            // error is shown.
            repositoryItemBindingSource.Clear();
            // Only the single month from okresEdit is requested, for both sales and purchase
            // registers.
            List<DateTime> dates = new List<DateTime> { okresEdit.DateTime };
            var worker = RepositoryMain.CreateRepository(program, dates, Context);
            if (!worker.LoadSource(new TypRejestru[] { TypRejestru.Sprzedaz, TypRejestru.Zakup }))
                CommonDialogs.MessageBoxError(worker.Error);
            else
                repositoryItemBindingSource.DataSource = worker.Items;
            Context.CloseWaiter();
            mainView.RefreshData();
            mainView.HideLoadingPanel();
        }

        private void OkresEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Handles both combos: the filter is rebuilt from scratch each time, and an empty
            // group removes filtering. E.g. register index 0 with sent index 1 gives IsSend equal
            // true; sent index 2 gives IsSend equal false.
            var filter = new GroupOperator();
            if (rejestrEdit.SelectedIndex > 0)
                filter.Operands.Add(new BinaryOperator("RegisterName", rejestrEdit.Text, BinaryOperatorType.Equal));

            if (wyslanoEdit.SelectedIndex > 0)
                filter.Operands.Add(new BinaryOperator("IsSend", wyslanoEdit.SelectedIndex == 1, BinaryOperatorType.Equal));

            mainView.ActiveFilterCriteria = filter;
        }

        /// <summary>
        /// Unlike the combos, a new month needs fresh data, so the source is reloaded.
        /// </summary>
        private void OkresEdit_EditValueChanged_1(object sender, EventArgs e)
        {
            if (!loading)
                LoadDataSource();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Binds the grid to repositoryItemBindingSource with checkbox multi-select, which
        /// SendDocs_ItemClick reads; wyslanoEdit starts on its first entry, index 0, meaning no
        /// sent filter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepositoryView));
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.rejestrEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.okresEdit = new MonthYearEdit();
            this.wyslanoEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.repositoryItemBindingSource = new System.Windows.Forms.BindingSource();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKntName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adressItem = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colFvatNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegisterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateIncome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataDoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateSale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatePayment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKwoty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kwotyItem = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colVatInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKorektaInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.loginLabel = new DevExpress.XtraBars.BarStaticItem();
            this.sendColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyslanoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adressItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kwotyItem)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.repositoryItemBindingSource;
            this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.adressItem,
            this.kwotyItem});
            this.mainGrid.Size = new System.Drawing.Size(1214, 330);
            this.mainGrid.TabIndex = 0;
            // 
            // mainView
            // 
            this.mainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.FooterPanel.Options.UseFont = true;
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNIP,
            this.colKntName,
            this.colFvatNumber,
            this.colCategoryName,
            this.colRegisterName,
            this.colKorektaInfo,
            this.colDateIncome,
            this.colDataDoc,
            this.colDateSale,
            this.colDatePayment,
            this.colVatInfo,
            this.colPaymentType,
            this.colKwoty,
            this.colID,
            this.colDocType,
            this.colDescription,
            this.sendColumn});
            this.mainView.OptionsDetail.EnableMasterViewMode = false;
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.mainView.OptionsView.RowAutoHeight = true;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Controls.Add(this.layoutControl2);
            this.groupControl1.Location = new System.Drawing.Point(12, 361);
            this.groupControl1.Size = new System.Drawing.Size(1214, 89);
            this.groupControl1.TabIndex = 2;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.loginLabel);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 627);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1238, 21);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.loginLabel});
            this.ribbon.MaxItemId = 2;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(1238, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.rejestrEdit);
            this.layoutControl2.Controls.Add(this.okresEdit);
            this.layoutControl2.Controls.Add(this.wyslanoEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 21);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(1210, 66);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // rejestrEdit
            // 
            this.rejestrEdit.Location = new System.Drawing.Point(295, 12);
            this.rejestrEdit.Name = "rejestrEdit";
            this.rejestrEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rejestrEdit.Properties.Appearance.Options.UseFont = true;
            this.rejestrEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.rejestrEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rejestrEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rejestrEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rejestrEdit.Size = new System.Drawing.Size(222, 24);
            this.rejestrEdit.StyleController = this.layoutControl2;
            this.rejestrEdit.TabIndex = 6;
            this.rejestrEdit.EditValueChanged += new System.EventHandler(this.OkresEdit_EditValueChanged);
            // 
            // okresEdit
            // 
            this.okresEdit.EditValue = null;
            this.okresEdit.Location = new System.Drawing.Point(64, 12);
            this.okresEdit.MenuManager = this.ribbon;
            this.okresEdit.Name = "okresEdit";
            this.okresEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.okresEdit.Properties.Appearance.Options.UseFont = true;
            this.okresEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresEdit.Properties.Mask.EditMask = "y";
            this.okresEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.okresEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
            this.okresEdit.Size = new System.Drawing.Size(175, 24);
            this.okresEdit.StyleController = this.layoutControl2;
            this.okresEdit.TabIndex = 4;
            this.okresEdit.EditValueChanged += new System.EventHandler(this.OkresEdit_EditValueChanged_1);
            // 
            // wyslanoEdit
            // 
            this.wyslanoEdit.EditValue = "-------------------";
            this.wyslanoEdit.Location = new System.Drawing.Point(573, 12);
            this.wyslanoEdit.Name = "wyslanoEdit";
            this.wyslanoEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.wyslanoEdit.Properties.Appearance.Options.UseFont = true;
            this.wyslanoEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.wyslanoEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.wyslanoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.wyslanoEdit.Properties.Items.AddRange(new object[] {
            "-------------------",
            "TAK",
            "NIE"});
            this.wyslanoEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.wyslanoEdit.Size = new System.Drawing.Size(124, 24);
            this.wyslanoEdit.StyleController = this.layoutControl2;
            this.wyslanoEdit.TabIndex = 6;
            this.wyslanoEdit.EditValueChanged += new System.EventHandler(this.OkresEdit_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1210, 66);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.okresEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(231, 28);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(231, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(231, 28);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Okres:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(49, 17);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.rejestrEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(231, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(278, 28);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(278, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(278, 28);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Rejestr:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(49, 17);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(689, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(501, 28);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.wyslanoEdit;
            this.layoutControlItem3.CustomizationFormText = "Rejestr:";
            this.layoutControlItem3.Location = new System.Drawing.Point(509, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(180, 28);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(180, 28);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(180, 28);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Wysłano:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(49, 17);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 28);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(1190, 18);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // repositoryItemBindingSource
            // 
            this.repositoryItemBindingSource.DataSource = typeof(Common.Repository.RepositoryItem);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // colDocType
            // 
            this.colDocType.FieldName = "DocType";
            this.colDocType.Name = "colDocType";
            this.colDocType.OptionsColumn.AllowEdit = false;
            this.colDocType.OptionsColumn.ReadOnly = true;
            // 
            // colNIP
            // 
            this.colNIP.FieldName = "NIP";
            this.colNIP.Name = "colNIP";
            this.colNIP.OptionsColumn.AllowEdit = false;
            this.colNIP.OptionsColumn.ReadOnly = true;
            this.colNIP.Visible = true;
            this.colNIP.VisibleIndex = 1;
            this.colNIP.Width = 80;
            // 
            // colKntName
            // 
            this.colKntName.Caption = "Adres kontrahenta";
            this.colKntName.ColumnEdit = this.adressItem;
            this.colKntName.FieldName = "KntAdress";
            this.colKntName.Name = "colKntName";
            this.colKntName.OptionsColumn.AllowEdit = false;
            this.colKntName.OptionsColumn.ReadOnly = true;
            this.colKntName.Visible = true;
            this.colKntName.VisibleIndex = 2;
            this.colKntName.Width = 161;
            // 
            // adressItem
            // 
            this.adressItem.Appearance.Options.UseTextOptions = true;
            this.adressItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.adressItem.Name = "adressItem";
            // 
            // colFvatNumber
            // 
            this.colFvatNumber.Caption = "Numer dokumentu";
            this.colFvatNumber.FieldName = "FvatNumber";
            this.colFvatNumber.Name = "colFvatNumber";
            this.colFvatNumber.OptionsColumn.AllowEdit = false;
            this.colFvatNumber.OptionsColumn.ReadOnly = true;
            this.colFvatNumber.Visible = true;
            this.colFvatNumber.VisibleIndex = 3;
            this.colFvatNumber.Width = 72;
            // 
            // colCategoryName
            // 
            this.colCategoryName.Caption = "Kategoria";
            this.colCategoryName.FieldName = "CategoryName";
            this.colCategoryName.Name = "colCategoryName";
            this.colCategoryName.OptionsColumn.AllowEdit = false;
            this.colCategoryName.OptionsColumn.ReadOnly = true;
            this.colCategoryName.Visible = true;
            this.colCategoryName.VisibleIndex = 4;
            this.colCategoryName.Width = 72;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            // 
            // colRegisterName
            // 
            this.colRegisterName.Caption = "Rejestr";
            this.colRegisterName.FieldName = "RegisterName";
            this.colRegisterName.Name = "colRegisterName";
            this.colRegisterName.OptionsColumn.AllowEdit = false;
            this.colRegisterName.OptionsColumn.ReadOnly = true;
            this.colRegisterName.Visible = true;
            this.colRegisterName.VisibleIndex = 5;
            this.colRegisterName.Width = 72;
            // 
            // colDateIncome
            // 
            this.colDateIncome.Caption = "Data wpływu";
            this.colDateIncome.FieldName = "DateIncome";
            this.colDateIncome.Name = "colDateIncome";
            this.colDateIncome.OptionsColumn.AllowEdit = false;
            this.colDateIncome.OptionsColumn.ReadOnly = true;
            this.colDateIncome.Visible = true;
            this.colDateIncome.VisibleIndex = 7;
            this.colDateIncome.Width = 72;
            // 
            // colDataDoc
            // 
            this.colDataDoc.Caption = "Data dokumentu";
            this.colDataDoc.FieldName = "DataDoc";
            this.colDataDoc.Name = "colDataDoc";
            this.colDataDoc.OptionsColumn.AllowEdit = false;
            this.colDataDoc.OptionsColumn.ReadOnly = true;
            this.colDataDoc.Visible = true;
            this.colDataDoc.VisibleIndex = 8;
            this.colDataDoc.Width = 72;
            // 
            // colDateSale
            // 
            this.colDateSale.Caption = "Data sprzedaży";
            this.colDateSale.FieldName = "DateSale";
            this.colDateSale.Name = "colDateSale";
            this.colDateSale.OptionsColumn.AllowEdit = false;
            this.colDateSale.OptionsColumn.ReadOnly = true;
            this.colDateSale.Visible = true;
            this.colDateSale.VisibleIndex = 9;
            this.colDateSale.Width = 72;
            // 
            // colDatePayment
            // 
            this.colDatePayment.Caption = "Termin płatności";
            this.colDatePayment.FieldName = "DatePayment";
            this.colDatePayment.Name = "colDatePayment";
            this.colDatePayment.OptionsColumn.AllowEdit = false;
            this.colDatePayment.OptionsColumn.ReadOnly = true;
            this.colDatePayment.Visible = true;
            this.colDatePayment.VisibleIndex = 10;
            this.colDatePayment.Width = 72;
            // 
            // colPaymentType
            // 
            this.colPaymentType.Caption = "Forma płatności";
            this.colPaymentType.FieldName = "PaymentType";
            this.colPaymentType.Name = "colPaymentType";
            this.colPaymentType.OptionsColumn.AllowEdit = false;
            this.colPaymentType.OptionsColumn.ReadOnly = true;
            this.colPaymentType.Visible = true;
            this.colPaymentType.VisibleIndex = 12;
            this.colPaymentType.Width = 72;
            // 
            // colKwoty
            // 
            this.colKwoty.Caption = "Kwoty";
            this.colKwoty.ColumnEdit = this.kwotyItem;
            this.colKwoty.FieldName = "Kwoty";
            this.colKwoty.Name = "colKwoty";
            this.colKwoty.OptionsColumn.AllowEdit = false;
            this.colKwoty.OptionsColumn.ReadOnly = true;
            this.colKwoty.Visible = true;
            this.colKwoty.VisibleIndex = 13;
            this.colKwoty.Width = 109;
            // 
            // kwotyItem
            // 
            this.kwotyItem.Appearance.Options.UseTextOptions = true;
            this.kwotyItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.kwotyItem.Name = "kwotyItem";
            // 
            // colVatInfo
            // 
            this.colVatInfo.Caption = "VAT";
            this.colVatInfo.ColumnEdit = this.adressItem;
            this.colVatInfo.FieldName = "VatInfo";
            this.colVatInfo.Name = "colVatInfo";
            this.colVatInfo.OptionsColumn.AllowEdit = false;
            this.colVatInfo.OptionsColumn.ReadOnly = true;
            this.colVatInfo.Visible = true;
            this.colVatInfo.VisibleIndex = 11;
            this.colVatInfo.Width = 72;
            // 
            // colKorektaInfo
            // 
            this.colKorektaInfo.Caption = "Korekta";
            this.colKorektaInfo.ColumnEdit = this.adressItem;
            this.colKorektaInfo.FieldName = "KorektaInfo";
            this.colKorektaInfo.Name = "colKorektaInfo";
            this.colKorektaInfo.OptionsColumn.AllowEdit = false;
            this.colKorektaInfo.OptionsColumn.ReadOnly = true;
            this.colKorektaInfo.Visible = true;
            this.colKorektaInfo.VisibleIndex = 6;
            this.colKorektaInfo.Width = 72;
            // 
            // loginLabel
            // 
            this.loginLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.loginLabel.Caption = "Zaloguj się do formy FK";
            this.loginLabel.Id = 1;
            this.loginLabel.Name = "loginLabel";
            // 
            // sendColumn
            // 
            this.sendColumn.Caption = "Wysłano";
            this.sendColumn.FieldName = "IsSend";
            this.sendColumn.Name = "sendColumn";
            this.sendColumn.Visible = true;
            this.sendColumn.VisibleIndex = 14;
            this.sendColumn.Width = 57;
            // 
            // RepositoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1238, 648);
            this.HelpUrl = "https://help.vendor.example/wiedza/repozytorium-dokumentow/#Wysyłka-ręczna";
            this.IconOptions.ShowIcon = false;
            this.Name = "RepositoryView";
            this.Text = "RepositoryView";
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rejestrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wyslanoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adressItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kwotyItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace Common.Scan.View.Modules {
    partial class ScanPanelWyciagBase {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet1 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet1 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon1 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon2 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanPanelWyciagBase));
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            this.colKontoBankoweIstnieje = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNrKonta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.scanDataClassBindingSource = new System.Windows.Forms.BindingSource();
            this.colBank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currencyItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDataDok = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOkresOd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colOkresDo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaldoPocz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNrDokument = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSaldoKoncowe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.okresOdDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.okresDoDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.getDocButton = new DevExpress.XtraEditors.SimpleButton();
            this.menuIcons = new DevExpress.Utils.ImageCollection();
            this.bankComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.filtrujButton = new DevExpress.XtraEditors.SimpleButton();
            this.typFilterGroup = new DevExpress.XtraEditors.RadioGroup();
            this.kontoComboBoxEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.okresDoControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.kontoControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bankControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.okresOdControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.infoTimer = new System.Windows.Forms.Timer();
            this.updateWorker = new System.ComponentModel.BackgroundWorker();
            this.openDocumentsDialog = new System.Windows.Forms.OpenFileDialog();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.loginStatuaLabel = new DevExpress.XtraBars.BarStaticItem();
            this.saveFileBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanDataClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditItem.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresOdDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresOdDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresDoDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresDoDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typFilterGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresDoControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresOdControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.scanDataClassBindingSource;
            this.mainGrid.Size = new System.Drawing.Size(1112, 323);
            this.mainGrid.TabIndex = 0;
            // 
            // mainView
            // 
            this.mainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.FooterPanel.Options.UseFont = true;
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBank,
            this.colDataDok,
            this.colNrDokument,
            this.colNrKonta,
            this.colOkresDo,
            this.colOkresOd,
            this.colSaldoKoncowe,
            this.colSaldoPocz,
            this.colKontoBankoweIstnieje});
            gridFormatRule1.Column = this.colKontoBankoweIstnieje;
            gridFormatRule1.ColumnApplyTo = this.colNrKonta;
            gridFormatRule1.Name = "Format0";
            formatConditionIconSet1.CategoryName = "Symbols";
            formatConditionIconSetIcon1.PredefinedName = "Symbols3_2.png";
            formatConditionIconSetIcon1.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSetIcon2.PredefinedName = "Symbols3_1.png";
            formatConditionIconSetIcon2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            formatConditionIconSetIcon2.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon1);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon2);
            formatConditionIconSet1.Name = "Symbols3Uncircled";
            formatConditionIconSet1.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Automatic;
            formatConditionRuleIconSet1.IconSet = formatConditionIconSet1;
            gridFormatRule1.Rule = formatConditionRuleIconSet1;
            this.mainView.FormatRules.Add(gridFormatRule1);
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.CheckBoxSelectorColumnWidth = 45;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.MainView_RowClick);
            this.mainView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.MainView_PopupMenuShowing_1);
            this.mainView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainView_KeyUp);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Controls.Add(this.layoutControl2);
            this.groupControl1.Location = new System.Drawing.Point(12, 354);
            this.groupControl1.Size = new System.Drawing.Size(1112, 89);
            this.groupControl1.TabIndex = 2;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.loginStatuaLabel);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 620);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1136, 21);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.loginStatuaLabel});
            this.ribbon.MaxItemId = 3;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(1136, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // colKontoBankoweIstnieje
            // 
            this.colKontoBankoweIstnieje.Caption = "Konto istnieje";
            this.colKontoBankoweIstnieje.FieldName = "KontoBankoweIstnieje";
            this.colKontoBankoweIstnieje.Name = "colKontoBankoweIstnieje";
            this.colKontoBankoweIstnieje.OptionsColumn.AllowEdit = false;
            this.colKontoBankoweIstnieje.OptionsColumn.ReadOnly = true;
            this.colKontoBankoweIstnieje.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colNrKonta
            // 
            this.colNrKonta.Caption = "Numer konta";
            this.colNrKonta.FieldName = "NumerKonta";
            this.colNrKonta.Name = "colNrKonta";
            this.colNrKonta.OptionsColumn.AllowEdit = false;
            this.colNrKonta.OptionsColumn.ReadOnly = true;
            this.colNrKonta.Visible = true;
            this.colNrKonta.VisibleIndex = 6;
            this.colNrKonta.Width = 84;
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // scanDataClassBindingSource
            // 
            this.scanDataClassBindingSource.DataSource = typeof(ScanBankImportsDataClass);
            // 
            // colBank
            // 
            this.colBank.Caption = "Bank";
            this.colBank.FieldName = "Import.Account.Bank";
            this.colBank.Name = "colBank";
            this.colBank.OptionsColumn.AllowEdit = false;
            this.colBank.OptionsColumn.ReadOnly = true;
            this.colBank.Visible = true;
            this.colBank.VisibleIndex = 7;
            this.colBank.Width = 90;
            // 
            // currencyItem
            // 
            this.currencyItem.AutoHeight = false;
            this.currencyItem.Mask.EditMask = "n";
            this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
            this.currencyItem.Name = "currencyItem";
            // 
            // colDataDok
            // 
            this.colDataDok.Name = "colDataDok";
            // 
            // colOkresOd
            // 
            this.colOkresOd.Caption = "Okres od";
            this.colOkresOd.ColumnEdit = this.dateEditItem;
            this.colOkresOd.FieldName = "Import.PeriodFrom";
            this.colOkresOd.Name = "colOkresOd";
            this.colOkresOd.OptionsColumn.AllowEdit = false;
            this.colOkresOd.OptionsColumn.ReadOnly = true;
            this.colOkresOd.Visible = true;
            this.colOkresOd.VisibleIndex = 1;
            this.colOkresOd.Width = 90;
            // 
            // dateEditItem
            // 
            this.dateEditItem.AutoHeight = false;
            this.dateEditItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditItem.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditItem.Mask.EditMask = "dd-MM-yyyy";
            this.dateEditItem.Name = "dateEditItem";
            // 
            // colOkresDo
            // 
            this.colOkresDo.Caption = "Okres do";
            this.colOkresDo.ColumnEdit = this.dateEditItem;
            this.colOkresDo.FieldName = "Import.PeriodTo";
            this.colOkresDo.Name = "colOkresDo";
            this.colOkresDo.OptionsColumn.AllowEdit = false;
            this.colOkresDo.OptionsColumn.ReadOnly = true;
            this.colOkresDo.Visible = true;
            this.colOkresDo.VisibleIndex = 2;
            this.colOkresDo.Width = 90;
            // 
            // colSaldoPocz
            // 
            this.colSaldoPocz.Caption = "Saldo początkowe";
            this.colSaldoPocz.ColumnEdit = this.currencyItem;
            this.colSaldoPocz.DisplayFormat.FormatString = "n";
            this.colSaldoPocz.FieldName = "SaldoPoczatkowe";
            this.colSaldoPocz.Name = "colSaldoPocz";
            this.colSaldoPocz.OptionsColumn.AllowEdit = false;
            this.colSaldoPocz.OptionsColumn.ReadOnly = true;
            this.colSaldoPocz.Visible = true;
            this.colSaldoPocz.VisibleIndex = 4;
            this.colSaldoPocz.Width = 84;
            // 
            // colNrDokument
            // 
            this.colNrDokument.Caption = "Nr wyciągu";
            this.colNrDokument.FieldName = "Import.NrWyciagu";
            this.colNrDokument.Name = "colNrDokument";
            this.colNrDokument.OptionsColumn.AllowEdit = false;
            this.colNrDokument.OptionsColumn.ReadOnly = true;
            this.colNrDokument.Visible = true;
            this.colNrDokument.VisibleIndex = 3;
            this.colNrDokument.Width = 84;
            // 
            // colSaldoKoncowe
            // 
            this.colSaldoKoncowe.Caption = "Saldo końcowe";
            this.colSaldoKoncowe.ColumnEdit = this.currencyItem;
            this.colSaldoKoncowe.DisplayFormat.FormatString = "n";
            this.colSaldoKoncowe.FieldName = "SaldoKoncowe";
            this.colSaldoKoncowe.Name = "colSaldoKoncowe";
            this.colSaldoKoncowe.OptionsColumn.AllowEdit = false;
            this.colSaldoKoncowe.OptionsColumn.ReadOnly = true;
            this.colSaldoKoncowe.Visible = true;
            this.colSaldoKoncowe.VisibleIndex = 5;
            this.colSaldoKoncowe.Width = 84;
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemTimeEdit1.Mask.EditMask = "mm:ss";
            this.repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.pictureEdit1);
            this.layoutControl2.Controls.Add(this.statusLabel);
            this.layoutControl2.Controls.Add(this.okresOdDateEdit);
            this.layoutControl2.Controls.Add(this.okresDoDateEdit);
            this.layoutControl2.Controls.Add(this.getDocButton);
            this.layoutControl2.Controls.Add(this.bankComboBoxEdit);
            this.layoutControl2.Controls.Add(this.filtrujButton);
            this.layoutControl2.Controls.Add(this.typFilterGroup);
            this.layoutControl2.Controls.Add(this.kontoComboBoxEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 21);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1087, 96, 663, 695);
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(1108, 66);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::Common.Scan.View.Properties.Resources.i_16x16_1;
            this.pictureEdit1.Location = new System.Drawing.Point(5, 33);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(20, 20);
            this.pictureEdit1.StyleController = this.layoutControl2;
            this.pictureEdit1.TabIndex = 24;
            this.pictureEdit1.ToolTip = "Informacje";
            // 
            // statusLabel
            // 
            this.statusLabel.Appearance.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.statusLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.statusLabel.Appearance.Options.UseFont = true;
            this.statusLabel.Appearance.Options.UseForeColor = true;
            this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.statusLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.statusLabel.Location = new System.Drawing.Point(29, 35);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(1074, 16);
            this.statusLabel.StyleController = this.layoutControl2;
            this.statusLabel.TabIndex = 25;
            this.statusLabel.Text = "[Informacje]";
            // 
            // okresOdDateEdit
            // 
            this.okresOdDateEdit.EditValue = new System.DateTime(2020, 9, 22, 0, 0, 0, 0);
            this.okresOdDateEdit.Location = new System.Drawing.Point(208, 5);
            this.okresOdDateEdit.MaximumSize = new System.Drawing.Size(92, 24);
            this.okresOdDateEdit.MenuManager = this.ribbon;
            this.okresOdDateEdit.Name = "okresOdDateEdit";
            this.okresOdDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.okresOdDateEdit.Properties.Appearance.Options.UseFont = true;
            this.okresOdDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresOdDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresOdDateEdit.Size = new System.Drawing.Size(90, 24);
            this.okresOdDateEdit.StyleController = this.layoutControl2;
            this.okresOdDateEdit.TabIndex = 26;
            // 
            // okresDoDateEdit
            // 
            this.okresDoDateEdit.EditValue = null;
            this.okresDoDateEdit.Location = new System.Drawing.Point(324, 5);
            this.okresDoDateEdit.MenuManager = this.ribbon;
            this.okresDoDateEdit.Name = "okresDoDateEdit";
            this.okresDoDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.okresDoDateEdit.Properties.Appearance.Options.UseFont = true;
            this.okresDoDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresDoDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresDoDateEdit.Size = new System.Drawing.Size(97, 24);
            this.okresDoDateEdit.StyleController = this.layoutControl2;
            this.okresDoDateEdit.TabIndex = 27;
            // 
            // getDocButton
            // 
            this.getDocButton.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.getDocButton.Appearance.Options.UseFont = true;
            this.getDocButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.pobierz_wyciągi_16x16;
            this.getDocButton.ImageOptions.ImageIndex = 8;
            this.getDocButton.ImageOptions.ImageList = this.menuIcons;
            this.getDocButton.Location = new System.Drawing.Point(425, 6);
            this.getDocButton.Name = "getDocButton";
            this.getDocButton.Size = new System.Drawing.Size(132, 22);
            this.getDocButton.StyleController = this.layoutControl2;
            this.getDocButton.TabIndex = 28;
            this.getDocButton.Text = "Pobierz wyciągi";
            this.getDocButton.Click += new System.EventHandler(this.GetButton1_Click);
            // 
            // menuIcons
            // 
            this.menuIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("menuIcons.ImageStream")));
            this.menuIcons.Images.SetKeyName(0, "bold_new16_łączenie.png");
            this.menuIcons.Images.SetKeyName(1, "otwórz plik dokumentu_.png");
            this.menuIcons.Images.SetKeyName(2, "kopiuj sciezke dok_.png");
            this.menuIcons.Images.SetKeyName(3, "przejdz do katalogu skanowania_.png");
            this.menuIcons.Images.SetKeyName(4, "usuń zaznaczone_.png");
            this.menuIcons.Images.SetKeyName(5, "wyslij dokument poczta_.png");
            this.menuIcons.Images.SetKeyName(6, "PrzeniesDoInnegoKlienta.png");
            this.menuIcons.Images.SetKeyName(7, "zapisz w wybranej lokalizacji.png");
            this.menuIcons.Images.SetKeyName(8, "drukuj zaznaczone__.png");
            this.menuIcons.Images.SetKeyName(9, "UsunPernamentnie.png");
            this.menuIcons.Images.SetKeyName(10, "dokument nieczytelny_.png");
            this.menuIcons.Images.SetKeyName(11, "bold_new_16_pobranie.png");
            this.menuIcons.Images.SetKeyName(12, "impotr dopr FK 16x16 v2.png");
            // 
            // bankComboBoxEdit
            // 
            this.bankComboBoxEdit.Location = new System.Drawing.Point(838, 5);
            this.bankComboBoxEdit.MenuManager = this.ribbon;
            this.bankComboBoxEdit.Name = "bankComboBoxEdit";
            this.bankComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bankComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.bankComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.bankComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.bankComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bankComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Wszystkie"});
            this.bankComboBoxEdit.Properties.NullText = "Wszystkie";
            this.bankComboBoxEdit.Size = new System.Drawing.Size(119, 24);
            this.bankComboBoxEdit.StyleController = this.layoutControl2;
            this.bankComboBoxEdit.TabIndex = 30;
            // 
            // filtrujButton
            // 
            this.filtrujButton.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.filtrujButton.Appearance.Options.UseFont = true;
            this.filtrujButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.Narzedzia_Statystyki_Filtruj;
            this.filtrujButton.Location = new System.Drawing.Point(971, 6);
            this.filtrujButton.Name = "filtrujButton";
            this.filtrujButton.Size = new System.Drawing.Size(132, 22);
            this.filtrujButton.StyleController = this.layoutControl2;
            this.filtrujButton.TabIndex = 31;
            this.filtrujButton.Text = "Filtruj";
            this.filtrujButton.Click += new System.EventHandler(this.FiltrButton1_Click);
            // 
            // typFilterGroup
            // 
            this.typFilterGroup.EditValue = ((byte)(0));
            this.typFilterGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.typFilterGroup.Location = new System.Drawing.Point(5, 5);
            this.typFilterGroup.MaximumSize = new System.Drawing.Size(179, 26);
            this.typFilterGroup.MenuManager = this.ribbon;
            this.typFilterGroup.Name = "typFilterGroup";
            this.typFilterGroup.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.typFilterGroup.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.typFilterGroup.Properties.Appearance.Options.UseBackColor = true;
            this.typFilterGroup.Properties.Appearance.Options.UseFont = true;
            this.typFilterGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.typFilterGroup.Properties.Columns = 1;
            this.typFilterGroup.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.typFilterGroup.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Center;
            this.typFilterGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "Data wysłania"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "Okres")});
            this.typFilterGroup.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.typFilterGroup.Size = new System.Drawing.Size(179, 24);
            this.typFilterGroup.StyleController = this.layoutControl2;
            this.typFilterGroup.TabIndex = 32;
            // 
            // kontoComboBoxEdit
            // 
            this.kontoComboBoxEdit.EditValue = "Wszystkie";
            this.kontoComboBoxEdit.Location = new System.Drawing.Point(633, 5);
            this.kontoComboBoxEdit.MenuManager = this.ribbon;
            this.kontoComboBoxEdit.Name = "kontoComboBoxEdit";
            this.kontoComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kontoComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.kontoComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontoComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kontoComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kontoComboBoxEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NrRachunku", "Name1")});
            this.kontoComboBoxEdit.Properties.DisplayMember = "NrRachunku";
            this.kontoComboBoxEdit.Properties.NullText = "Wszystkie";
            this.kontoComboBoxEdit.Properties.ShowFooter = false;
            this.kontoComboBoxEdit.Properties.ShowHeader = false;
            this.kontoComboBoxEdit.Properties.ValueMember = "Id";
            this.kontoComboBoxEdit.Size = new System.Drawing.Size(160, 24);
            this.kontoComboBoxEdit.StyleController = this.layoutControl2;
            this.kontoComboBoxEdit.TabIndex = 29;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.okresDoControlItem2,
            this.layoutControlItem5,
            this.kontoControlItem6,
            this.bankControlItem7,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.okresOdControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1108, 68);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // okresDoControlItem2
            // 
            this.okresDoControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.okresDoControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.okresDoControlItem2.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.okresDoControlItem2.Control = this.okresDoDateEdit;
            this.okresDoControlItem2.CustomizationFormText = "do:";
            this.okresDoControlItem2.Location = new System.Drawing.Point(297, 0);
            this.okresDoControlItem2.MaxSize = new System.Drawing.Size(123, 0);
            this.okresDoControlItem2.MinSize = new System.Drawing.Size(123, 28);
            this.okresDoControlItem2.Name = "okresDoControlItem2";
            this.okresDoControlItem2.Size = new System.Drawing.Size(123, 28);
            this.okresDoControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okresDoControlItem2.Text = "do:";
            this.okresDoControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.okresDoControlItem2.TextSize = new System.Drawing.Size(17, 16);
            this.okresDoControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem5.Control = this.getDocButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(420, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(136, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(136, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(136, 28);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Filtruj";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // kontoControlItem6
            // 
            this.kontoControlItem6.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kontoControlItem6.AppearanceItemCaption.Options.UseFont = true;
            this.kontoControlItem6.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.kontoControlItem6.Control = this.kontoComboBoxEdit;
            this.kontoControlItem6.Location = new System.Drawing.Point(587, 0);
            this.kontoControlItem6.Name = "kontoControlItem6";
            this.kontoControlItem6.Size = new System.Drawing.Size(205, 28);
            this.kontoControlItem6.Text = "Konto:";
            this.kontoControlItem6.TextSize = new System.Drawing.Size(38, 16);
            // 
            // bankControlItem7
            // 
            this.bankControlItem7.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bankControlItem7.AppearanceItemCaption.Options.UseFont = true;
            this.bankControlItem7.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bankControlItem7.Control = this.bankComboBoxEdit;
            this.bankControlItem7.Location = new System.Drawing.Point(792, 0);
            this.bankControlItem7.Name = "bankControlItem7";
            this.bankControlItem7.Size = new System.Drawing.Size(164, 28);
            this.bankControlItem7.Text = "Bank:";
            this.bankControlItem7.TextSize = new System.Drawing.Size(38, 16);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem1.Control = this.filtrujButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(966, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(136, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(136, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(136, 28);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(556, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(31, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(31, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(31, 28);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.pictureEdit1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // okresOdControlItem1
            // 
            this.okresOdControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.okresOdControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.okresOdControlItem1.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.okresOdControlItem1.Control = this.okresOdDateEdit;
            this.okresOdControlItem1.CustomizationFormText = "od: ";
            this.okresOdControlItem1.Location = new System.Drawing.Point(183, 0);
            this.okresOdControlItem1.Name = "okresOdControlItem1";
            this.okresOdControlItem1.Size = new System.Drawing.Size(114, 28);
            this.okresOdControlItem1.Text = "od: ";
            this.okresOdControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.okresOdControlItem1.TextSize = new System.Drawing.Size(20, 16);
            this.okresOdControlItem1.TextToControlDistance = 0;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem3.Control = this.statusLabel;
            this.layoutControlItem3.Location = new System.Drawing.Point(24, 28);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1078, 24);
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem2.Control = this.typFilterGroup;
            this.layoutControlItem2.CustomizationFormText = "radiogrupControlItems";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(183, 28);
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(1102, 10);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(956, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 28);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // infoTimer
            // 
            this.infoTimer.Interval = 1000;
            // 
            // updateWorker
            // 
            this.updateWorker.WorkerSupportsCancellation = true;
            // 
            // openDocumentsDialog
            // 
            this.openDocumentsDialog.Filter = "Plik PDF(*pdf)|*.pdf|Plik grafiki|*.jpg; *.jpeg; *.tiff; *.tif; *.png";
            this.openDocumentsDialog.Multiselect = true;
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Skan";
            this.barButtonItem6.Id = 5;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.Tag = "false";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemScan_ItemClick);
            // 
            // loginStatuaLabel
            // 
            this.loginStatuaLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.loginStatuaLabel.Caption = "Zaloguj do FK";
            this.loginStatuaLabel.Id = 1;
            this.loginStatuaLabel.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.White;
            this.loginStatuaLabel.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.loginStatuaLabel.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.White;
            this.loginStatuaLabel.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.loginStatuaLabel.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
            this.loginStatuaLabel.ItemAppearance.Normal.Options.UseForeColor = true;
            this.loginStatuaLabel.Name = "loginStatuaLabel";
            // 
            // ScanPanelWyciagBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1136, 641);
            this.HelpUrl = "https://pomoc.example/wiedza/wyciagi-bankowe/";
            this.IconOptions.ShowIcon = false;
            this.Name = "ScanPanelWyciagBase";
            this.Text = "Transakcje bankowe";
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanDataClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditItem.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresOdDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresOdDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresDoDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresDoDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIcons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typFilterGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresDoControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresOdControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.BindingSource scanDataClassBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEditItem;
        private DevExpress.XtraGrid.Columns.GridColumn colBank;
        private DevExpress.XtraGrid.Columns.GridColumn colDataDok;
        private DevExpress.XtraGrid.Columns.GridColumn colOkresOd;
        private DevExpress.XtraGrid.Columns.GridColumn colOkresDo;
        private DevExpress.XtraGrid.Columns.GridColumn colNrKonta;
        private DevExpress.XtraGrid.Columns.GridColumn colNrDokument;
        private DevExpress.XtraGrid.Columns.GridColumn colSaldoKoncowe;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        protected System.Windows.Forms.Timer infoTimer;
        private System.ComponentModel.BackgroundWorker updateWorker;
        private System.Windows.Forms.OpenFileDialog openDocumentsDialog;
        private DevExpress.XtraBars.BarStaticItem loginStatuaLabel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        protected DevExpress.Utils.ImageCollection menuIcons;
        private DevExpress.XtraGrid.Columns.GridColumn colSaldoPocz;
        private DevExpress.XtraEditors.DateEdit okresOdDateEdit;
        private DevExpress.XtraEditors.DateEdit okresDoDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem okresOdControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem okresDoControlItem2;
        private DevExpress.XtraEditors.SimpleButton getDocButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.FolderBrowserDialog saveFileBrowserDialog1;
        private DevExpress.XtraEditors.ComboBoxEdit bankComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem kontoControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem bankControlItem7;
        private DevExpress.XtraEditors.SimpleButton filtrujButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.RadioGroup typFilterGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LookUpEdit kontoComboBoxEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colKontoBankoweIstnieje;
    }
}

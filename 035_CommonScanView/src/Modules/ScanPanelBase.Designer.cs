namespace Common.Scan.View.Modules
{
	public partial class ScanPanelBase : global::Common.Core.View.Views.BaseGridFkView
	{
		/// <summary>
		/// Metoda wymagana do obsługi projektanta — nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue3 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet1 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
			DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet1 = new DevExpress.XtraEditors.FormatConditionIconSet();
			DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon1 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
			DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon2 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
			DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon3 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanPanelBase));
			DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.colQuality = new DevExpress.XtraGrid.Columns.GridColumn();
			this.qualityPdfItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colStatusKnt = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colKontrahent = new DevExpress.XtraGrid.Columns.GridColumn();
			this.scanDataClassBindingSource = new System.Windows.Forms.BindingSource();
			this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNrDok = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIsPosition = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDataDok = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dateEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.colDataWplywu = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNumerDokumentu = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNetto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.currencyItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colVat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCzasWprow = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			this.colRozp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.notatkaItem = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.nipItemEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.notatkaSerwEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.colPath = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSprzedaz = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDataSkan = new DevExpress.XtraGrid.Columns.GridColumn();
			this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
			this.eodCheck = new DevExpress.XtraEditors.CheckEdit();
			this.searchEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.statusLabel = new DevExpress.XtraEditors.LabelControl();
			this.typDocEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.statusCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.typDocLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.infoTimer = new System.Windows.Forms.Timer();
			this.menuIcons = new DevExpress.Utils.ImageCollection();
			this.updateWorker = new System.ComponentModel.BackgroundWorker();
			this.openDocumentsDialog = new System.Windows.Forms.OpenFileDialog();
			this.downloadFvatMenu = new DevExpress.XtraBars.PopupMenu();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
			this.copyFileMenu = new DevExpress.XtraBars.PopupMenu();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
			this.scanMenu = new DevExpress.XtraBars.PopupMenu();
			this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
			this.loginStatuaLabel = new DevExpress.XtraBars.BarStaticItem();
			this.czaspracyLabel = new DevExpress.XtraBars.BarButtonItem();
			this.colIdKsiegowe = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSearch = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNotatka = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCatalogWeb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNettoOcr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colVatOcr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBruttoOcr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIdWeb = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ksefDownloadMenu = new DevExpress.XtraBars.PopupMenu();
			this.ksefSprzedazItem = new DevExpress.XtraBars.BarButtonItem();
			this.ksefZakupItem = new DevExpress.XtraBars.BarButtonItem();
			this.colZrodlo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colEodStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colEODAkceptancji = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityPdfItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scanDataClassBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditItem.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notatkaItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nipItemEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notatkaSerwEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
			this.layoutControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eodCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typDocEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typDocLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuIcons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.downloadFvatMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.copyFileMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scanMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ksefDownloadMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGrid
			// 
			this.mainGrid.DataSource = this.scanDataClassBindingSource;
			this.mainGrid.Location = new System.Drawing.Point(12, 36);
			this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.currencyItem,
            this.notatkaItem,
            this.qualityPdfItem,
            this.repositoryItemTimeEdit1,
            this.nipItemEdit,
            this.dateEditItem,
            this.notatkaSerwEdit,
            this.repositoryItemMemoEdit1});
			this.mainGrid.Size = new System.Drawing.Size(1104, 394);
			this.mainGrid.TabIndex = 0;
			this.mainGrid.FocusedViewChanged += new DevExpress.XtraGrid.ViewFocusEventHandler(this.FakturyGrid_FocusedViewChanged);
			this.mainGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FakturyGrid_MouseClick);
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
            this.colDataSkan,
            this.colStatus,
            this.colNrDok,
            this.colDataDok,
            this.colDataWplywu,
            this.colNumerDokumentu,
            this.colKontrahent,
            this.colNetto,
            this.colVat,
            this.colBrutto,
            this.colCzasWprow,
            this.colRozp,
            this.colPath,
            this.colQuality,
            this.colSprzedaz,
            this.colStatusKnt,
            this.colIdKsiegowe,
            this.colIsPosition,
            this.colSearch,
            this.colNotatka,
            this.colCatalogWeb,
            this.colNettoOcr,
            this.colVatOcr,
            this.colBruttoOcr,
            this.colIdWeb,
            this.colZrodlo,
            this.colEodStatus,
            this.colEODAkceptancji});
			gridFormatRule1.Column = this.colQuality;
			gridFormatRule1.Name = "Format1";
			formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
			formatConditionRuleValue1.Value1 = "80,00";
			gridFormatRule1.Rule = formatConditionRuleValue1;
			gridFormatRule2.Column = this.colQuality;
			gridFormatRule2.Name = "Format2";
			formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Between;
			formatConditionRuleValue2.Value1 = "60";
			formatConditionRuleValue2.Value2 = "79,99";
			gridFormatRule2.Rule = formatConditionRuleValue2;
			gridFormatRule3.Column = this.colQuality;
			gridFormatRule3.Name = "Format3";
			formatConditionRuleValue3.Condition = DevExpress.XtraEditors.FormatCondition.Less;
			formatConditionRuleValue3.Value1 = "60";
			gridFormatRule3.Rule = formatConditionRuleValue3;
			gridFormatRule4.Column = this.colStatusKnt;
			gridFormatRule4.ColumnApplyTo = this.colKontrahent;
			gridFormatRule4.Name = "KntExist";
			formatConditionIconSet1.CategoryName = "Symbols";
			formatConditionIconSetIcon1.PredefinedName = "Symbols23_1.png";
			formatConditionIconSetIcon1.Value = 1;
			formatConditionIconSetIcon1.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
			formatConditionIconSetIcon2.PredefinedName = "Symbols23_2.png";
			formatConditionIconSetIcon2.Value = 2;
			formatConditionIconSetIcon2.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
			formatConditionIconSetIcon3.PredefinedName = "Symbols23_3.png";
			formatConditionIconSetIcon3.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.Greater;
			formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon1);
			formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon2);
			formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon3);
			formatConditionIconSet1.Name = "Symbols3Circled";
			formatConditionIconSet1.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Automatic;
			formatConditionRuleIconSet1.IconSet = formatConditionIconSet1;
			gridFormatRule4.Rule = formatConditionRuleIconSet1;
			this.mainView.FormatRules.Add(gridFormatRule1);
			this.mainView.FormatRules.Add(gridFormatRule2);
			this.mainView.FormatRules.Add(gridFormatRule3);
			this.mainView.FormatRules.Add(gridFormatRule4);
			this.mainView.OptionsFind.AlwaysVisible = true;
			this.mainView.OptionsSelection.MultiSelect = true;
			this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.mainView.OptionsView.RowAutoHeight = true;
			this.mainView.OptionsView.ShowAutoFilterRow = true;
			this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.mainView.OptionsView.ShowFooter = true;
			this.mainView.OptionsView.ShowGroupPanel = false;
			this.mainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.FakturyView_RowClick);
			this.mainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.FakturyView_CustomDrawCell);
			this.mainView.CustomDrawRowFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.FakturyView_CustomDrawRowFooterCell);
			this.mainView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.FakturyView_RowCellStyle);
			this.mainView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.FakturyView_PopupMenuShowing);
			this.mainView.CustomSummaryCalculate += FakturyView_CustomSummaryCalculate;
			this.mainView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FakturyView_KeyUp);
			// 
			// groupControl1
			// 
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
			this.groupControl1.Controls.Add(this.layoutControl2);
			this.groupControl1.Location = new System.Drawing.Point(12, 449);
			this.groupControl1.Size = new System.Drawing.Size(1104, 89);
			this.groupControl1.TabIndex = 2;
			this.ribbonStatusBar.BackColor = System.Drawing.Color.White;
			this.ribbonStatusBar.ItemLinks.Add(this.loginStatuaLabel);
			this.ribbonStatusBar.ItemLinks.Add(this.czaspracyLabel);
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 718);
			this.ribbonStatusBar.Size = new System.Drawing.Size(1128, 24);
			// 
			// ribbon
			// 
			// 
			// ribbon.ExpandCollapseItem
			// 
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.loginStatuaLabel,
            this.czaspracyLabel,
            this.ksefSprzedazItem,
            this.ksefZakupItem});
			this.ribbon.MaxItemId = 5;
			this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.ribbon.SearchEditItem.EditWidth = 150;
			this.ribbon.SearchEditItem.Id = -5000;
			this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.ribbon.Size = new System.Drawing.Size(1128, 168);
			this.ribbon.Toolbar.ShowCustomizeItem = false;
			// 
			// ribbonBarManager
			// 
			this.ribbonBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9});
			this.ribbonBarManager.MaxItemId = 9;
			// 
			// colQuality
			// 
			this.colQuality.Caption = "Jakość skanu";
			this.colQuality.ColumnEdit = this.qualityPdfItem;
			this.colQuality.FieldName = "DaneFaktury.RecognizeQuality";
			this.colQuality.Name = "colQuality";
			this.colQuality.OptionsColumn.AllowEdit = false;
			this.colQuality.OptionsColumn.ReadOnly = true;
			this.colQuality.Width = 50;
			// 
			// qualityPdfItem
			// 
			this.qualityPdfItem.AutoHeight = false;
			this.qualityPdfItem.Mask.EditMask = "P2";
			this.qualityPdfItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.qualityPdfItem.Mask.UseMaskAsDisplayFormat = true;
			this.qualityPdfItem.Name = "qualityPdfItem";
			// 
			// colStatusKnt
			// 
			this.colStatusKnt.Caption = "Status kontrahenta";
			this.colStatusKnt.FieldName = "KontrahentStatus";
			this.colStatusKnt.Name = "colStatusKnt";
			this.colStatusKnt.OptionsColumn.AllowEdit = false;
			this.colStatusKnt.OptionsColumn.ReadOnly = true;
			// 
			// colKontrahent
			// 
			this.colKontrahent.Caption = "Kontrahent";
			this.colKontrahent.FieldName = "Faktura.Kontrahent.NIP";
			this.colKontrahent.Name = "colKontrahent";
			this.colKontrahent.OptionsColumn.AllowEdit = false;
			this.colKontrahent.OptionsColumn.ReadOnly = true;
			this.colKontrahent.Visible = true;
			this.colKontrahent.VisibleIndex = 7;
			this.colKontrahent.Width = 84;
			// 
			// splashScreenManager1
			// 
			splashScreenManager1.ClosingDelay = 500;
			// 
			// scanDataClassBindingSource
			// 
			this.scanDataClassBindingSource.DataSource = typeof(Common.Scan.ScanDataClass);
			// 
			// colStatus
			// 
			this.colStatus.Caption = "Status";
			this.colStatus.FieldName = "DaneFaktury.Status";
			this.colStatus.Name = "colStatus";
			this.colStatus.OptionsColumn.AllowEdit = false;
			this.colStatus.OptionsColumn.ReadOnly = true;
			this.colStatus.Visible = true;
			this.colStatus.VisibleIndex = 2;
			this.colStatus.Width = 84;
			// 
			// colNrDok
			// 
			this.colNrDok.Caption = "Numer dokumentu";
			this.colNrDok.FieldName = "Faktura.NrFaktury.NrFaktury";
			this.colNrDok.Name = "colNrDok";
			this.colNrDok.OptionsColumn.AllowEdit = false;
			this.colNrDok.OptionsColumn.ReadOnly = true;
			this.colNrDok.Visible = true;
			this.colNrDok.VisibleIndex = 3;
			this.colNrDok.Width = 84;
			// 
			// colIsPosition
			// 
			this.colIsPosition.Caption = "Pozycje";
			this.colIsPosition.FieldName = "IsPosition";
			this.colIsPosition.Name = "colIsPosition";
			this.colIsPosition.OptionsColumn.AllowEdit = false;
			this.colIsPosition.OptionsColumn.ReadOnly = true;
			// 
			// colDataDok
			// 
			this.colDataDok.Caption = "Data dokumentu";
			this.colDataDok.ColumnEdit = this.dateEditItem;
			this.colDataDok.FieldName = "DataDokumentu";
			this.colDataDok.Name = "colDataDok";
			this.colDataDok.OptionsColumn.AllowEdit = false;
			this.colDataDok.OptionsColumn.ReadOnly = true;
			this.colDataDok.Visible = true;
			this.colDataDok.VisibleIndex = 4;
			this.colDataDok.Width = 84;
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
			// colDataWplywu
			// 
			this.colDataWplywu.Caption = "Data operacji";
			this.colDataWplywu.ColumnEdit = this.dateEditItem;
			this.colDataWplywu.FieldName = "DataWplywu";
			this.colDataWplywu.Name = "colDataWplywu";
			this.colDataWplywu.OptionsColumn.AllowEdit = false;
			this.colDataWplywu.OptionsColumn.ReadOnly = true;
			this.colDataWplywu.Visible = true;
			this.colDataWplywu.VisibleIndex = 5;
			this.colDataWplywu.Width = 84;
			// 
			// colNumerDokumentu
			// 
			this.colNumerDokumentu.Caption = "Nr. dokumentu (program FK)";
			this.colNumerDokumentu.FieldName = "NumerDokumentu";
			this.colNumerDokumentu.Name = "colNumerDokumentu";
			this.colNumerDokumentu.OptionsColumn.AllowEdit = false;
			this.colNumerDokumentu.OptionsColumn.ReadOnly = true;
			this.colNumerDokumentu.Visible = true;
			this.colNumerDokumentu.VisibleIndex = 6;
			this.colNumerDokumentu.Width = 84;
			// 
			// colNetto
			// 
			this.colNetto.Caption = "Netto";
			this.colNetto.ColumnEdit = this.currencyItem;
			this.colNetto.FieldName = "Netto";
			this.colNetto.Name = "colNetto";
			this.colNetto.OptionsColumn.AllowEdit = false;
			this.colNetto.OptionsColumn.ReadOnly = true;
			this.colNetto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Netto", "{0:n2}")});
			this.colNetto.Visible = true;
			this.colNetto.VisibleIndex = 8;
			this.colNetto.Width = 84;
			// 
			// currencyItem
			// 
			this.currencyItem.AutoHeight = false;
			this.currencyItem.Mask.EditMask = "c2";
			this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
			this.currencyItem.Name = "currencyItem";
			// 
			// colVat
			// 
			this.colVat.Caption = "VAT";
			this.colVat.ColumnEdit = this.currencyItem;
			this.colVat.FieldName = "Vat";
			this.colVat.Name = "colVat";
			this.colVat.OptionsColumn.AllowEdit = false;
			this.colVat.OptionsColumn.ReadOnly = true;
			this.colVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Vat", "{0:n2}")});
			this.colVat.Visible = true;
			this.colVat.VisibleIndex = 9;
			this.colVat.Width = 84;
			// 
			// colBrutto
			// 
			this.colBrutto.Caption = "Brutto";
			this.colBrutto.ColumnEdit = this.currencyItem;
			this.colBrutto.FieldName = "Brutto";
			this.colBrutto.Name = "colBrutto";
			this.colBrutto.OptionsColumn.AllowEdit = false;
			this.colBrutto.OptionsColumn.ReadOnly = true;
			this.colBrutto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Brutto", "{0:n2}")});
			this.colBrutto.Visible = true;
			this.colBrutto.VisibleIndex = 10;
			this.colBrutto.Width = 84;
			// 
			// colCzasWprow
			// 
			this.colCzasWprow.Caption = "Czas wprow. (mm:ss)";
			this.colCzasWprow.ColumnEdit = this.repositoryItemTimeEdit1;
			this.colCzasWprow.FieldName = "CzasWprowadzania";
			this.colCzasWprow.Name = "colCzasWprow";
			this.colCzasWprow.OptionsColumn.AllowEdit = false;
			this.colCzasWprow.OptionsColumn.ReadOnly = true;
			this.colCzasWprow.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "CzasWprowadzania", "{0:mm:ss}", "1")});
			this.colCzasWprow.Tag = "1";
			this.colCzasWprow.Visible = true;
			this.colCzasWprow.VisibleIndex = 11;
			this.colCzasWprow.Width = 133;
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
			// colRozp
			// 
			this.colRozp.Caption = "% rozp.";
			this.colRozp.FieldName = "ProcentRozpoznania";
			this.colRozp.Name = "colRozp";
			this.colRozp.OptionsColumn.AllowEdit = false;
			this.colRozp.OptionsColumn.ReadOnly = true;
			this.colRozp.Width = 91;
			// 
			// notatkaItem
			// 
			this.notatkaItem.AutoHeight = false;
			this.notatkaItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.notatkaItem.Name = "notatkaItem";
			this.notatkaItem.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.NotatkaItem_CloseUp);
			// 
			// nipItemEdit
			// 
			this.nipItemEdit.AutoHeight = false;
			this.nipItemEdit.Name = "nipItemEdit";
			// 
			// notatkaSerwEdit
			// 
			this.notatkaSerwEdit.AutoHeight = false;
			this.notatkaSerwEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.notatkaSerwEdit.Name = "notatkaSerwEdit";
			this.notatkaSerwEdit.ReadOnly = true;
			this.notatkaSerwEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.NotatkaSerwEdit_CloseUp);
			// 
			// colPath
			// 
			this.colPath.Caption = "Ścieżka do pliku";
			this.colPath.FieldName = "DaneFaktury.PdfName";
			this.colPath.Name = "colPath";
			this.colPath.OptionsColumn.AllowEdit = false;
			this.colPath.OptionsColumn.ReadOnly = true;
			// 
			// colSprzedaz
			// 
			this.colSprzedaz.Caption = "Rodzaj faktury";
			this.colSprzedaz.FieldName = "DaneFaktury.TypeDoc";
			this.colSprzedaz.Name = "colSprzedaz";
			this.colSprzedaz.OptionsColumn.AllowEdit = false;
			this.colSprzedaz.OptionsColumn.ReadOnly = true;
			// 
			// colDataSkan
			// 
			this.colDataSkan.Caption = "Data skanowania";
			this.colDataSkan.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm";
			this.colDataSkan.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colDataSkan.FieldName = "DaneFaktury.DataSkanowania";
			this.colDataSkan.Name = "colDataSkan";
			this.colDataSkan.OptionsColumn.AllowEdit = false;
			this.colDataSkan.OptionsColumn.ReadOnly = true;
			this.colDataSkan.Visible = true;
			this.colDataSkan.VisibleIndex = 1;
			this.colDataSkan.Width = 113;
			// 
			// layoutControl2
			// 
			this.layoutControl2.AutoScroll = false;
			this.layoutControl2.Controls.Add(this.eodCheck);
			this.layoutControl2.Controls.Add(this.searchEdit);
			this.layoutControl2.Controls.Add(this.pictureEdit1);
			this.layoutControl2.Controls.Add(this.statusLabel);
			this.layoutControl2.Controls.Add(this.typDocEdit);
			this.layoutControl2.Controls.Add(this.statusCombo);
			this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl2.Location = new System.Drawing.Point(2, 23);
			this.layoutControl2.Name = "layoutControl2";
			this.layoutControl2.Root = this.layoutControlGroup1;
			this.layoutControl2.Size = new System.Drawing.Size(1100, 64);
			this.layoutControl2.TabIndex = 0;
			this.layoutControl2.Text = "layoutControl2";
			// 
			// eodCheck
			// 
			this.eodCheck.Location = new System.Drawing.Point(855, 8);
			this.eodCheck.MenuManager = this.ribbon;
			this.eodCheck.Name = "eodCheck";
			this.eodCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.eodCheck.Properties.Appearance.Options.UseFont = true;
			this.eodCheck.Properties.Caption = "Tylko dokumenty EOD";
			this.eodCheck.Size = new System.Drawing.Size(157, 21);
			this.eodCheck.StyleController = this.layoutControl2;
			this.eodCheck.TabIndex = 27;
			this.eodCheck.CheckedChanged += new System.EventHandler(this.StatusCombo_SelectedIndexChanged);
			// 
			// searchEdit
			// 
			this.searchEdit.Location = new System.Drawing.Point(643, 7);
			this.searchEdit.MenuManager = this.ribbon;
			this.searchEdit.Name = "searchEdit";
			this.searchEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.searchEdit.Properties.Appearance.Options.UseFont = true;
			editorButtonImageOptions1.Image = global::Common.Scan.View.Properties.Resources.usuń_wybrane_pozycje_;
			this.searchEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.searchEdit.Properties.ReadOnly = true;
			this.searchEdit.Size = new System.Drawing.Size(208, 24);
			this.searchEdit.StyleController = this.layoutControl2;
			this.searchEdit.TabIndex = 26;
			this.searchEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.SearchEdit_ButtonClick);
			// 
			// pictureEdit1
			// 
			this.pictureEdit1.EditValue = global::Common.Scan.View.Properties.Resources.i_16x16_1;
			this.pictureEdit1.Location = new System.Drawing.Point(7, 35);
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.AllowFocused = false;
			this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Properties.ReadOnly = true;
			this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEdit1.Properties.ShowMenu = false;
			this.pictureEdit1.Size = new System.Drawing.Size(20, 22);
			this.pictureEdit1.StyleController = this.layoutControl2;
			this.pictureEdit1.TabIndex = 24;
			this.pictureEdit1.ToolTip = "Informacje";
			// 
			// statusLabel
			// 
			this.statusLabel.Appearance.Font = new System.Drawing.Font("Ubuntu", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.statusLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.statusLabel.Appearance.Options.UseFont = true;
			this.statusLabel.Appearance.Options.UseForeColor = true;
			this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.statusLabel.Location = new System.Drawing.Point(31, 38);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(1062, 16);
			this.statusLabel.StyleController = this.layoutControl2;
			this.statusLabel.TabIndex = 25;
			this.statusLabel.Text = "[Informacje]";
			// 
			// typDocEdit
			// 
			this.typDocEdit.EditValue = "WSZYSTKIE";
			this.typDocEdit.Location = new System.Drawing.Point(387, 7);
			this.typDocEdit.Name = "typDocEdit";
			this.typDocEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.typDocEdit.Properties.Appearance.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.typDocEdit.Properties.AppearanceDisabled.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.typDocEdit.Properties.AppearanceDropDown.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceFocused.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.typDocEdit.Properties.AppearanceFocused.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.typDocEdit.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.typDocEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.typDocEdit.Properties.Items.AddRange(new object[] {
            "WSZYSTKIE",
            "ZAKUP",
            "SPRZEDAŻ"});
			this.typDocEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.typDocEdit.Size = new System.Drawing.Size(186, 24);
			this.typDocEdit.StyleController = this.layoutControl2;
			this.typDocEdit.TabIndex = 23;
			this.typDocEdit.SelectedIndexChanged += new System.EventHandler(this.StatusCombo_SelectedIndexChanged);
			// 
			// statusCombo
			// 
			this.statusCombo.EditValue = "Wszystkie";
			this.statusCombo.Location = new System.Drawing.Point(99, 7);
			this.statusCombo.Name = "statusCombo";
			this.statusCombo.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.statusCombo.Properties.Appearance.Options.UseFont = true;
			this.statusCombo.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.statusCombo.Properties.AppearanceDisabled.Options.UseFont = true;
			this.statusCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.statusCombo.Properties.AppearanceDropDown.Options.UseFont = true;
			this.statusCombo.Properties.AppearanceFocused.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.statusCombo.Properties.AppearanceFocused.Options.UseFont = true;
			this.statusCombo.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.statusCombo.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.statusCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.statusCombo.Properties.Items.AddRange(new object[] {
            "Wszystkie",
            "Nowy",
            "Zatwierdzone",
            "Poprawiony"});
			this.statusCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.statusCombo.Size = new System.Drawing.Size(192, 24);
			this.statusCombo.StyleController = this.layoutControl2;
			this.statusCombo.TabIndex = 21;
			this.statusCombo.SelectedIndexChanged += new System.EventHandler(this.StatusCombo_SelectedIndexChanged);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.typDocLayoutItem,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem5});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlGroup1.Size = new System.Drawing.Size(1100, 64);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.statusCombo;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(288, 28);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(288, 28);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(288, 28);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "Status:";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(89, 17);
			// 
			// typDocLayoutItem
			// 
			this.typDocLayoutItem.Control = this.typDocEdit;
			this.typDocLayoutItem.Location = new System.Drawing.Point(288, 0);
			this.typDocLayoutItem.MaxSize = new System.Drawing.Size(282, 28);
			this.typDocLayoutItem.MinSize = new System.Drawing.Size(282, 28);
			this.typDocLayoutItem.Name = "typDocLayoutItem";
			this.typDocLayoutItem.Size = new System.Drawing.Size(282, 28);
			this.typDocLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.typDocLayoutItem.Text = "Typ dokumentu:";
			this.typDocLayoutItem.TextSize = new System.Drawing.Size(89, 17);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItem3.Control = this.statusLabel;
			this.layoutControlItem3.Location = new System.Drawing.Point(24, 28);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(1066, 26);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItem4.Control = this.pictureEdit1;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 28);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(24, 26);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(1009, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(81, 28);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.searchEdit;
			this.layoutControlItem2.Location = new System.Drawing.Point(570, 0);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(278, 28);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(278, 28);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(278, 28);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.Text = "Filtr treści:";
			this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(61, 17);
			this.layoutControlItem2.TextToControlDistance = 5;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItem5.Control = this.eodCheck;
			this.layoutControlItem5.Location = new System.Drawing.Point(848, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(161, 28);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// infoTimer
			// 
			this.infoTimer.Interval = 1000;
			this.infoTimer.Tick += new System.EventHandler(this.InfoTimer_Tick);
			// 
			// menuIcons
			// 
			this.menuIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("menuIcons.ImageStream")));
			this.menuIcons.Images.SetKeyName(0, "dokument nieczytelny_.png");
			this.menuIcons.Images.SetKeyName(1, "otwórz plik dokumentu_.png");
			this.menuIcons.Images.SetKeyName(2, "kopiuj sciezke dok_.png");
			this.menuIcons.Images.SetKeyName(3, "przejdz do katalogu skanowania_.png");
			this.menuIcons.Images.SetKeyName(4, "usuń zaznaczone_.png");
			this.menuIcons.Images.SetKeyName(5, "PoprawDokument.png");
			this.menuIcons.Images.SetKeyName(6, "dok nie do księgowania_1.png");
			this.menuIcons.Images.SetKeyName(7, "wyslij dokument poczta_.png");
			this.menuIcons.Images.SetKeyName(8, "CofnijZatwierdzenie.png");
			this.menuIcons.Images.SetKeyName(9, "przenies_do_innego_klienta_16x16 .png");
			this.menuIcons.Images.SetKeyName(10, "Sprawdz status podatnika_.png");
			this.menuIcons.Images.SetKeyName(11, "ikona zapisz w wybranej lokalizacji.png");
			this.menuIcons.Images.SetKeyName(12, "drukuj zaznaczone__.png");
			this.menuIcons.Images.SetKeyName(13, "usun permanentnie.png");
			this.menuIcons.Images.SetKeyName(14, "otwórz w oknie OPTIMY_.png");
			this.menuIcons.Images.SetKeyName(15, "przypisz kategorie_.png");
			this.menuIcons.Images.SetKeyName(16, "człowiek_1.png");
			this.menuIcons.Images.SetKeyName(17, "ikona notatka.png");
			this.menuIcons.Images.SetKeyName(18, "ikona zdarzenie crm.png");
			this.menuIcons.Images.SetKeyName(19, "pobierz_plik_ponownie 16x16.png");
			// 
			// updateWorker
			// 
			this.updateWorker.WorkerSupportsCancellation = true;
			this.updateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UpdateWorker_DoWork);
			// 
			// openDocumentsDialog
			// 
			this.openDocumentsDialog.Filter = "Plik PDF(*pdf)|*.pdf|Plik grafiki|*.jpg; *.jpeg; *.tiff; *.tif; *.png";
			this.openDocumentsDialog.Multiselect = true;
			// 
			// downloadFvatMenu
			// 
			this.downloadFvatMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8)});
			this.downloadFvatMenu.Manager = this.ribbonBarManager;
			this.downloadFvatMenu.Name = "downloadFvatMenu";
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Caption = "Pobierz lokalnie";
			this.barButtonItem1.Id = 0;
			this.barButtonItem1.Name = "barButtonItem1";
			this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TwainScanItem_ItemClick);
			// 
			// barButtonItem2
			// 
			this.barButtonItem2.Caption = "Pobierz z chmury";
			this.barButtonItem2.Id = 1;
			this.barButtonItem2.Name = "barButtonItem2";
			this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.WiaScanItem_ItemClick);
			// 
			// barButtonItem9
			// 
			this.barButtonItem9.Caption = "Pobierz z chmury wg. dat";
			this.barButtonItem9.Id = 8;
			this.barButtonItem9.Name = "barButtonItem9";
			this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem9_ItemClick);
			// 
			// barButtonItem8
			// 
			this.barButtonItem8.Caption = "Pobierz z EVA";
			this.barButtonItem8.Id = 7;
			this.barButtonItem8.Name = "barButtonItem8";
			this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem8_ItemClick);
			// 
			// copyFileMenu
			// 
			this.copyFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5)});
			this.copyFileMenu.Manager = this.ribbonBarManager;
			this.copyFileMenu.Name = "copyFileMenu";
			// 
			// barButtonItem3
			// 
			this.barButtonItem3.Caption = "Faktury jednostronnicowe";
			this.barButtonItem3.Id = 2;
			this.barButtonItem3.Name = "barButtonItem3";
			this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem1_ItemClick);
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.Caption = "Faktury wielostronnicowe";
			this.barButtonItem4.Id = 3;
			this.barButtonItem4.Name = "barButtonItem4";
			this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem2_ItemClick);
			// 
			// barButtonItem5
			// 
			this.barButtonItem5.Caption = "Faktury pisane ręcznie";
			this.barButtonItem5.Id = 4;
			this.barButtonItem5.Name = "barButtonItem5";
			this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem3_ItemClick);
			// 
			// scanMenu
			// 
			this.scanMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7)});
			this.scanMenu.Manager = this.ribbonBarManager;
			this.scanMenu.Name = "scanMenu";
			// 
			// barButtonItem6
			// 
			this.barButtonItem6.Caption = "Zakup";
			this.barButtonItem6.Id = 5;
			this.barButtonItem6.Name = "barButtonItem6";
			this.barButtonItem6.Tag = "false";
			this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemScan_ItemClick);
			// 
			// barButtonItem7
			// 
			this.barButtonItem7.Caption = "Sprzedaż";
			this.barButtonItem7.Id = 6;
			this.barButtonItem7.Name = "barButtonItem7";
			this.barButtonItem7.Tag = "true";
			this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ItemScan_ItemClick);
			// 
			// loginStatuaLabel
			// 
			this.loginStatuaLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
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
			// czaspracyLabel
			// 
			this.czaspracyLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
			this.czaspracyLabel.Caption = "Czas pracy: ------";
			this.czaspracyLabel.Id = 2;
			this.czaspracyLabel.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.White;
			this.czaspracyLabel.ItemAppearance.Disabled.Options.UseForeColor = true;
			this.czaspracyLabel.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.White;
			this.czaspracyLabel.ItemAppearance.Hovered.Options.UseForeColor = true;
			this.czaspracyLabel.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
			this.czaspracyLabel.ItemAppearance.Normal.Options.UseForeColor = true;
			this.czaspracyLabel.Name = "czaspracyLabel";
			// 
			// colIdKsiegowe
			// 
			this.colIdKsiegowe.Caption = "Id księgowe";
			this.colIdKsiegowe.FieldName = "IdKsiegowe";
			this.colIdKsiegowe.Name = "colIdKsiegowe";
			this.colIdKsiegowe.OptionsColumn.AllowEdit = false;
			this.colIdKsiegowe.OptionsColumn.ReadOnly = true;
			// 
			// colSearch
			// 
			this.colSearch.Name = "colSearch";
			this.colSearch.OptionsColumn.AllowEdit = false;
			this.colSearch.OptionsColumn.ReadOnly = true;
			// 
			// colNotatka
			// 
			this.colNotatka.Caption = "Notatka";
			this.colNotatka.ColumnEdit = this.notatkaItem;
			this.colNotatka.FieldName = "DaneFaktury.Notatka";
			this.colNotatka.Name = "colNotatka";
			// 
			// colCatalogWeb
			// 
			this.colCatalogWeb.Caption = "Kategoria Web";
			this.colCatalogWeb.FieldName = "KatalogWeb";
			this.colCatalogWeb.Name = "colCatalogWeb";
			this.colCatalogWeb.OptionsColumn.AllowEdit = false;
			this.colCatalogWeb.OptionsColumn.ReadOnly = true;
			// 
			// colNettoOcr
			// 
			this.colNettoOcr.Caption = "Netto OCR";
			this.colNettoOcr.ColumnEdit = this.currencyItem;
			this.colNettoOcr.FieldName = "Faktura.PozycjeFvat.NettoRazem";
			this.colNettoOcr.Name = "colNettoOcr";
			this.colNettoOcr.OptionsColumn.AllowEdit = false;
			this.colNettoOcr.OptionsColumn.ReadOnly = true;
			// 
			// colVatOcr
			// 
			this.colVatOcr.Caption = "VAT OCR";
			this.colVatOcr.ColumnEdit = this.currencyItem;
			this.colVatOcr.FieldName = "Faktura.PozycjeFvat.VatRazem";
			this.colVatOcr.Name = "colVatOcr";
			this.colVatOcr.OptionsColumn.AllowEdit = false;
			this.colVatOcr.OptionsColumn.ReadOnly = true;
			// 
			// colBruttoOcr
			// 
			this.colBruttoOcr.Caption = "Brutto OCR";
			this.colBruttoOcr.ColumnEdit = this.currencyItem;
			this.colBruttoOcr.FieldName = "Faktura.PozycjeFvat.BruttoRazem";
			this.colBruttoOcr.Name = "colBruttoOcr";
			this.colBruttoOcr.OptionsColumn.AllowEdit = false;
			this.colBruttoOcr.OptionsColumn.ReadOnly = true;
			// 
			// colIdWeb
			// 
			this.colIdWeb.Caption = "WEB Id";
			this.colIdWeb.FieldName = "DaneFaktury.WebIndeks";
			this.colIdWeb.Name = "colIdWeb";
			this.colIdWeb.OptionsColumn.AllowEdit = false;
			this.colIdWeb.OptionsColumn.ReadOnly = true;
			// 
			// ksefDownloadMenu
			// 
			this.ksefDownloadMenu.ItemLinks.Add(this.ksefSprzedazItem);
			this.ksefDownloadMenu.ItemLinks.Add(this.ksefZakupItem);
			this.ksefDownloadMenu.Name = "ksefDownloadMenu";
			this.ksefDownloadMenu.Ribbon = this.ribbon;
			// 
			// ksefSprzedazItem
			// 
			this.ksefSprzedazItem.Caption = "Sprzedaż";
			this.ksefSprzedazItem.Id = 3;
			this.ksefSprzedazItem.Name = "ksefSprzedazItem";
			this.ksefSprzedazItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PobierzKsef_ItemClick);
			// 
			// ksefZakupItem
			// 
			this.ksefZakupItem.Caption = "Zakup";
			this.ksefZakupItem.Id = 4;
			this.ksefZakupItem.Name = "ksefZakupItem";
			this.ksefZakupItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PobierzKsef_ItemClick);
			// 
			// colZrodlo
			// 
			this.colZrodlo.Caption = "Źródło";
			this.colZrodlo.FieldName = "DaneFaktury.DaneFakturyType";
			this.colZrodlo.Name = "colZrodlo";
			this.colZrodlo.OptionsColumn.AllowEdit = false;
			this.colZrodlo.OptionsColumn.ReadOnly = true;
			// 
			// colEodStatus
			// 
			this.colEodStatus.Caption = "EOD Status";
			this.colEodStatus.FieldName = "DaneFaktury.StatusEOD";
			this.colEodStatus.Name = "colEodStatus";
			this.colEodStatus.OptionsColumn.AllowEdit = false;
			this.colEodStatus.OptionsColumn.ReadOnly = true;
			// 
			// colEODAkceptancji
			// 
			this.colEODAkceptancji.Caption = "EOD akceptancji";
			this.colEODAkceptancji.ColumnEdit = this.repositoryItemMemoEdit1;
			this.colEODAkceptancji.FieldName = "DaneFaktury.DoAkceptacji";
			this.colEODAkceptancji.Name = "colEODAkceptancji";
			this.colEODAkceptancji.OptionsColumn.AllowEdit = false;
			this.colEODAkceptancji.OptionsColumn.ReadOnly = true;
			this.colEODAkceptancji.Visible = true;
			this.colEODAkceptancji.VisibleIndex = 12;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
			this.repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// ScanPanelBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1128, 742);
			this.IconOptions.ShowIcon = false;
			this.Name = "ScanPanelBase";
			this.Text = "ScanPanelBase";
			((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityPdfItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scanDataClassBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditItem.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notatkaItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nipItemEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notatkaSerwEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
			this.layoutControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.eodCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typDocEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typDocLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuIcons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.downloadFvatMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.copyFileMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scanMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ksefDownloadMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

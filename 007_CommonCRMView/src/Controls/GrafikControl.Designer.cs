namespace Common.CRM.View.Controls
{
    partial class GrafikControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataDekl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWyslane = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKwota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currencyItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSendWWWPoz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendSmsPoz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendPanelPoz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grafikGrid = new DevExpress.XtraGrid.GridControl();
            this.grafikItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grafikView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colKontrahent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.Skan = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDokumenty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFaktury = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colListaPlac = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAmortyzacja = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCIT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMPP = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDoWyslania = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPit5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPit5L = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVAT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVat27 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colJPK = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVatUE = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVat9M = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSendWWW = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSendSMS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSendEmail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNote = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colAkcje = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colViuDo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVat8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDostarczonoInt = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.dokCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.userExtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.infoKlientEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.jpkFiltrEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dokFiltrEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.okresEdit = new Common.Types.MonthYearEdit();
            this.userEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dokCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userExtBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoKlientEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jpkFiltrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dokFiltrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.ViewCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridView1.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTyp,
            this.colDataDekl,
            this.colWyslane,
            this.colKwota,
            this.colSendWWWPoz,
            this.colSendSmsPoz,
            this.colSendPanelPoz});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.grafikGrid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.ViewCaption = "Lista deklaracji";
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView1_CustomDrawCell);
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GridView1_RowStyle);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView1_PopupMenuShowing);
            // 
            // colTyp
            // 
            this.colTyp.Caption = "Typ";
            this.colTyp.FieldName = "TytulDeklaracji";
            this.colTyp.Name = "colTyp";
            this.colTyp.OptionsColumn.AllowEdit = false;
            this.colTyp.OptionsColumn.ReadOnly = true;
            this.colTyp.Visible = true;
            this.colTyp.VisibleIndex = 0;
            this.colTyp.Width = 324;
            // 
            // colDataDekl
            // 
            this.colDataDekl.Caption = "Data deklaracji";
            this.colDataDekl.FieldName = "DataDeklaracji";
            this.colDataDekl.Name = "colDataDekl";
            this.colDataDekl.OptionsColumn.AllowEdit = false;
            this.colDataDekl.OptionsColumn.ReadOnly = true;
            this.colDataDekl.Visible = true;
            this.colDataDekl.VisibleIndex = 2;
            this.colDataDekl.Width = 262;
            // 
            // colWyslane
            // 
            this.colWyslane.Caption = "Status";
            this.colWyslane.FieldName = "Status";
            this.colWyslane.Name = "colWyslane";
            this.colWyslane.OptionsColumn.AllowEdit = false;
            this.colWyslane.OptionsColumn.ReadOnly = true;
            this.colWyslane.Visible = true;
            this.colWyslane.VisibleIndex = 1;
            this.colWyslane.Width = 87;
            // 
            // colKwota
            // 
            this.colKwota.Caption = "Kwota";
            this.colKwota.ColumnEdit = this.currencyItem;
            this.colKwota.FieldName = "Kwota";
            this.colKwota.Name = "colKwota";
            this.colKwota.OptionsColumn.AllowEdit = false;
            this.colKwota.OptionsColumn.ReadOnly = true;
            this.colKwota.Visible = true;
            this.colKwota.VisibleIndex = 3;
            this.colKwota.Width = 314;
            // 
            // currencyItem
            // 
            this.currencyItem.AutoHeight = false;
            this.currencyItem.Mask.EditMask = "c2";
            this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
            this.currencyItem.Name = "currencyItem";
            // 
            // colSendWWWPoz
            // 
            this.colSendWWWPoz.AppearanceCell.Options.UseTextOptions = true;
            this.colSendWWWPoz.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendWWWPoz.Caption = "Wysłano WWW";
            this.colSendWWWPoz.FieldName = "GrafikElement.DataWyslaniaOnline";
            this.colSendWWWPoz.Name = "colSendWWWPoz";
            this.colSendWWWPoz.OptionsColumn.AllowEdit = false;
            this.colSendWWWPoz.OptionsColumn.ReadOnly = true;
            this.colSendWWWPoz.Visible = true;
            this.colSendWWWPoz.VisibleIndex = 4;
            this.colSendWWWPoz.Width = 104;
            // 
            // colSendSmsPoz
            // 
            this.colSendSmsPoz.AppearanceCell.Options.UseTextOptions = true;
            this.colSendSmsPoz.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendSmsPoz.Caption = "Wysłano SMS";
            this.colSendSmsPoz.FieldName = "GrafikElement.DataWyslaniaSMS";
            this.colSendSmsPoz.Name = "colSendSmsPoz";
            this.colSendSmsPoz.OptionsColumn.AllowEdit = false;
            this.colSendSmsPoz.OptionsColumn.ReadOnly = true;
            this.colSendSmsPoz.Visible = true;
            this.colSendSmsPoz.VisibleIndex = 5;
            this.colSendSmsPoz.Width = 92;
            // 
            // colSendPanelPoz
            // 
            this.colSendPanelPoz.AppearanceCell.Options.UseTextOptions = true;
            this.colSendPanelPoz.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendPanelPoz.Caption = "Wysłano e-mail";
            this.colSendPanelPoz.FieldName = "GrafikElement.DataWyslaniaEmail";
            this.colSendPanelPoz.Name = "colSendPanelPoz";
            this.colSendPanelPoz.OptionsColumn.AllowEdit = false;
            this.colSendPanelPoz.OptionsColumn.ReadOnly = true;
            this.colSendPanelPoz.Visible = true;
            this.colSendPanelPoz.VisibleIndex = 6;
            this.colSendPanelPoz.Width = 90;
            // 
            // grafikGrid
            // 
            this.grafikGrid.DataSource = this.grafikItemBindingSource;
            gridLevelNode1.LevelTemplate = this.gridView1;
            gridLevelNode1.RelationName = "Podatki";
            this.grafikGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grafikGrid.Location = new System.Drawing.Point(2, 2);
            this.grafikGrid.MainView = this.grafikView;
            this.grafikGrid.Name = "grafikGrid";
            this.grafikGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.currencyItem,
            this.checkEdit,
            this.checkEdit2,
            this.repositoryItemMemoExEdit1,
            this.dokCheckEdit,
            this.repositoryItemButtonEdit1});
            this.grafikGrid.Size = new System.Drawing.Size(1228, 468);
            this.grafikGrid.TabIndex = 0;
            this.grafikGrid.ToolTipController = this.toolTipController1;
            this.grafikGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grafikView,
            this.gridView1});
            // 
            // grafikItemBindingSource
            // 
            this.grafikItemBindingSource.DataSource = typeof(Common.CRM.Items.GrafikItem);
            // 
            // grafikView
            // 
            this.grafikView.Appearance.BandPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.grafikView.Appearance.BandPanel.Options.UseFont = true;
            this.grafikView.Appearance.FocusedRow.BackColor = System.Drawing.Color.Silver;
            this.grafikView.Appearance.FocusedRow.BorderColor = System.Drawing.Color.Black;
            this.grafikView.Appearance.FocusedRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grafikView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grafikView.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.grafikView.Appearance.FocusedRow.Options.UseFont = true;
            this.grafikView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.grafikView.Appearance.FooterPanel.Options.UseFont = true;
            this.grafikView.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.grafikView.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grafikView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.grafikView.Appearance.HeaderPanel.Options.UseFont = true;
            this.grafikView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.grafikView.Appearance.Row.Options.UseFont = true;
            this.grafikView.Appearance.ViewCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grafikView.Appearance.ViewCaption.Options.UseFont = true;
            this.grafikView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.Skan,
            this.gridBand8,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5,
            this.gridBand7,
            this.gridBand6,
            this.gridBand9});
            this.grafikView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colKontrahent,
            this.colDokumenty,
            this.colFaktury,
            this.colListaPlac,
            this.colAmortyzacja,
            this.colCIT,
            this.colMPP,
            this.colDoWyslania,
            this.colPit5,
            this.colPit5L,
            this.colVAT,
            this.colVat27,
            this.colVatUE,
            this.colVat9M,
            this.colJPK,
            this.colSendSMS,
            this.colSendWWW,
            this.colSendEmail,
            this.colNote,
            this.colViuDo,
            this.colVat8,
            this.colDostarczonoInt,
            this.colAkcje});
            this.grafikView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule1.Column = this.colDostarczonoInt;
            gridFormatRule1.ColumnApplyTo = this.colDokumenty;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[DostarczonoDokumentyInt] = 0";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.colDostarczonoInt;
            gridFormatRule2.ColumnApplyTo = this.colDokumenty;
            gridFormatRule2.Name = "Format1";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[DostarczonoDokumentyInt] = 1";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.colDostarczonoInt;
            gridFormatRule3.ColumnApplyTo = this.colDokumenty;
            gridFormatRule3.Name = "Format2";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(188)))), ((int)(((byte)(36)))));
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "[DostarczonoDokumentyInt] = 2";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.grafikView.FormatRules.Add(gridFormatRule1);
            this.grafikView.FormatRules.Add(gridFormatRule2);
            this.grafikView.FormatRules.Add(gridFormatRule3);
            this.grafikView.GridControl = this.grafikGrid;
            this.grafikView.IndicatorWidth = 48;
            this.grafikView.Name = "grafikView";
            this.grafikView.OptionsFind.AlwaysVisible = true;
            this.grafikView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grafikView.OptionsView.ShowGroupPanel = false;
            this.grafikView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GrafikView_RowClick);
            this.grafikView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GrafikView_CustomDrawRowIndicator);
            this.grafikView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GrafikView_CustomDrawCell);
            this.grafikView.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.GrafikView_MasterRowEmpty);
            this.grafikView.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.GrafikView_MasterRowGetRelationName);
            this.grafikView.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.GrafikView_MasterRowGetRelationCount);
            this.grafikView.PrintInitialize += new DevExpress.XtraGrid.Views.Base.PrintInitializeEventHandler(this.GrafikView_PrintInitialize);
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colKontrahent);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 100;
            // 
            // colKontrahent
            // 
            this.colKontrahent.Caption = "Nazwa";
            this.colKontrahent.FieldName = "Klient.OptimaLogin";
            this.colKontrahent.Name = "colKontrahent";
            this.colKontrahent.OptionsColumn.AllowEdit = false;
            this.colKontrahent.OptionsColumn.ReadOnly = true;
            this.colKontrahent.Visible = true;
            this.colKontrahent.Width = 100;
            // 
            // Skan
            // 
            this.Skan.AppearanceHeader.Options.UseTextOptions = true;
            this.Skan.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Skan.Caption = "Skan";
            this.Skan.Name = "Skan";
            this.Skan.Visible = false;
            this.Skan.VisibleIndex = -1;
            this.Skan.Width = 39;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Caption = "Księgowanie";
            this.gridBand8.Columns.Add(this.colDokumenty);
            this.gridBand8.Columns.Add(this.colFaktury);
            this.gridBand8.Columns.Add(this.colListaPlac);
            this.gridBand8.Columns.Add(this.colAmortyzacja);
            this.gridBand8.Columns.Add(this.colCIT);
            this.gridBand8.Columns.Add(this.colMPP);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 1;
            this.gridBand8.Width = 315;
            // 
            // colDokumenty
            // 
            this.colDokumenty.AppearanceCell.Options.UseTextOptions = true;
            this.colDokumenty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDokumenty.AppearanceHeader.Options.UseTextOptions = true;
            this.colDokumenty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDokumenty.Caption = "Dokumenty";
            this.colDokumenty.FieldName = "DostarczonoDokumentyStatus";
            this.colDokumenty.Name = "colDokumenty";
            this.colDokumenty.OptionsColumn.AllowEdit = false;
            this.colDokumenty.OptionsColumn.ReadOnly = true;
            this.colDokumenty.Visible = true;
            this.colDokumenty.Width = 78;
            // 
            // colFaktury
            // 
            this.colFaktury.AppearanceHeader.Options.UseTextOptions = true;
            this.colFaktury.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFaktury.Caption = "Faktury";
            this.colFaktury.ColumnEdit = this.checkEdit2;
            this.colFaktury.FieldName = "Ksiegowanie";
            this.colFaktury.Name = "colFaktury";
            this.colFaktury.Visible = true;
            this.colFaktury.Width = 78;
            // 
            // checkEdit2
            // 
            this.checkEdit2.AutoHeight = false;
            this.checkEdit2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.checkEdit2.ImageOptions.ImageChecked = Common.CRM.View.Properties.Resources.dokumenty_dostarczone_male;
            this.checkEdit2.ImageOptions.ImageGrayed = Common.CRM.View.Properties.Resources.dokumenty_dostarczone_czesciowo_male;
            this.checkEdit2.ImageOptions.ImageUnchecked = Common.CRM.View.Properties.Resources.dokumenty_nie_dostarczone_male;
            this.checkEdit2.Name = "checkEdit2";
            // 
            // colListaPlac
            // 
            this.colListaPlac.AppearanceHeader.Options.UseTextOptions = true;
            this.colListaPlac.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colListaPlac.Caption = "Lista płac";
            this.colListaPlac.ColumnEdit = this.checkEdit2;
            this.colListaPlac.FieldName = "ListaPlac";
            this.colListaPlac.Name = "colListaPlac";
            this.colListaPlac.Visible = true;
            this.colListaPlac.Width = 78;
            // 
            // colAmortyzacja
            // 
            this.colAmortyzacja.AppearanceHeader.Options.UseTextOptions = true;
            this.colAmortyzacja.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAmortyzacja.Caption = "Amortyzacja";
            this.colAmortyzacja.ColumnEdit = this.checkEdit2;
            this.colAmortyzacja.FieldName = "Amortyzacja";
            this.colAmortyzacja.Name = "colAmortyzacja";
            this.colAmortyzacja.Visible = true;
            this.colAmortyzacja.Width = 81;
            // 
            // colCIT
            // 
            this.colCIT.Caption = "CIT";
            this.colCIT.ColumnEdit = this.checkEdit2;
            this.colCIT.FieldName = "CIT";
            this.colCIT.Name = "colCIT";
            // 
            // colMPP
            // 
            this.colMPP.Caption = "MPP";
            this.colMPP.ColumnEdit = this.checkEdit2;
            this.colMPP.FieldName = "MPP";
            this.colMPP.Name = "colMPP";
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "Podatki";
            this.gridBand2.Columns.Add(this.colDoWyslania);
            this.gridBand2.Columns.Add(this.colPit5);
            this.gridBand2.Columns.Add(this.colPit5L);
            this.gridBand2.Columns.Add(this.colVAT);
            this.gridBand2.Columns.Add(this.colVat27);
            this.gridBand2.Columns.Add(this.colJPK);
            this.gridBand2.Columns.Add(this.colVatUE);
            this.gridBand2.Columns.Add(this.colVat9M);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 2;
            this.gridBand2.Width = 430;
            // 
            // colDoWyslania
            // 
            this.colDoWyslania.AppearanceHeader.Options.UseTextOptions = true;
            this.colDoWyslania.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDoWyslania.Caption = "Do wysłania";
            this.colDoWyslania.ColumnEdit = this.checkEdit2;
            this.colDoWyslania.FieldName = "ToSend";
            this.colDoWyslania.Name = "colDoWyslania";
            this.colDoWyslania.Visible = true;
            // 
            // colPit5
            // 
            this.colPit5.AppearanceHeader.Options.UseTextOptions = true;
            this.colPit5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPit5.Caption = "PIT-5";
            this.colPit5.FieldName = "Pit5";
            this.colPit5.Name = "colPit5";
            this.colPit5.OptionsColumn.AllowEdit = false;
            this.colPit5.OptionsColumn.ReadOnly = true;
            this.colPit5.Visible = true;
            this.colPit5.Width = 66;
            // 
            // colPit5L
            // 
            this.colPit5L.AppearanceHeader.Options.UseTextOptions = true;
            this.colPit5L.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPit5L.Caption = "PIT-5L";
            this.colPit5L.FieldName = "Pit5L";
            this.colPit5L.Name = "colPit5L";
            this.colPit5L.OptionsColumn.AllowEdit = false;
            this.colPit5L.OptionsColumn.ReadOnly = true;
            this.colPit5L.Visible = true;
            this.colPit5L.Width = 64;
            // 
            // colVAT
            // 
            this.colVAT.AppearanceCell.Options.UseTextOptions = true;
            this.colVAT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVAT.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVAT.Caption = "VAT-7";
            this.colVAT.FieldName = "Vat7";
            this.colVAT.Name = "colVAT";
            this.colVAT.OptionsColumn.AllowEdit = false;
            this.colVAT.OptionsColumn.ReadOnly = true;
            this.colVAT.Width = 52;
            // 
            // colVat27
            // 
            this.colVat27.AppearanceHeader.Options.UseTextOptions = true;
            this.colVat27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVat27.Caption = "VAT27";
            this.colVat27.FieldName = "Vat27";
            this.colVat27.Name = "colVat27";
            this.colVat27.OptionsColumn.AllowEdit = false;
            this.colVat27.OptionsColumn.ReadOnly = true;
            this.colVat27.Width = 76;
            // 
            // colJPK
            // 
            this.colJPK.AppearanceHeader.Options.UseTextOptions = true;
            this.colJPK.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJPK.Caption = "JPK_V7";
            this.colJPK.FieldName = "JPK";
            this.colJPK.Name = "colJPK";
            this.colJPK.OptionsColumn.AllowEdit = false;
            this.colJPK.OptionsColumn.ReadOnly = true;
            this.colJPK.Visible = true;
            // 
            // colVatUE
            // 
            this.colVatUE.AppearanceHeader.Options.UseTextOptions = true;
            this.colVatUE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVatUE.Caption = "VAT-UE";
            this.colVatUE.ColumnEdit = this.currencyItem;
            this.colVatUE.FieldName = "VatUE";
            this.colVatUE.Name = "colVatUE";
            this.colVatUE.OptionsColumn.AllowEdit = false;
            this.colVatUE.OptionsColumn.ReadOnly = true;
            this.colVatUE.Visible = true;
            // 
            // colVat9M
            // 
            this.colVat9M.AppearanceHeader.Options.UseTextOptions = true;
            this.colVat9M.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVat9M.Caption = "VAT-9M";
            this.colVat9M.FieldName = "Vat9M";
            this.colVat9M.Name = "colVat9M";
            this.colVat9M.OptionsColumn.AllowEdit = false;
            this.colVat9M.OptionsColumn.ReadOnly = true;
            this.colVat9M.Visible = true;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "ZUS";
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Visible = false;
            this.gridBand3.VisibleIndex = -1;
            this.gridBand3.Width = 113;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "Edek";
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Visible = false;
            this.gridBand4.VisibleIndex = -1;
            this.gridBand4.Width = 77;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "Audyt";
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Visible = false;
            this.gridBand5.VisibleIndex = -1;
            this.gridBand5.Width = 97;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "Informacja dla klienta";
            this.gridBand7.Columns.Add(this.colSendWWW);
            this.gridBand7.Columns.Add(this.colSendSMS);
            this.gridBand7.Columns.Add(this.colSendEmail);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 3;
            this.gridBand7.Width = 242;
            // 
            // colSendWWW
            // 
            this.colSendWWW.AppearanceCell.Options.UseTextOptions = true;
            this.colSendWWW.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendWWW.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendWWW.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendWWW.Caption = "WWW";
            this.colSendWWW.FieldName = "SendWWWToClientInfo";
            this.colSendWWW.Name = "colSendWWW";
            this.colSendWWW.OptionsColumn.AllowEdit = false;
            this.colSendWWW.OptionsColumn.ReadOnly = true;
            this.colSendWWW.Visible = true;
            this.colSendWWW.Width = 80;
            // 
            // colSendSMS
            // 
            this.colSendSMS.AppearanceCell.Options.UseTextOptions = true;
            this.colSendSMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendSMS.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendSMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendSMS.Caption = "SMS";
            this.colSendSMS.FieldName = "SendSmsToClientInfo";
            this.colSendSMS.Name = "colSendSMS";
            this.colSendSMS.OptionsColumn.AllowEdit = false;
            this.colSendSMS.OptionsColumn.ReadOnly = true;
            this.colSendSMS.Visible = true;
            this.colSendSMS.Width = 80;
            // 
            // colSendEmail
            // 
            this.colSendEmail.AppearanceCell.Options.UseTextOptions = true;
            this.colSendEmail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendEmail.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendEmail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendEmail.Caption = "E-mail";
            this.colSendEmail.FieldName = "SendEmailToClientInfo";
            this.colSendEmail.Name = "colSendEmail";
            this.colSendEmail.OptionsColumn.AllowEdit = false;
            this.colSendEmail.OptionsColumn.ReadOnly = true;
            this.colSendEmail.Visible = true;
            this.colSendEmail.Width = 82;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand6.Caption = "Akcje";
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Visible = false;
            this.gridBand6.VisibleIndex = -1;
            this.gridBand6.Width = 56;
            // 
            // gridBand9
            // 
            this.gridBand9.Columns.Add(this.colNote);
            this.gridBand9.Columns.Add(this.colAkcje);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.VisibleIndex = 4;
            this.gridBand9.Width = 117;
            // 
            // colNote
            // 
            this.colNote.AppearanceHeader.Options.UseTextOptions = true;
            this.colNote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote.Caption = "Notatka";
            this.colNote.ColumnEdit = this.repositoryItemMemoExEdit1;
            this.colNote.FieldName = "Notatka";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.Width = 117;
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AutoHeight = false;
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            // 
            // colAkcje
            // 
            this.colAkcje.AppearanceHeader.Options.UseTextOptions = true;
            this.colAkcje.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAkcje.Caption = "Akcje";
            this.colAkcje.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colAkcje.Name = "colAkcje";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            editorButtonImageOptions1.Image = Common.CRM.View.Properties.Resources.zdarzenia_;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // colViuDo
            // 
            this.colViuDo.Caption = "VIU-DO";
            this.colViuDo.FieldName = "VIU_DO";
            this.colViuDo.Name = "colViuDo";
            this.colViuDo.OptionsColumn.AllowEdit = false;
            this.colViuDo.OptionsColumn.ReadOnly = true;
            // 
            // colVat8
            // 
            this.colVat8.Caption = "VAT-8";
            this.colVat8.FieldName = "VAT8";
            this.colVat8.Name = "colVat8";
            this.colVat8.OptionsColumn.AllowEdit = false;
            this.colVat8.OptionsColumn.ReadOnly = true;
            // 
            // colDostarczonoInt
            // 
            this.colDostarczonoInt.Caption = "Dostarczono status";
            this.colDostarczonoInt.FieldName = "DostarczonoDokumentyInt";
            this.colDostarczonoInt.Name = "colDostarczonoInt";
            this.colDostarczonoInt.OptionsColumn.AllowEdit = false;
            this.colDostarczonoInt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDostarczonoInt.OptionsColumn.ReadOnly = true;
            // 
            // checkEdit
            // 
            this.checkEdit.AutoHeight = false;
            this.checkEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.checkEdit.ImageOptions.ImageChecked = Common.CRM.View.Properties.Resources.dokumenty_dostarczone_male;
            this.checkEdit.ImageOptions.ImageGrayed = Common.CRM.View.Properties.Resources.dokumenty_nie_dostarczone_male;
            this.checkEdit.ImageOptions.ImageUnchecked = Common.CRM.View.Properties.Resources.nie_gotowy;
            this.checkEdit.Name = "checkEdit";
            // 
            // dokCheckEdit
            // 
            this.dokCheckEdit.AutoHeight = false;
            this.dokCheckEdit.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.dokCheckEdit.ImageOptions.ImageChecked = Common.CRM.View.Properties.Resources.dokumenty_dostarczone_male;
            this.dokCheckEdit.ImageOptions.ImageGrayed = Common.CRM.View.Properties.Resources.dokumenty_nie_dostarczone_male;
            this.dokCheckEdit.ImageOptions.ImageUnchecked = Common.CRM.View.Properties.Resources.dokumenty_dostarczone_czesciowo_male;
            this.dokCheckEdit.Name = "dokCheckEdit";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.groupControl1);
            this.layoutControl1.Controls.Add(this.grafikGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1232, 537);
            this.layoutControl1.TabIndex = 8;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = Common.CRM.View.Properties.Resources.Narzedzia_Statystyki_Filtruj;
            this.groupControl1.Controls.Add(this.layoutControl2);
            this.groupControl1.Location = new System.Drawing.Point(2, 474);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1228, 61);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Filtry";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.simpleButton1);
            this.layoutControl2.Controls.Add(this.infoKlientEdit);
            this.layoutControl2.Controls.Add(this.jpkFiltrEdit);
            this.layoutControl2.Controls.Add(this.dokFiltrEdit);
            this.layoutControl2.Controls.Add(this.okresEdit);
            this.layoutControl2.Controls.Add(this.userEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 21);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(1224, 38);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // userExtBindingSource
            // 
            this.userExtBindingSource.DataSource = typeof(Meltalix.DB.Extensions.UserExt);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(1096, 7);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(121, 25);
            this.simpleButton1.StyleController = this.layoutControl2;
            this.simpleButton1.TabIndex = 11;
            this.simpleButton1.Text = "Aktualizuj dane";
            this.simpleButton1.Click += new System.EventHandler(this.SimpleButton1_Click);
            // 
            // infoKlientEdit
            // 
            this.infoKlientEdit.EditValue = "Wszystkie";
            this.infoKlientEdit.Location = new System.Drawing.Point(951, 7);
            this.infoKlientEdit.Name = "infoKlientEdit";
            this.infoKlientEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.infoKlientEdit.Properties.Appearance.Options.UseFont = true;
            this.infoKlientEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.infoKlientEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.infoKlientEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.infoKlientEdit.Properties.Items.AddRange(new object[] {
            "Wszystkie",
            "Nie wysłane",
            "Wysłane"});
            this.infoKlientEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.infoKlientEdit.Size = new System.Drawing.Size(121, 24);
            this.infoKlientEdit.StyleController = this.layoutControl2;
            this.infoKlientEdit.TabIndex = 10;
            this.infoKlientEdit.SelectedIndexChanged += new System.EventHandler(this.DokFiltrEdit_SelectedIndexChanged);
            // 
            // jpkFiltrEdit
            // 
            this.jpkFiltrEdit.EditValue = "Wszystkie";
            this.jpkFiltrEdit.Location = new System.Drawing.Point(718, 7);
            this.jpkFiltrEdit.Name = "jpkFiltrEdit";
            this.jpkFiltrEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.jpkFiltrEdit.Properties.Appearance.Options.UseFont = true;
            this.jpkFiltrEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.jpkFiltrEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.jpkFiltrEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.jpkFiltrEdit.Properties.Items.AddRange(new object[] {
            "Wszystkie",
            "Wysłane",
            "Nie wysłane",
            "Nie dotyczy",
            "Niegotowy",
            "Potwierdzony",
            "Błąd"});
            this.jpkFiltrEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.jpkFiltrEdit.Size = new System.Drawing.Size(106, 24);
            this.jpkFiltrEdit.StyleController = this.layoutControl2;
            this.jpkFiltrEdit.TabIndex = 9;
            this.jpkFiltrEdit.SelectedIndexChanged += new System.EventHandler(this.DokFiltrEdit_SelectedIndexChanged);
            // 
            // dokFiltrEdit
            // 
            this.dokFiltrEdit.EditValue = "Wszystkie";
            this.dokFiltrEdit.Location = new System.Drawing.Point(514, 7);
            this.dokFiltrEdit.Name = "dokFiltrEdit";
            this.dokFiltrEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.dokFiltrEdit.Properties.Appearance.Options.UseFont = true;
            this.dokFiltrEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.dokFiltrEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            editorButtonImageOptions2.Image = Common.CRM.View.Properties.Resources.usun16x16;
            this.dokFiltrEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", "clear", null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.dokFiltrEdit.Properties.Items.AddRange(new object[] {
            "Wszystkie",
            "Nie dostarczono",
            "Dostarczone",
            "Dostarczone częściowo"});
            this.dokFiltrEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dokFiltrEdit.Size = new System.Drawing.Size(171, 24);
            this.dokFiltrEdit.StyleController = this.layoutControl2;
            this.dokFiltrEdit.TabIndex = 8;
            this.dokFiltrEdit.SelectedIndexChanged += new System.EventHandler(this.DokFiltrEdit_SelectedIndexChanged);
            this.dokFiltrEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.DokFiltrEdit_ButtonClick);
            // 
            // okresEdit
            // 
            this.okresEdit.EditValue = null;
            this.okresEdit.Location = new System.Drawing.Point(48, 7);
            this.okresEdit.Name = "okresEdit";
            this.okresEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.okresEdit.Properties.Appearance.Options.UseFont = true;
            this.okresEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresEdit.Properties.Mask.EditMask = "y";
            this.okresEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.okresEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
            this.okresEdit.Size = new System.Drawing.Size(140, 24);
            this.okresEdit.StyleController = this.layoutControl2;
            this.okresEdit.TabIndex = 7;
            this.okresEdit.EditValueChanged += new System.EventHandler(this.OkresEdit_EditValueChanged);
            // 
            // userEdit
            // 
            this.userEdit.Location = new System.Drawing.Point(251, 7);
            this.userEdit.Name = "userEdit";
            this.userEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.userEdit.Properties.Appearance.Options.UseFont = true;
            this.userEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.userEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.userEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.userEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "Name2")});
            this.userEdit.Properties.DataSource = this.userExtBindingSource;
            this.userEdit.Properties.DisplayMember = "UserName";
            this.userEdit.Properties.NullText = "";
            this.userEdit.Properties.PopupSizeable = false;
            this.userEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSearch;
            this.userEdit.Properties.ShowFooter = false;
            this.userEdit.Properties.ShowHeader = false;
            this.userEdit.Properties.ValueMember = "User.ID";
            this.userEdit.Size = new System.Drawing.Size(187, 24);
            this.userEdit.StyleController = this.layoutControl2;
            this.userEdit.TabIndex = 6;
            this.userEdit.EditValueChanged += new System.EventHandler(this.OkresEdit_EditValueChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem2,
            this.layoutControlItem8});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1224, 39);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.okresEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(185, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(185, 28);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(185, 29);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Okres:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(36, 17);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.userEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(185, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(250, 29);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Operator:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(54, 17);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dokFiltrEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(435, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(247, 28);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(247, 28);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(247, 29);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Dokumenty:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(67, 17);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.jpkFiltrEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(682, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(139, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(139, 28);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(139, 29);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "JPK:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(24, 17);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.infoKlientEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(821, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(248, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(248, 28);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(248, 29);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Informacja do klienta:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(120, 17);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(1069, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(20, 29);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton1;
            this.layoutControlItem8.Location = new System.Drawing.Point(1089, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(125, 29);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(125, 29);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(125, 29);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1232, 537);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grafikGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1232, 472);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.groupControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 472);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 65);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(1228, 65);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1232, 65);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // GrafikControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "GrafikControl";
            this.Size = new System.Drawing.Size(1232, 537);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dokCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userExtBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoKlientEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jpkFiltrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dokFiltrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView grafikView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colKontrahent;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVAT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPit5;
        private DevExpress.Utils.ToolTipController toolTipController1;
        public DevExpress.XtraGrid.GridControl grafikGrid;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDokumenty;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVat27;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colTyp;
        private DevExpress.XtraGrid.Columns.GridColumn colKwota;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
        private DevExpress.XtraGrid.Columns.GridColumn colDataDekl;
        private DevExpress.XtraGrid.Columns.GridColumn colWyslane;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFaktury;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colListaPlac;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmortyzacja;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPit5L;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVatUE;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colJPK;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSendWWW;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSendSMS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSendEmail;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private System.Windows.Forms.BindingSource grafikItemBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private Common.Types.MonthYearEdit okresEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit infoKlientEdit;
        private DevExpress.XtraEditors.ComboBoxEdit jpkFiltrEdit;
        private DevExpress.XtraEditors.ComboBoxEdit dokFiltrEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCIT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMPP;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDoWyslania;
        private DevExpress.XtraGrid.Columns.GridColumn colSendWWWPoz;
        private DevExpress.XtraGrid.Columns.GridColumn colSendSmsPoz;
        private DevExpress.XtraGrid.Columns.GridColumn colSendPanelPoz;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit dokCheckEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVat9M;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colViuDo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVat8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDostarczonoInt;
        private DevExpress.XtraEditors.LookUpEdit userEdit;
        private System.Windows.Forms.BindingSource userExtBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAkcje;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand Skan;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
    }
}

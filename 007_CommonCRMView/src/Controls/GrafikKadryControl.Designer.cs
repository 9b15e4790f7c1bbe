using Common.CRM.Items;
using Common.CRM.View.Properties;

namespace Common.CRM.View.Controls
{
    partial class GrafikKadryControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridPodatki = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPodatekTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPodatekStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPodatekDataDeklaracji = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPodatekKwota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPodatekWyslanoWWW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPodateKWyslanoSMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPodatekWyslanoEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grafikGrid = new Common.Types.CustomGridControl();
            this.grafikKadryItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridListyPlac = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colListaPlacNAzwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListaPlacZamknieta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grafikView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colFirma = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOpiekun = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWynagrodzenia = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPobranieNieobecnosci = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPobranieCzasuPracyUZ = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colListyPlacStatus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDeklZUS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPit4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPPK = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRaportGus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colPFRON = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSendAll = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNotatka = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colAkcje = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colSendWWWToClient = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSendSmsToClient = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSendEmailToClient = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPobranieCzasuPracyUZInt = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPobranieNieobecnosciInt = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.pobierzDaneBtn = new DevExpress.XtraEditors.SimpleButton();
            this.okresEdit = new Common.Types.MonthYearEdit();
            this.userEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.userExtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridPodatki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikKadryItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListyPlac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userExtBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPodatki
            // 
            this.gridPodatki.Appearance.HeaderPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridPodatki.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridPodatki.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridPodatki.Appearance.Row.Options.UseFont = true;
            this.gridPodatki.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPodatekTyp,
            this.colPodatekStatus,
            this.colPodatekDataDeklaracji,
            this.colPodatekKwota,
            this.colPodatekWyslanoWWW,
            this.colPodateKWyslanoSMS,
            this.colPodatekWyslanoEmail});
            this.gridPodatki.GridControl = this.grafikGrid;
            this.gridPodatki.Name = "gridPodatki";
            this.gridPodatki.OptionsView.ShowGroupPanel = false;
            this.gridPodatki.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridPodatki_CustomDrawCell);
            this.gridPodatki.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GridPodatki_RowStyle);
            this.gridPodatki.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView1_PopupMenuShowing);
            // 
            // colPodatekTyp
            // 
            this.colPodatekTyp.Caption = "Typ";
            this.colPodatekTyp.FieldName = "TytulDeklaracji";
            this.colPodatekTyp.Name = "colPodatekTyp";
            this.colPodatekTyp.OptionsColumn.AllowEdit = false;
            this.colPodatekTyp.OptionsColumn.ReadOnly = true;
            this.colPodatekTyp.Visible = true;
            this.colPodatekTyp.VisibleIndex = 0;
            this.colPodatekTyp.Width = 256;
            // 
            // colPodatekStatus
            // 
            this.colPodatekStatus.Caption = "Status";
            this.colPodatekStatus.FieldName = "Status";
            this.colPodatekStatus.Name = "colPodatekStatus";
            this.colPodatekStatus.OptionsColumn.AllowEdit = false;
            this.colPodatekStatus.OptionsColumn.ReadOnly = true;
            this.colPodatekStatus.Visible = true;
            this.colPodatekStatus.VisibleIndex = 1;
            this.colPodatekStatus.Width = 83;
            // 
            // colPodatekDataDeklaracji
            // 
            this.colPodatekDataDeklaracji.Caption = "Data deklaracji";
            this.colPodatekDataDeklaracji.FieldName = "DataDeklaracji";
            this.colPodatekDataDeklaracji.Name = "colPodatekDataDeklaracji";
            this.colPodatekDataDeklaracji.OptionsColumn.AllowEdit = false;
            this.colPodatekDataDeklaracji.OptionsColumn.ReadOnly = true;
            this.colPodatekDataDeklaracji.Visible = true;
            this.colPodatekDataDeklaracji.VisibleIndex = 2;
            this.colPodatekDataDeklaracji.Width = 98;
            // 
            // colPodatekKwota
            // 
            this.colPodatekKwota.Caption = "Kwota";
            this.colPodatekKwota.FieldName = "Kwota";
            this.colPodatekKwota.Name = "colPodatekKwota";
            this.colPodatekKwota.OptionsColumn.AllowEdit = false;
            this.colPodatekKwota.OptionsColumn.ReadOnly = true;
            this.colPodatekKwota.Visible = true;
            this.colPodatekKwota.VisibleIndex = 3;
            this.colPodatekKwota.Width = 125;
            // 
            // colPodatekWyslanoWWW
            // 
            this.colPodatekWyslanoWWW.Caption = "Wysłano WWW";
            this.colPodatekWyslanoWWW.FieldName = "GrafikElement.DataWyslaniaOnline";
            this.colPodatekWyslanoWWW.Name = "colPodatekWyslanoWWW";
            this.colPodatekWyslanoWWW.OptionsColumn.AllowEdit = false;
            this.colPodatekWyslanoWWW.OptionsColumn.ReadOnly = true;
            this.colPodatekWyslanoWWW.Visible = true;
            this.colPodatekWyslanoWWW.VisibleIndex = 4;
            this.colPodatekWyslanoWWW.Width = 120;
            // 
            // colPodateKWyslanoSMS
            // 
            this.colPodateKWyslanoSMS.Caption = "Wysłano SMS";
            this.colPodateKWyslanoSMS.FieldName = "GrafikElement.DataWyslaniaSMS";
            this.colPodateKWyslanoSMS.Name = "colPodateKWyslanoSMS";
            this.colPodateKWyslanoSMS.OptionsColumn.AllowEdit = false;
            this.colPodateKWyslanoSMS.OptionsColumn.ReadOnly = true;
            this.colPodateKWyslanoSMS.Visible = true;
            this.colPodateKWyslanoSMS.VisibleIndex = 5;
            this.colPodateKWyslanoSMS.Width = 104;
            // 
            // colPodatekWyslanoEmail
            // 
            this.colPodatekWyslanoEmail.Caption = "Wysłano e-mail";
            this.colPodatekWyslanoEmail.FieldName = "GrafikElement.DataWyslaniaEmail";
            this.colPodatekWyslanoEmail.Name = "colPodatekWyslanoEmail";
            this.colPodatekWyslanoEmail.OptionsColumn.AllowEdit = false;
            this.colPodatekWyslanoEmail.OptionsColumn.ReadOnly = true;
            this.colPodatekWyslanoEmail.Visible = true;
            this.colPodatekWyslanoEmail.VisibleIndex = 6;
            this.colPodatekWyslanoEmail.Width = 103;
            // 
            // grafikGrid
            // 
            this.grafikGrid.DataSource = this.grafikKadryItemBindingSource;
            gridLevelNode1.LevelTemplate = this.gridPodatki;
            gridLevelNode1.RelationName = "Podatki";
            gridLevelNode2.LevelTemplate = this.gridListyPlac;
            gridLevelNode2.RelationName = "ListyPlac";
            this.grafikGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.grafikGrid.Location = new System.Drawing.Point(12, 12);
            this.grafikGrid.MainView = this.grafikView;
            this.grafikGrid.Name = "grafikGrid";
            this.grafikGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkEdit,
            this.repositoryItemMemoExEdit1,
            this.checkEdit2,
            this.repositoryItemButtonEdit1});
            this.grafikGrid.Size = new System.Drawing.Size(914, 420);
            this.grafikGrid.TabIndex = 4;
            this.grafikGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridListyPlac,
            this.grafikView,
            this.gridPodatki});
            // 
            // grafikKadryItemBindingSource
            // 
            this.grafikKadryItemBindingSource.DataSource = typeof(GrafikKadryItem);
            // 
            // gridListyPlac
            // 
            this.gridListyPlac.Appearance.HeaderPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridListyPlac.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridListyPlac.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridListyPlac.Appearance.Row.Options.UseFont = true;
            this.gridListyPlac.Appearance.ViewCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridListyPlac.Appearance.ViewCaption.Options.UseFont = true;
            this.gridListyPlac.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colListaPlacNAzwa,
            this.colListaPlacZamknieta});
            this.gridListyPlac.GridControl = this.grafikGrid;
            this.gridListyPlac.Name = "gridListyPlac";
            this.gridListyPlac.OptionsView.ShowGroupPanel = false;
            this.gridListyPlac.ViewCaption = "Listy płac";
            // 
            // colListaPlacNAzwa
            // 
            this.colListaPlacNAzwa.Caption = "Nazwa";
            this.colListaPlacNAzwa.FieldName = "Nazwa";
            this.colListaPlacNAzwa.Name = "colListaPlacNAzwa";
            this.colListaPlacNAzwa.OptionsColumn.AllowEdit = false;
            this.colListaPlacNAzwa.OptionsColumn.ReadOnly = true;
            this.colListaPlacNAzwa.Visible = true;
            this.colListaPlacNAzwa.VisibleIndex = 0;
            this.colListaPlacNAzwa.Width = 696;
            // 
            // colListaPlacZamknieta
            // 
            this.colListaPlacZamknieta.Caption = "Zamknięta";
            this.colListaPlacZamknieta.ColumnEdit = this.checkEdit;
            this.colListaPlacZamknieta.FieldName = "Zamknieta";
            this.colListaPlacZamknieta.Name = "colListaPlacZamknieta";
            this.colListaPlacZamknieta.OptionsColumn.AllowEdit = false;
            this.colListaPlacZamknieta.OptionsColumn.ReadOnly = true;
            this.colListaPlacZamknieta.Visible = true;
            this.colListaPlacZamknieta.VisibleIndex = 1;
            this.colListaPlacZamknieta.Width = 193;
            // 
            // checkEdit
            // 
            this.checkEdit.AutoHeight = false;
            this.checkEdit.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEdit.ImageOptions.ImageChecked = global::Common.CRM.View.Properties.Resources.dokumenty_dostarczone_male;
            this.checkEdit.ImageOptions.ImageGrayed = global::Common.CRM.View.Properties.Resources.dokumenty_nie_dostarczone_male;
            this.checkEdit.ImageOptions.ImageUnchecked = global::Common.CRM.View.Properties.Resources.dokumenty_nie_dostarczone_male;
            this.checkEdit.Name = "checkEdit";
            // 
            // grafikView
            // 
            this.grafikView.Appearance.BandPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.grafikView.Appearance.BandPanel.Options.UseFont = true;
            this.grafikView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.grafikView.Appearance.HeaderPanel.Options.UseFont = true;
            this.grafikView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grafikView.Appearance.Row.Options.UseFont = true;
            this.grafikView.Appearance.ViewCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.grafikView.Appearance.ViewCaption.Options.UseFont = true;
            this.grafikView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5});
            this.grafikView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colFirma,
            this.colOpiekun,
            this.colPobranieNieobecnosci,
            this.colDeklZUS,
            this.colPit4,
            this.colPPK,
            this.colSendWWWToClient,
            this.colSendSmsToClient,
            this.colSendEmailToClient,
            this.colSendAll,
            this.colPobranieCzasuPracyUZ,
            this.colRaportGus,
            this.colPFRON,
            this.colNotatka,
            this.colListyPlacStatus,
            this.colWynagrodzenia,
            this.colPobranieCzasuPracyUZInt,
            this.colPobranieNieobecnosciInt,
            this.colAkcje});
            this.grafikView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridFormatRule1.Column = this.colPobranieCzasuPracyUZInt;
            gridFormatRule1.ColumnApplyTo = this.colPobranieCzasuPracyUZ;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleExpression1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(188)))), ((int)(((byte)(36)))));
            formatConditionRuleExpression1.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression1.Expression = "[PobranieCzasuPracyUZ] = 1";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.colPobranieCzasuPracyUZInt;
            gridFormatRule2.ColumnApplyTo = this.colPobranieCzasuPracyUZ;
            gridFormatRule2.Name = "Format1";
            formatConditionRuleExpression2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
            formatConditionRuleExpression2.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression2.Expression = "[PobranieCzasuPracyUZ] <> 1";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.colPobranieNieobecnosciInt;
            gridFormatRule3.ColumnApplyTo = this.colPobranieNieobecnosci;
            gridFormatRule3.Name = "Format2";
            formatConditionRuleExpression3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(188)))), ((int)(((byte)(36)))));
            formatConditionRuleExpression3.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression3.Expression = "[PobranieNieobecnosci] = 1";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            gridFormatRule4.Column = this.colPobranieNieobecnosciInt;
            gridFormatRule4.ColumnApplyTo = this.colPobranieNieobecnosci;
            gridFormatRule4.Name = "Format3";
            formatConditionRuleExpression4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
            formatConditionRuleExpression4.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression4.Expression = "[PobranieNieobecnosci] <> 1";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            this.grafikView.FormatRules.Add(gridFormatRule1);
            this.grafikView.FormatRules.Add(gridFormatRule2);
            this.grafikView.FormatRules.Add(gridFormatRule3);
            this.grafikView.FormatRules.Add(gridFormatRule4);
            this.grafikView.GridControl = this.grafikGrid;
            this.grafikView.IndicatorWidth = 45;
            this.grafikView.Name = "grafikView";
            this.grafikView.OptionsFind.AlwaysVisible = true;
            this.grafikView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grafikView.OptionsView.ShowGroupPanel = false;
            this.grafikView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GrafikView_RowClick);
            this.grafikView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GrafikView_CustomDrawRowIndicator);
            this.grafikView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GrafikView_CustomDrawCell);
            this.grafikView.MasterRowExpanding += new DevExpress.XtraGrid.Views.Grid.MasterRowCanExpandEventHandler(this.GrafikView_MasterRowExpanding);
            this.grafikView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GrafikView_ShowingEditor);
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colFirma);
            this.gridBand1.Columns.Add(this.colOpiekun);
            this.gridBand1.Columns.Add(this.colWynagrodzenia);
            this.gridBand1.Columns.Add(this.colPobranieNieobecnosci);
            this.gridBand1.Columns.Add(this.colPobranieCzasuPracyUZ);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 271;
            // 
            // colFirma
            // 
            this.colFirma.AppearanceHeader.Options.UseTextOptions = true;
            this.colFirma.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFirma.Caption = "Firma";
            this.colFirma.FieldName = "Firma";
            this.colFirma.Name = "colFirma";
            this.colFirma.OptionsColumn.AllowEdit = false;
            this.colFirma.OptionsColumn.ReadOnly = true;
            this.colFirma.Visible = true;
            this.colFirma.Width = 67;
            // 
            // colOpiekun
            // 
            this.colOpiekun.AppearanceHeader.Options.UseTextOptions = true;
            this.colOpiekun.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOpiekun.Caption = "Użytkownik";
            this.colOpiekun.FieldName = "Opiekun";
            this.colOpiekun.Name = "colOpiekun";
            this.colOpiekun.OptionsColumn.AllowEdit = false;
            this.colOpiekun.OptionsColumn.ReadOnly = true;
            // 
            // colWynagrodzenia
            // 
            this.colWynagrodzenia.AppearanceHeader.Options.UseTextOptions = true;
            this.colWynagrodzenia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWynagrodzenia.Caption = "Terminy wypłaty";
            this.colWynagrodzenia.FieldName = "Wynagrodzenia";
            this.colWynagrodzenia.Name = "colWynagrodzenia";
            this.colWynagrodzenia.OptionsColumn.AllowEdit = false;
            this.colWynagrodzenia.OptionsColumn.ReadOnly = true;
            this.colWynagrodzenia.Visible = true;
            this.colWynagrodzenia.Width = 67;
            // 
            // colPobranieNieobecnosci
            // 
            this.colPobranieNieobecnosci.AppearanceCell.Options.UseTextOptions = true;
            this.colPobranieNieobecnosci.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPobranieNieobecnosci.AppearanceHeader.Options.UseTextOptions = true;
            this.colPobranieNieobecnosci.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPobranieNieobecnosci.Caption = "Pobrano nieobecności";
            this.colPobranieNieobecnosci.FieldName = "DataPobraniaNieobecnosci";
            this.colPobranieNieobecnosci.Name = "colPobranieNieobecnosci";
            this.colPobranieNieobecnosci.OptionsColumn.AllowEdit = false;
            this.colPobranieNieobecnosci.OptionsColumn.ReadOnly = true;
            this.colPobranieNieobecnosci.Visible = true;
            this.colPobranieNieobecnosci.Width = 67;
            // 
            // colPobranieCzasuPracyUZ
            // 
            this.colPobranieCzasuPracyUZ.AppearanceCell.Options.UseTextOptions = true;
            this.colPobranieCzasuPracyUZ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPobranieCzasuPracyUZ.AppearanceHeader.Options.UseTextOptions = true;
            this.colPobranieCzasuPracyUZ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPobranieCzasuPracyUZ.Caption = "Pobrano czas pracy UZ";
            this.colPobranieCzasuPracyUZ.FieldName = "DataPobraniaUZ";
            this.colPobranieCzasuPracyUZ.Name = "colPobranieCzasuPracyUZ";
            this.colPobranieCzasuPracyUZ.OptionsColumn.AllowEdit = false;
            this.colPobranieCzasuPracyUZ.OptionsColumn.ReadOnly = true;
            this.colPobranieCzasuPracyUZ.Visible = true;
            this.colPobranieCzasuPracyUZ.Width = 70;
            // 
            // gridBand2
            // 
            this.gridBand2.Columns.Add(this.colListyPlacStatus);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 67;
            // 
            // colListyPlacStatus
            // 
            this.colListyPlacStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colListyPlacStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colListyPlacStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colListyPlacStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colListyPlacStatus.Caption = "Listy płac (szt.)";
            this.colListyPlacStatus.FieldName = "ListyPlacStatus";
            this.colListyPlacStatus.Name = "colListyPlacStatus";
            this.colListyPlacStatus.OptionsColumn.AllowEdit = false;
            this.colListyPlacStatus.OptionsColumn.ReadOnly = true;
            this.colListyPlacStatus.Visible = true;
            this.colListyPlacStatus.Width = 67;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "Deklaracje";
            this.gridBand3.Columns.Add(this.colDeklZUS);
            this.gridBand3.Columns.Add(this.colPit4);
            this.gridBand3.Columns.Add(this.colPPK);
            this.gridBand3.Columns.Add(this.colRaportGus);
            this.gridBand3.Columns.Add(this.colPFRON);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 340;
            // 
            // colDeklZUS
            // 
            this.colDeklZUS.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeklZUS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeklZUS.Caption = "ZUS";
            this.colDeklZUS.FieldName = "DeklZUS";
            this.colDeklZUS.Name = "colDeklZUS";
            this.colDeklZUS.OptionsColumn.AllowEdit = false;
            this.colDeklZUS.OptionsColumn.ReadOnly = true;
            this.colDeklZUS.Visible = true;
            this.colDeklZUS.Width = 67;
            // 
            // colPit4
            // 
            this.colPit4.AppearanceHeader.Options.UseTextOptions = true;
            this.colPit4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPit4.Caption = "PIT4";
            this.colPit4.FieldName = "Pit4";
            this.colPit4.Name = "colPit4";
            this.colPit4.OptionsColumn.AllowEdit = false;
            this.colPit4.OptionsColumn.ReadOnly = true;
            this.colPit4.Visible = true;
            this.colPit4.Width = 67;
            // 
            // colPPK
            // 
            this.colPPK.AppearanceHeader.Options.UseTextOptions = true;
            this.colPPK.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPPK.Caption = "PPK";
            this.colPPK.FieldName = "PPK";
            this.colPPK.Name = "colPPK";
            this.colPPK.OptionsColumn.AllowEdit = false;
            this.colPPK.OptionsColumn.ReadOnly = true;
            this.colPPK.Visible = true;
            this.colPPK.Width = 67;
            // 
            // colRaportGus
            // 
            this.colRaportGus.AppearanceHeader.Options.UseTextOptions = true;
            this.colRaportGus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRaportGus.Caption = "Raport GUS";
            this.colRaportGus.ColumnEdit = this.checkEdit2;
            this.colRaportGus.FieldName = "RaportGus";
            this.colRaportGus.Name = "colRaportGus";
            this.colRaportGus.Visible = true;
            this.colRaportGus.Width = 67;
            // 
            // checkEdit2
            // 
            this.checkEdit2.AutoHeight = false;
            this.checkEdit2.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEdit2.ImageOptions.ImageChecked = global::Common.CRM.View.Properties.Resources.dokumenty_dostarczone_male;
            this.checkEdit2.ImageOptions.ImageGrayed = global::Common.CRM.View.Properties.Resources.nie_dotyczy;
            this.checkEdit2.ImageOptions.ImageUnchecked = global::Common.CRM.View.Properties.Resources.dokumenty_nie_dostarczone_male;
            this.checkEdit2.Name = "checkEdit2";
            // 
            // colPFRON
            // 
            this.colPFRON.AppearanceHeader.Options.UseTextOptions = true;
            this.colPFRON.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPFRON.Caption = "PFRON";
            this.colPFRON.ColumnEdit = this.checkEdit2;
            this.colPFRON.FieldName = "PFRON";
            this.colPFRON.Name = "colPFRON";
            this.colPFRON.Visible = true;
            this.colPFRON.Width = 72;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "Informacja dla klienta";
            this.gridBand4.Columns.Add(this.colSendAll);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 3;
            this.gridBand4.Width = 67;
            // 
            // colSendAll
            // 
            this.colSendAll.AppearanceCell.Options.UseTextOptions = true;
            this.colSendAll.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendAll.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendAll.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendAll.Caption = "Wysłane";
            this.colSendAll.FieldName = "WyslaneInfo";
            this.colSendAll.Name = "colSendAll";
            this.colSendAll.OptionsColumn.AllowEdit = false;
            this.colSendAll.OptionsColumn.ReadOnly = true;
            this.colSendAll.Visible = true;
            this.colSendAll.Width = 67;
            // 
            // gridBand5
            // 
            this.gridBand5.Columns.Add(this.colNotatka);
            this.gridBand5.Columns.Add(this.colAkcje);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 4;
            this.gridBand5.Width = 122;
            // 
            // colNotatka
            // 
            this.colNotatka.AppearanceHeader.Options.UseTextOptions = true;
            this.colNotatka.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNotatka.Caption = "Notatka";
            this.colNotatka.ColumnEdit = this.repositoryItemMemoExEdit1;
            this.colNotatka.FieldName = "Notatka";
            this.colNotatka.Name = "colNotatka";
            this.colNotatka.Visible = true;
            this.colNotatka.Width = 72;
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
            this.colAkcje.Caption = "Opcje";
            this.colAkcje.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colAkcje.Name = "colAkcje";
            this.colAkcje.OptionsColumn.AllowSize = false;
            this.colAkcje.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAkcje.OptionsColumn.FixedWidth = true;
            this.colAkcje.Visible = true;
            this.colAkcje.Width = 50;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            editorButtonImageOptions1.Image = global::Common.CRM.View.Properties.Resources.zdarzenia_;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RepositoryItemButtonEdit1_ButtonClick);
            // 
            // colSendWWWToClient
            // 
            this.colSendWWWToClient.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendWWWToClient.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendWWWToClient.FieldName = "SendWWWToClient";
            this.colSendWWWToClient.Name = "colSendWWWToClient";
            this.colSendWWWToClient.OptionsColumn.ReadOnly = true;
            this.colSendWWWToClient.Visible = true;
            // 
            // colSendSmsToClient
            // 
            this.colSendSmsToClient.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendSmsToClient.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendSmsToClient.FieldName = "SendSmsToClient";
            this.colSendSmsToClient.Name = "colSendSmsToClient";
            this.colSendSmsToClient.OptionsColumn.ReadOnly = true;
            this.colSendSmsToClient.Visible = true;
            // 
            // colSendEmailToClient
            // 
            this.colSendEmailToClient.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendEmailToClient.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendEmailToClient.FieldName = "SendEmailToClient";
            this.colSendEmailToClient.Name = "colSendEmailToClient";
            this.colSendEmailToClient.OptionsColumn.ReadOnly = true;
            this.colSendEmailToClient.Visible = true;
            // 
            // colPobranieCzasuPracyUZInt
            // 
            this.colPobranieCzasuPracyUZInt.Caption = "Pobrano czas pracy UZ (status)";
            this.colPobranieCzasuPracyUZInt.FieldName = "PobranieCzasuPracyUZ";
            this.colPobranieCzasuPracyUZInt.Name = "colPobranieCzasuPracyUZInt";
            this.colPobranieCzasuPracyUZInt.OptionsColumn.AllowEdit = false;
            this.colPobranieCzasuPracyUZInt.OptionsColumn.AllowShowHide = false;
            this.colPobranieCzasuPracyUZInt.OptionsColumn.ReadOnly = true;
            // 
            // colPobranieNieobecnosciInt
            // 
            this.colPobranieNieobecnosciInt.Caption = "Pobierano nieobecności(status)";
            this.colPobranieNieobecnosciInt.FieldName = "PobranieNieobecnosci";
            this.colPobranieNieobecnosciInt.Name = "colPobranieNieobecnosciInt";
            this.colPobranieNieobecnosciInt.OptionsColumn.AllowEdit = false;
            this.colPobranieNieobecnosciInt.OptionsColumn.AllowShowHide = false;
            this.colPobranieNieobecnosciInt.OptionsColumn.ReadOnly = true;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.groupControl1);
            this.layoutControl1.Controls.Add(this.grafikGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(938, 509);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = global::Common.CRM.View.Properties.Resources.filtr;
            this.groupControl1.Controls.Add(this.layoutControl2);
            this.groupControl1.Location = new System.Drawing.Point(12, 436);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(914, 61);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "Filtry";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.pobierzDaneBtn);
            this.layoutControl2.Controls.Add(this.okresEdit);
            this.layoutControl2.Controls.Add(this.userEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 21);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(910, 38);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // pobierzDaneBtn
            // 
            this.pobierzDaneBtn.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pobierzDaneBtn.Appearance.Options.UseFont = true;
            this.pobierzDaneBtn.Location = new System.Drawing.Point(797, 8);
            this.pobierzDaneBtn.Name = "pobierzDaneBtn";
            this.pobierzDaneBtn.Size = new System.Drawing.Size(107, 22);
            this.pobierzDaneBtn.StyleController = this.layoutControl2;
            this.pobierzDaneBtn.TabIndex = 8;
            this.pobierzDaneBtn.Text = "Pobierz dane";
            this.pobierzDaneBtn.Click += new System.EventHandler(this.PobierzDaneBtn_Click);
            // 
            // okresEdit
            // 
            this.okresEdit.EditValue = null;
            this.okresEdit.Location = new System.Drawing.Point(47, 6);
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
            this.okresEdit.Size = new System.Drawing.Size(181, 24);
            this.okresEdit.StyleController = this.layoutControl2;
            this.okresEdit.TabIndex = 7;
            this.okresEdit.EditValueChanged += new System.EventHandler(this.OkresEdit_EditValueChanged);
            // 
            // userEdit
            // 
            this.userEdit.Location = new System.Drawing.Point(305, 6);
            this.userEdit.Name = "userEdit";
            this.userEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.userEdit.Properties.Appearance.Options.UseFont = true;
            this.userEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.userEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.userEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.userEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "Nazwa")});
            this.userEdit.Properties.DataSource = this.userExtBindingSource;
            this.userEdit.Properties.DisplayMember = "UserName";
            this.userEdit.Properties.NullText = "";
            this.userEdit.Properties.PopupSizeable = false;
            this.userEdit.Properties.ShowFooter = false;
            this.userEdit.Properties.ShowHeader = false;
            this.userEdit.Properties.ValueMember = "User.ID";
            this.userEdit.Size = new System.Drawing.Size(217, 24);
            this.userEdit.StyleController = this.layoutControl2;
            this.userEdit.TabIndex = 6;
            this.userEdit.EditValueChanged += new System.EventHandler(this.UserEdit_EditValueChanged);
            // 
            // userExtBindingSource
            // 
            this.userExtBindingSource.DataSource = typeof(Meltalix.DB.Extensions.UserExt);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.layoutControlItem5});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(910, 38);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem3.Control = this.okresEdit;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "Okres:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(226, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(226, 28);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(226, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Okres:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(36, 17);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem4.Control = this.userEdit;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "Operator:";
            this.layoutControlItem4.Location = new System.Drawing.Point(226, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(294, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(294, 25);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(294, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Użytkownik:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(68, 17);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(520, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(271, 30);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem5.Control = this.pobierzDaneBtn;
            this.layoutControlItem5.Location = new System.Drawing.Point(791, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(111, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(111, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(111, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(938, 509);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grafikGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(918, 424);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.groupControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 424);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 65);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(669, 65);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(918, 65);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // GrafikKadryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "GrafikKadryControl";
            this.Size = new System.Drawing.Size(938, 509);
            ((System.ComponentModel.ISupportInitialize)(this.gridPodatki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikKadryItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListyPlac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grafikView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userExtBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Common.Types.CustomGridControl grafikGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.BindingSource grafikKadryItemBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView grafikView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFirma;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOpiekun;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPobranieNieobecnosci;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeklZUS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPPK;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSendWWWToClient;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSendSmsToClient;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSendEmailToClient;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSendAll;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPobranieCzasuPracyUZ;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRaportGus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPFRON;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNotatka;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridPodatki;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridListyPlac;
        private Common.Types.MonthYearEdit okresEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn colListaPlacNAzwa;
        private DevExpress.XtraGrid.Columns.GridColumn colListaPlacZamknieta;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colListyPlacStatus;
        private DevExpress.XtraEditors.SimpleButton pobierzDaneBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn colPodatekTyp;
        private DevExpress.XtraGrid.Columns.GridColumn colPodatekStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colPodatekDataDeklaracji;
        private DevExpress.XtraGrid.Columns.GridColumn colPodatekKwota;
        private DevExpress.XtraGrid.Columns.GridColumn colPodatekWyslanoWWW;
        private DevExpress.XtraGrid.Columns.GridColumn colPodateKWyslanoSMS;
        private DevExpress.XtraGrid.Columns.GridColumn colPodatekWyslanoEmail;
        private DevExpress.XtraEditors.LookUpEdit userEdit;
        private System.Windows.Forms.BindingSource userExtBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWynagrodzenia;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPobranieCzasuPracyUZInt;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPobranieNieobecnosciInt;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAkcje;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
    }
}

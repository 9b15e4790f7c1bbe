namespace Common.Scan.View.ViewControl.Symfonia
{
    partial class BaseSymfoniaControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseSymfoniaControl));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.kontoDetailsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStrona = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kontaItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kontaListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colKwota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currencyItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.kontaGrid = new DevExpress.XtraGrid.GridControl();
            this.kontoItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kontaView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOpis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kontoListItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.deleteElemButton = new DevExpress.XtraEditors.SimpleButton();
            this.addKontoButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteKontoButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.deletePozButton = new DevExpress.XtraEditors.SimpleButton();
            this.addPozButton = new DevExpress.XtraEditors.SimpleButton();
            this.pozycjeGrid = new DevExpress.XtraGrid.GridControl();
            this.pozycjaVatFiKBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pozycjeView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nazwyPozycjiItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colStawkaVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.stawkaVatItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colABCD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.abcdItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colKwotaNetto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currencyEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colKwotaVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKwotaBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOkres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.okresEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colJpkVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.jpkItemCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.kodJPKVatItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colUsluga = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.atrJpkInput = new Common.Scan.View.Inputs.KodyJpkInput();
            this.dataWplywuEdit = new DevExpress.XtraEditors.DateEdit();
            this.dataOperacjiGospEdit = new DevExpress.XtraEditors.DateEdit();
            this.dataDokumentuEdit = new DevExpress.XtraEditors.DateEdit();
            this.dataWprowadzeniaEdit = new DevExpress.XtraEditors.DateEdit();
            this.trescEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.nrEwidencyjnyEdit = new DevExpress.XtraEditors.TextEdit();
            this.nrFvatEdit = new DevExpress.XtraEditors.TextEdit();
            this.terminPlatnosciDateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.typDokComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.walutaComboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.kursTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.dataKursuDateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.walutaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dataWpluwyLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.terminPlatnosciLayoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.typDokumentuControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.DataKursuLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.kontrahentInput1 = new Common.Scan.View.Inputs.KontrahentInput();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.kontrahentItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.m_ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoDetailsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaVatFiKBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwyPozycjiItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abcdItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEditItem.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jpkItemCheckedComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodJPKVatItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataWplywuEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWplywuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacjiGospEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacjiGospEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDokumentuEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDokumentuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWprowadzeniaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWprowadzeniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trescEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrEwidencyjnyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrFvatEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminPlatnosciDateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminPlatnosciDateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typDokComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kursTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursuDateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursuDateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWpluwyLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminPlatnosciLayoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typDokumentuControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataKursuLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // kontoDetailsView
            // 
            this.kontoDetailsView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.kontoDetailsView.Appearance.HeaderPanel.Options.UseFont = true;
            this.kontoDetailsView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontoDetailsView.Appearance.Row.Options.UseFont = true;
            this.kontoDetailsView.ChildGridLevelName = "Elements";
            this.kontoDetailsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStrona,
            this.colKonto,
            this.colKwota});
            this.kontoDetailsView.GridControl = this.kontaGrid;
            this.kontoDetailsView.Name = "kontoDetailsView";
            this.kontoDetailsView.OptionsView.ShowGroupPanel = false;
            this.kontoDetailsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.KontoDetailsView_PopupMenuShowing);
            // 
            // colStrona
            // 
            this.colStrona.Caption = "Strona";
            this.colStrona.FieldName = "Strona";
            this.colStrona.Name = "colStrona";
            this.colStrona.Visible = true;
            this.colStrona.VisibleIndex = 0;
            this.colStrona.Width = 158;
            // 
            // colKonto
            // 
            this.colKonto.Caption = "Konto";
            this.colKonto.ColumnEdit = this.kontaItemLookUpEdit1;
            this.colKonto.FieldName = "Konto";
            this.colKonto.Name = "colKonto";
            this.colKonto.Visible = true;
            this.colKonto.VisibleIndex = 1;
            this.colKonto.Width = 286;
            // 
            // kontaItemLookUpEdit1
            // 
            this.kontaItemLookUpEdit1.AutoHeight = false;
            this.kontaItemLookUpEdit1.AutoSearchColumnIndex = 1;
            this.kontaItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kontaItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("KontoStr", "Nr konta"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Skrot", "Opis")});
            this.kontaItemLookUpEdit1.DataSource = this.kontaListBindingSource;
            this.kontaItemLookUpEdit1.DisplayMember = "FullName";
            this.kontaItemLookUpEdit1.Name = "kontaItemLookUpEdit1";
            this.kontaItemLookUpEdit1.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.kontaItemLookUpEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.kontaItemLookUpEdit1.ValueMember = "KontoStr";
            // 
            // kontaListBindingSource
            // 
            this.kontaListBindingSource.DataSource = typeof(Common.Symfonia.Classes.KontoKsiegowe);
            // 
            // colKwota
            // 
            this.colKwota.Caption = "Kwota";
            this.colKwota.ColumnEdit = this.currencyItem;
            this.colKwota.FieldName = "Kwota";
            this.colKwota.Name = "colKwota";
            this.colKwota.Visible = true;
            this.colKwota.VisibleIndex = 2;
            this.colKwota.Width = 289;
            // 
            // currencyItem
            // 
            this.currencyItem.AutoHeight = false;
            this.currencyItem.Mask.EditMask = "f2";
            this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
            this.currencyItem.Name = "currencyItem";
            // 
            // kontaGrid
            // 
            this.kontaGrid.DataSource = this.kontoItemBindingSource;
            gridLevelNode1.LevelTemplate = this.kontoDetailsView;
            gridLevelNode1.RelationName = "Elements";
            this.kontaGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.kontaGrid.Location = new System.Drawing.Point(5, 5);
            this.kontaGrid.MainView = this.kontaView;
            this.kontaGrid.Name = "kontaGrid";
            this.kontaGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.currencyItem,
            this.kontoListItem,
            this.kontaItemLookUpEdit1});
            this.kontaGrid.Size = new System.Drawing.Size(743, 262);
            this.kontaGrid.TabIndex = 4;
            this.kontaGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.kontaView,
            this.kontoDetailsView});
            // 
            // kontoItemBindingSource
            // 
            this.kontoItemBindingSource.DataSource = typeof(Common.Symfonia.Classes.KontoItem);
            // 
            // kontaView
            // 
            this.kontaView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.kontaView.Appearance.HeaderPanel.Options.UseFont = true;
            this.kontaView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontaView.Appearance.Row.Options.UseFont = true;
            this.kontaView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOpis});
            this.kontaView.GridControl = this.kontaGrid;
            this.kontaView.IndicatorWidth = 40;
            this.kontaView.Name = "kontaView";
            this.kontaView.OptionsDetail.ShowDetailTabs = false;
            this.kontaView.OptionsView.ShowGroupPanel = false;
            this.kontaView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.PozycjeView_CustomDrawRowIndicator);
            this.kontaView.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.KontaView_MasterRowEmpty);
            this.kontaView.DataSourceChanged += new System.EventHandler(this.KontaView_DataSourceChanged);
            // 
            // colOpis
            // 
            this.colOpis.FieldName = "Opis";
            this.colOpis.Name = "colOpis";
            this.colOpis.Visible = true;
            this.colOpis.VisibleIndex = 0;
            // 
            // kontoListItem
            // 
            this.kontoListItem.AppearanceDisabled.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontoListItem.AppearanceDisabled.Options.UseFont = true;
            this.kontoListItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontoListItem.AppearanceDropDown.Options.UseFont = true;
            this.kontoListItem.AppearanceFocused.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontoListItem.AppearanceFocused.Options.UseFont = true;
            this.kontoListItem.AppearanceReadOnly.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontoListItem.AppearanceReadOnly.Options.UseFont = true;
            this.kontoListItem.AutoHeight = false;
            this.kontoListItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kontoListItem.Name = "kontoListItem";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(765, 852);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.Header.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.xtraTabPage1.Appearance.Header.Options.UseFont = true;
            this.xtraTabPage1.Controls.Add(this.layoutControl1);
            this.xtraTabPage1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage1.ImageOptions.Image")));
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(763, 822);
            this.xtraTabPage1.Text = "Faktura";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.groupControl5);
            this.layoutControl1.Controls.Add(this.groupControl4);
            this.layoutControl1.Controls.Add(this.groupControl2);
            this.layoutControl1.Controls.Add(this.groupControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1027, 187, 450, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(763, 822);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // groupControl5
            // 
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.platności_1;
            this.groupControl5.Controls.Add(this.layoutControl6);
            this.groupControl5.Location = new System.Drawing.Point(3, 495);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(757, 324);
            this.groupControl5.TabIndex = 8;
            this.groupControl5.Text = "Księgowość kontowa";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Controls.Add(this.deleteElemButton);
            this.layoutControl6.Controls.Add(this.addKontoButton);
            this.layoutControl6.Controls.Add(this.deleteKontoButton);
            this.layoutControl6.Controls.Add(this.kontaGrid);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24});
            this.layoutControl6.Location = new System.Drawing.Point(2, 23);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(777, 206, 594, 400);
            this.layoutControl6.Root = this.layoutControlGroup6;
            this.layoutControl6.Size = new System.Drawing.Size(753, 299);
            this.layoutControl6.TabIndex = 5;
            this.layoutControl6.Text = "layoutControl6";
            // 
            // deleteElemButton
            // 
            this.deleteElemButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.deleteElemButton.Appearance.Options.UseFont = true;
            this.deleteElemButton.Location = new System.Drawing.Point(106, 322);
            this.deleteElemButton.Name = "deleteElemButton";
            this.deleteElemButton.Size = new System.Drawing.Size(92, 25);
            this.deleteElemButton.StyleController = this.layoutControl6;
            this.deleteElemButton.TabIndex = 8;
            this.deleteElemButton.Text = "Usuń element";
            // 
            // addKontoButton
            // 
            this.addKontoButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.addKontoButton.Appearance.Options.UseFont = true;
            this.addKontoButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.dodaj_nową_pozycję_;
            this.addKontoButton.Location = new System.Drawing.Point(656, 271);
            this.addKontoButton.Name = "addKontoButton";
            this.addKontoButton.Size = new System.Drawing.Size(92, 23);
            this.addKontoButton.StyleController = this.layoutControl6;
            this.addKontoButton.TabIndex = 6;
            this.addKontoButton.Text = "Dodaj";
            this.addKontoButton.Click += new System.EventHandler(this.AddKontoButton_Click);
            // 
            // deleteKontoButton
            // 
            this.deleteKontoButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.deleteKontoButton.Appearance.Options.UseFont = true;
            this.deleteKontoButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.usuń_wybrane_pozycje_;
            this.deleteKontoButton.Location = new System.Drawing.Point(577, 271);
            this.deleteKontoButton.Name = "deleteKontoButton";
            this.deleteKontoButton.Size = new System.Drawing.Size(75, 23);
            this.deleteKontoButton.StyleController = this.layoutControl6;
            this.deleteKontoButton.TabIndex = 5;
            this.deleteKontoButton.Text = "Usuń";
            this.deleteKontoButton.Click += new System.EventHandler(this.DeleteKontoButton_Click);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.deleteElemButton;
            this.layoutControlItem24.Location = new System.Drawing.Point(101, 317);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(96, 29);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.emptySpaceItem1});
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup6.Size = new System.Drawing.Size(753, 299);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.kontaGrid;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(747, 266);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.deleteKontoButton;
            this.layoutControlItem19.Location = new System.Drawing.Point(572, 266);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(79, 27);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.addKontoButton;
            this.layoutControlItem20.Location = new System.Drawing.Point(651, 266);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(96, 27);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 266);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(572, 27);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupControl4
            // 
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.groupControl4.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.pozycje_szczegółowe;
            this.groupControl4.Controls.Add(this.layoutControl5);
            this.groupControl4.Location = new System.Drawing.Point(3, 225);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(757, 266);
            this.groupControl4.TabIndex = 7;
            this.groupControl4.Text = "Pozycje VAT";
            // 
            // layoutControl5
            // 
            this.layoutControl5.AutoScroll = false;
            this.layoutControl5.Controls.Add(this.deletePozButton);
            this.layoutControl5.Controls.Add(this.addPozButton);
            this.layoutControl5.Controls.Add(this.pozycjeGrid);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(2, 23);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1032, 195, 450, 400);
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(753, 241);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // deletePozButton
            // 
            this.deletePozButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.deletePozButton.Appearance.Options.UseFont = true;
            this.deletePozButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.usuń_wybrane_pozycje_;
            this.deletePozButton.Location = new System.Drawing.Point(586, 215);
            this.deletePozButton.Name = "deletePozButton";
            this.deletePozButton.Size = new System.Drawing.Size(76, 23);
            this.deletePozButton.StyleController = this.layoutControl5;
            this.deletePozButton.TabIndex = 6;
            this.deletePozButton.Text = "Usuń";
            this.deletePozButton.Click += new System.EventHandler(this.DeletePozButton_Click);
            // 
            // addPozButton
            // 
            this.addPozButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.addPozButton.Appearance.Options.UseFont = true;
            this.addPozButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.dodaj_nową_pozycję_;
            this.addPozButton.Location = new System.Drawing.Point(666, 215);
            this.addPozButton.Name = "addPozButton";
            this.addPozButton.Size = new System.Drawing.Size(84, 23);
            this.addPozButton.StyleController = this.layoutControl5;
            this.addPozButton.TabIndex = 5;
            this.addPozButton.Text = "Dodaj";
            this.addPozButton.Click += new System.EventHandler(this.AddPozButton_Click);
            // 
            // pozycjeGrid
            // 
            this.pozycjeGrid.DataSource = this.pozycjaVatFiKBindingSource;
            this.pozycjeGrid.Location = new System.Drawing.Point(3, 3);
            this.pozycjeGrid.MainView = this.pozycjeView;
            this.pozycjeGrid.Name = "pozycjeGrid";
            this.pozycjeGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.nazwyPozycjiItem,
            this.stawkaVatItem,
            this.abcdItem,
            this.currencyEditItem,
            this.okresEditItem,
            this.jpkItemCheckedComboBoxEdit});
            this.pozycjeGrid.Size = new System.Drawing.Size(747, 208);
            this.pozycjeGrid.TabIndex = 4;
            this.pozycjeGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pozycjeView});
            // 
            // pozycjaVatFiKBindingSource
            // 
            this.pozycjaVatFiKBindingSource.DataSource = typeof(Common.Symfonia.Classes.PozycjaVatFiK);
            // 
            // pozycjeView
            // 
            this.pozycjeView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.pozycjeView.Appearance.FooterPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.HeaderPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.Row.Options.UseFont = true;
            this.pozycjeView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNazwa,
            this.colStawkaVat,
            this.colABCD,
            this.colKwotaNetto,
            this.colKwotaVat,
            this.colKwotaBrutto,
            this.colOkres,
            this.colJpkVat,
            this.colUsluga,
            this.colUE});
            this.pozycjeView.GridControl = this.pozycjeGrid;
            this.pozycjeView.IndicatorWidth = 40;
            this.pozycjeView.Name = "pozycjeView";
            this.pozycjeView.OptionsMenu.EnableFooterMenu = false;
            this.pozycjeView.OptionsView.ShowFooter = true;
            this.pozycjeView.OptionsView.ShowGroupPanel = false;
            this.pozycjeView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.PozycjeView_CustomDrawRowIndicator);
            // 
            // colNazwa
            // 
            this.colNazwa.Caption = "Nazwa";
            this.colNazwa.ColumnEdit = this.nazwyPozycjiItem;
            this.colNazwa.FieldName = "RejestrID";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.Visible = true;
            this.colNazwa.VisibleIndex = 0;
            this.colNazwa.Width = 176;
            // 
            // nazwyPozycjiItem
            // 
            this.nazwyPozycjiItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nazwyPozycjiItem.AppearanceDropDown.Options.UseFont = true;
            this.nazwyPozycjiItem.AutoHeight = false;
            this.nazwyPozycjiItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.nazwyPozycjiItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.nazwyPozycjiItem.DisplayMember = "Nazwa";
            this.nazwyPozycjiItem.Name = "nazwyPozycjiItem";
            this.nazwyPozycjiItem.NullText = "Nazwa...";
            this.nazwyPozycjiItem.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.nazwyPozycjiItem.ShowFooter = false;
            this.nazwyPozycjiItem.ShowHeader = false;
            this.nazwyPozycjiItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.nazwyPozycjiItem.ValueMember = "ID";
            // 
            // colStawkaVat
            // 
            this.colStawkaVat.Caption = "Stawka";
            this.colStawkaVat.ColumnEdit = this.stawkaVatItem;
            this.colStawkaVat.FieldName = "IdStawka";
            this.colStawkaVat.Name = "colStawkaVat";
            this.colStawkaVat.Visible = true;
            this.colStawkaVat.VisibleIndex = 1;
            this.colStawkaVat.Width = 85;
            // 
            // stawkaVatItem
            // 
            this.stawkaVatItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.stawkaVatItem.AppearanceDropDown.Options.UseFont = true;
            this.stawkaVatItem.AutoHeight = false;
            this.stawkaVatItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.stawkaVatItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.stawkaVatItem.DisplayMember = "Nazwa";
            this.stawkaVatItem.Name = "stawkaVatItem";
            this.stawkaVatItem.NullText = "Wybierz stawkę VAT...";
            this.stawkaVatItem.ShowFooter = false;
            this.stawkaVatItem.ShowHeader = false;
            this.stawkaVatItem.ValueMember = "ID";
            // 
            // colABCD
            // 
            this.colABCD.Caption = "ABCD";
            this.colABCD.ColumnEdit = this.abcdItem;
            this.colABCD.FieldName = "ABCD";
            this.colABCD.Name = "colABCD";
            this.colABCD.Visible = true;
            this.colABCD.VisibleIndex = 2;
            this.colABCD.Width = 58;
            // 
            // abcdItem
            // 
            this.abcdItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.abcdItem.AppearanceDropDown.Options.UseFont = true;
            this.abcdItem.AutoHeight = false;
            this.abcdItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.abcdItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.abcdItem.DisplayMember = "Nazwa";
            this.abcdItem.Name = "abcdItem";
            this.abcdItem.NullText = "Wybierz znacznik...";
            this.abcdItem.ShowFooter = false;
            this.abcdItem.ShowHeader = false;
            this.abcdItem.ValueMember = "ID";
            // 
            // colKwotaNetto
            // 
            this.colKwotaNetto.Caption = "Netto";
            this.colKwotaNetto.ColumnEdit = this.currencyEditItem;
            this.colKwotaNetto.FieldName = "KwotaNetto";
            this.colKwotaNetto.Name = "colKwotaNetto";
            this.colKwotaNetto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaNetto", "{0:n2}")});
            this.colKwotaNetto.Visible = true;
            this.colKwotaNetto.VisibleIndex = 3;
            this.colKwotaNetto.Width = 91;
            // 
            // currencyEditItem
            // 
            this.currencyEditItem.AutoHeight = false;
            this.currencyEditItem.Mask.EditMask = "f2";
            this.currencyEditItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyEditItem.Mask.UseMaskAsDisplayFormat = true;
            this.currencyEditItem.Name = "currencyEditItem";
            // 
            // colKwotaVat
            // 
            this.colKwotaVat.Caption = "VAT";
            this.colKwotaVat.ColumnEdit = this.currencyEditItem;
            this.colKwotaVat.FieldName = "KwotaVat";
            this.colKwotaVat.Name = "colKwotaVat";
            this.colKwotaVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaVat", "{0:n2}")});
            this.colKwotaVat.Visible = true;
            this.colKwotaVat.VisibleIndex = 4;
            this.colKwotaVat.Width = 91;
            // 
            // colKwotaBrutto
            // 
            this.colKwotaBrutto.Caption = "Brutto";
            this.colKwotaBrutto.ColumnEdit = this.currencyEditItem;
            this.colKwotaBrutto.FieldName = "KwotaBrutto";
            this.colKwotaBrutto.Name = "colKwotaBrutto";
            this.colKwotaBrutto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaBrutto", "{0:n2}")});
            this.colKwotaBrutto.Visible = true;
            this.colKwotaBrutto.VisibleIndex = 5;
            this.colKwotaBrutto.Width = 91;
            // 
            // colOkres
            // 
            this.colOkres.Caption = "Okres";
            this.colOkres.ColumnEdit = this.okresEditItem;
            this.colOkres.DisplayFormat.FormatString = "MMMM yyyy";
            this.colOkres.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOkres.FieldName = "Okres";
            this.colOkres.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colOkres.Name = "colOkres";
            this.colOkres.Visible = true;
            this.colOkres.VisibleIndex = 6;
            this.colOkres.Width = 109;
            // 
            // okresEditItem
            // 
            this.okresEditItem.AutoHeight = false;
            this.okresEditItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresEditItem.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.okresEditItem.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.okresEditItem.DisplayFormat.FormatString = "MMMM yyyy";
            this.okresEditItem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.okresEditItem.EditFormat.FormatString = "MMMM yyyy";
            this.okresEditItem.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.okresEditItem.Mask.EditMask = "MMMM yyyy";
            this.okresEditItem.Mask.UseMaskAsDisplayFormat = true;
            this.okresEditItem.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.okresEditItem.Name = "okresEditItem";
            this.okresEditItem.NullDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.okresEditItem.NullDateCalendarValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.okresEditItem.NullText = "bez okresu";
            this.okresEditItem.NullValuePrompt = "bez okresu";
            this.okresEditItem.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
            this.okresEditItem.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colJpkVat
            // 
            this.colJpkVat.Caption = "JPK_V7";
            this.colJpkVat.ColumnEdit = this.jpkItemCheckedComboBoxEdit;
            this.colJpkVat.FieldName = "JpkVat";
            this.colJpkVat.Name = "colJpkVat";
            this.colJpkVat.Visible = true;
            this.colJpkVat.VisibleIndex = 7;
            // 
            // jpkItemCheckedComboBoxEdit
            // 
            this.jpkItemCheckedComboBoxEdit.AutoHeight = false;
            this.jpkItemCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.jpkItemCheckedComboBoxEdit.DataSource = this.kodJPKVatItemBindingSource;
            this.jpkItemCheckedComboBoxEdit.DisplayMember = "Wartosc";
            this.jpkItemCheckedComboBoxEdit.Name = "jpkItemCheckedComboBoxEdit";
            this.jpkItemCheckedComboBoxEdit.ValueMember = "Wartosc";
            // 
            // kodJPKVatItemBindingSource
            // 
            this.kodJPKVatItemBindingSource.DataSource = typeof(Common.FK.Items.DaneClassStr);
            // 
            // colUsluga
            // 
            this.colUsluga.Caption = "Usługa";
            this.colUsluga.FieldName = "Usluga";
            this.colUsluga.Name = "colUsluga";
            this.colUsluga.Visible = true;
            this.colUsluga.VisibleIndex = 8;
            // 
            // colUE
            // 
            this.colUE.Caption = "UE";
            this.colUE.FieldName = "UE";
            this.colUE.Name = "colUE";
            this.colUE.Visible = true;
            this.colUE.VisibleIndex = 9;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.emptySpaceItem2});
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup5.Size = new System.Drawing.Size(753, 241);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.pozycjeGrid;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(751, 212);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.addPozButton;
            this.layoutControlItem22.Location = new System.Drawing.Point(663, 212);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(88, 27);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.deletePozButton;
            this.layoutControlItem23.Location = new System.Drawing.Point(583, 212);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(80, 27);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 212);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(583, 27);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.daty;
            this.groupControl2.Controls.Add(this.layoutControl3);
            this.groupControl2.Location = new System.Drawing.Point(3, 70);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(757, 151);
            this.groupControl2.TabIndex = 5;
            this.groupControl2.Text = "Ogólne";
            // 
            // layoutControl3
            // 
            this.layoutControl3.AutoScroll = false;
            this.layoutControl3.Controls.Add(this.atrJpkInput);
            this.layoutControl3.Controls.Add(this.dataWplywuEdit);
            this.layoutControl3.Controls.Add(this.dataOperacjiGospEdit);
            this.layoutControl3.Controls.Add(this.dataDokumentuEdit);
            this.layoutControl3.Controls.Add(this.dataWprowadzeniaEdit);
            this.layoutControl3.Controls.Add(this.trescEdit);
            this.layoutControl3.Controls.Add(this.nrEwidencyjnyEdit);
            this.layoutControl3.Controls.Add(this.nrFvatEdit);
            this.layoutControl3.Controls.Add(this.terminPlatnosciDateEdit2);
            this.layoutControl3.Controls.Add(this.typDokComboBoxEdit);
            this.layoutControl3.Controls.Add(this.walutaComboBoxEdit1);
            this.layoutControl3.Controls.Add(this.kursTextEdit);
            this.layoutControl3.Controls.Add(this.dataKursuDateEdit1);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 23);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(11, 445, 763, 400);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(753, 126);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // atrJpkInput
            // 
            this.atrJpkInput.Context = null;
            this.atrJpkInput.Location = new System.Drawing.Point(520, 93);
            this.atrJpkInput.Name = "atrJpkInput";
            this.atrJpkInput.ReadOnly = false;
            this.atrJpkInput.Size = new System.Drawing.Size(230, 30);
            this.atrJpkInput.TabIndex = 17;
            // 
            // dataWplywuEdit
            // 
            this.dataWplywuEdit.EditValue = null;
            this.dataWplywuEdit.Location = new System.Drawing.Point(317, 63);
            this.dataWplywuEdit.MinimumSize = new System.Drawing.Size(100, 0);
            this.dataWplywuEdit.Name = "dataWplywuEdit";
            this.dataWplywuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataWplywuEdit.Properties.Appearance.Options.UseFont = true;
            this.dataWplywuEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataWplywuEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataWplywuEdit.Size = new System.Drawing.Size(178, 26);
            this.dataWplywuEdit.StyleController = this.layoutControl3;
            this.dataWplywuEdit.TabIndex = 10;
            // 
            // dataOperacjiGospEdit
            // 
            this.dataOperacjiGospEdit.EditValue = null;
            this.dataOperacjiGospEdit.Location = new System.Drawing.Point(97, 93);
            this.dataOperacjiGospEdit.MinimumSize = new System.Drawing.Size(100, 0);
            this.dataOperacjiGospEdit.Name = "dataOperacjiGospEdit";
            this.dataOperacjiGospEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataOperacjiGospEdit.Properties.Appearance.Options.UseFont = true;
            this.dataOperacjiGospEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataOperacjiGospEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataOperacjiGospEdit.Size = new System.Drawing.Size(100, 26);
            this.dataOperacjiGospEdit.StyleController = this.layoutControl3;
            this.dataOperacjiGospEdit.TabIndex = 9;
            // 
            // dataDokumentuEdit
            // 
            this.dataDokumentuEdit.EditValue = null;
            this.dataDokumentuEdit.Location = new System.Drawing.Point(561, 63);
            this.dataDokumentuEdit.MinimumSize = new System.Drawing.Size(100, 0);
            this.dataDokumentuEdit.Name = "dataDokumentuEdit";
            this.dataDokumentuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataDokumentuEdit.Properties.Appearance.Options.UseFont = true;
            this.dataDokumentuEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDokumentuEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDokumentuEdit.Size = new System.Drawing.Size(189, 26);
            this.dataDokumentuEdit.StyleController = this.layoutControl3;
            this.dataDokumentuEdit.TabIndex = 8;
            // 
            // dataWprowadzeniaEdit
            // 
            this.dataWprowadzeniaEdit.EditValue = null;
            this.dataWprowadzeniaEdit.Location = new System.Drawing.Point(127, 63);
            this.dataWprowadzeniaEdit.MinimumSize = new System.Drawing.Size(100, 0);
            this.dataWprowadzeniaEdit.Name = "dataWprowadzeniaEdit";
            this.dataWprowadzeniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataWprowadzeniaEdit.Properties.Appearance.Options.UseFont = true;
            this.dataWprowadzeniaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataWprowadzeniaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataWprowadzeniaEdit.Properties.ReadOnly = true;
            this.dataWprowadzeniaEdit.Size = new System.Drawing.Size(100, 26);
            this.dataWprowadzeniaEdit.StyleController = this.layoutControl3;
            this.dataWprowadzeniaEdit.TabIndex = 7;
            // 
            // trescEdit
            // 
            this.trescEdit.Location = new System.Drawing.Point(43, 33);
            this.trescEdit.Name = "trescEdit";
            this.trescEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.trescEdit.Properties.Appearance.Options.UseFont = true;
            this.trescEdit.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Ubuntu Light", 11.25F, System.Drawing.FontStyle.Bold);
            this.trescEdit.Properties.AppearanceDisabled.Options.UseFont = true;
            this.trescEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu Light", 11.25F, System.Drawing.FontStyle.Bold);
            this.trescEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.trescEdit.Properties.AppearanceFocused.Font = new System.Drawing.Font("Ubuntu Light", 11.25F, System.Drawing.FontStyle.Bold);
            this.trescEdit.Properties.AppearanceFocused.Options.UseFont = true;
            this.trescEdit.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Ubuntu Light", 11.25F, System.Drawing.FontStyle.Bold);
            this.trescEdit.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.trescEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.trescEdit.Size = new System.Drawing.Size(326, 26);
            this.trescEdit.StyleController = this.layoutControl3;
            this.trescEdit.TabIndex = 6;
            this.trescEdit.EditValueChanged += new System.EventHandler(this.TrescEdit_EditValueChanged);
            // 
            // nrEwidencyjnyEdit
            // 
            this.nrEwidencyjnyEdit.Enabled = false;
            this.nrEwidencyjnyEdit.Location = new System.Drawing.Point(471, 3);
            this.nrEwidencyjnyEdit.Name = "nrEwidencyjnyEdit";
            this.nrEwidencyjnyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrEwidencyjnyEdit.Properties.Appearance.Options.UseFont = true;
            this.nrEwidencyjnyEdit.Properties.ReadOnly = true;
            this.nrEwidencyjnyEdit.Size = new System.Drawing.Size(50, 26);
            this.nrEwidencyjnyEdit.StyleController = this.layoutControl3;
            this.nrEwidencyjnyEdit.TabIndex = 5;
            // 
            // nrFvatEdit
            // 
            this.nrFvatEdit.Location = new System.Drawing.Point(127, 3);
            this.nrFvatEdit.Name = "nrFvatEdit";
            this.nrFvatEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrFvatEdit.Properties.Appearance.Options.UseFont = true;
            this.nrFvatEdit.Size = new System.Drawing.Size(216, 26);
            this.nrFvatEdit.StyleController = this.layoutControl3;
            this.nrFvatEdit.TabIndex = 4;
            // 
            // terminPlatnosciDateEdit2
            // 
            this.terminPlatnosciDateEdit2.EditValue = null;
            this.terminPlatnosciDateEdit2.Location = new System.Drawing.Point(312, 93);
            this.terminPlatnosciDateEdit2.MinimumSize = new System.Drawing.Size(100, 0);
            this.terminPlatnosciDateEdit2.Name = "terminPlatnosciDateEdit2";
            this.terminPlatnosciDateEdit2.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.terminPlatnosciDateEdit2.Properties.Appearance.Options.UseFont = true;
            this.terminPlatnosciDateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.terminPlatnosciDateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.terminPlatnosciDateEdit2.Size = new System.Drawing.Size(100, 26);
            this.terminPlatnosciDateEdit2.StyleController = this.layoutControl3;
            this.terminPlatnosciDateEdit2.TabIndex = 11;
            // 
            // typDokComboBoxEdit
            // 
            this.typDokComboBoxEdit.EditValue = "";
            this.typDokComboBoxEdit.Location = new System.Drawing.Point(649, 3);
            this.typDokComboBoxEdit.Name = "typDokComboBoxEdit";
            this.typDokComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.typDokComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.typDokComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typDokComboBoxEdit.Size = new System.Drawing.Size(101, 26);
            this.typDokComboBoxEdit.StyleController = this.layoutControl3;
            this.typDokComboBoxEdit.TabIndex = 12;
            this.typDokComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.TypDokComboBoxEdit_SelectedIndexChanged);
            // 
            // walutaComboBoxEdit1
            // 
            this.walutaComboBoxEdit1.Location = new System.Drawing.Point(423, 33);
            this.walutaComboBoxEdit1.Margin = new System.Windows.Forms.Padding(0);
            this.walutaComboBoxEdit1.Name = "walutaComboBoxEdit1";
            this.walutaComboBoxEdit1.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.walutaComboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.walutaComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walutaComboBoxEdit1.Size = new System.Drawing.Size(70, 26);
            this.walutaComboBoxEdit1.StyleController = this.layoutControl3;
            this.walutaComboBoxEdit1.TabIndex = 13;
            this.walutaComboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.WalutaComboBoxEdit1_SelectedIndexChanged);
            // 
            // kursTextEdit
            // 
            this.kursTextEdit.EditValue = "1";
            this.kursTextEdit.Location = new System.Drawing.Point(532, 33);
            this.kursTextEdit.Name = "kursTextEdit";
            this.kursTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kursTextEdit.Properties.Appearance.Options.UseFont = true;
            this.kursTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.kursTextEdit.Size = new System.Drawing.Size(50, 26);
            this.kursTextEdit.StyleController = this.layoutControl3;
            this.kursTextEdit.TabIndex = 14;
            // 
            // dataKursuDateEdit1
            // 
            this.dataKursuDateEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataKursuDateEdit1.EditValue = null;
            this.dataKursuDateEdit1.Location = new System.Drawing.Point(660, 33);
            this.dataKursuDateEdit1.MinimumSize = new System.Drawing.Size(90, 0);
            this.dataKursuDateEdit1.Name = "dataKursuDateEdit1";
            this.dataKursuDateEdit1.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataKursuDateEdit1.Properties.Appearance.Options.UseFont = true;
            this.dataKursuDateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataKursuDateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataKursuDateEdit1.Size = new System.Drawing.Size(90, 26);
            this.dataKursuDateEdit1.StyleController = this.layoutControl3;
            this.dataKursuDateEdit1.TabIndex = 15;
            this.dataKursuDateEdit1.ToolTip = "Data kursu nie może być późniejsza niż data dokumentu. Domyślnie jest to data dokumentu. ";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.walutaLayoutControlItem,
            this.dataWpluwyLayoutControl,
            this.layoutControlItem11,
            this.layoutControlItem27,
            this.terminPlatnosciLayoutControlItem26,
            this.layoutControlItem8,
            this.layoutControlItem26,
            this.typDokumentuControlItem,
            this.DataKursuLayoutControlItem});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup3.Size = new System.Drawing.Size(753, 126);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.nrFvatEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(344, 30);
            this.layoutControlItem7.Text = "Numer dokumentu:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(121, 18);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.trescEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(370, 30);
            this.layoutControlItem9.Text = "Treść:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(35, 18);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.dataWprowadzeniaEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(228, 30);
            this.layoutControlItem10.Text = "Data wprowadzenia:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(121, 18);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.dataOperacjiGospEdit;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(198, 34);
            this.layoutControlItem12.Text = "Data op. gosp.:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(89, 18);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // walutaLayoutControlItem
            // 
            this.walutaLayoutControlItem.Control = this.walutaComboBoxEdit1;
            this.walutaLayoutControlItem.Location = new System.Drawing.Point(370, 30);
            this.walutaLayoutControlItem.Name = "walutaLayoutControlItem";
            this.walutaLayoutControlItem.Size = new System.Drawing.Size(124, 30);
            this.walutaLayoutControlItem.Text = "Waluta:";
            this.walutaLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.walutaLayoutControlItem.TextSize = new System.Drawing.Size(45, 18);
            this.walutaLayoutControlItem.TextToControlDistance = 5;
            // 
            // dataWpluwyLayoutControl
            // 
            this.dataWpluwyLayoutControl.Control = this.dataWplywuEdit;
            this.dataWpluwyLayoutControl.Location = new System.Drawing.Point(228, 60);
            this.dataWpluwyLayoutControl.Name = "dataWpluwyLayoutControl";
            this.dataWpluwyLayoutControl.Size = new System.Drawing.Size(268, 30);
            this.dataWpluwyLayoutControl.Text = "Data wpływu:";
            this.dataWpluwyLayoutControl.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.dataWpluwyLayoutControl.TextSize = new System.Drawing.Size(81, 18);
            this.dataWpluwyLayoutControl.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.dataDokumentuEdit;
            this.layoutControlItem11.Location = new System.Drawing.Point(496, 60);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(255, 30);
            this.layoutControlItem11.Text = "Data dok:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(57, 18);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.atrJpkInput;
            this.layoutControlItem27.CustomizationFormText = "Artybuty JPK_V:";
            this.layoutControlItem27.Location = new System.Drawing.Point(413, 90);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(338, 34);
            this.layoutControlItem27.Text = "Artybuty JPK_V:";
            this.layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(99, 18);
            this.layoutControlItem27.TextToControlDistance = 5;
            // 
            // terminPlatnosciLayoutControlItem26
            // 
            this.terminPlatnosciLayoutControlItem26.Control = this.terminPlatnosciDateEdit2;
            this.terminPlatnosciLayoutControlItem26.Location = new System.Drawing.Point(198, 90);
            this.terminPlatnosciLayoutControlItem26.Name = "terminPlatnosciLayoutControlItem26";
            this.terminPlatnosciLayoutControlItem26.Size = new System.Drawing.Size(215, 34);
            this.terminPlatnosciLayoutControlItem26.Text = "Termin płatności: ";
            this.terminPlatnosciLayoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.terminPlatnosciLayoutControlItem26.TextSize = new System.Drawing.Size(106, 18);
            this.terminPlatnosciLayoutControlItem26.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.nrEwidencyjnyEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(344, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(178, 30);
            this.layoutControlItem8.Text = "Nr ewidencyjny:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(121, 18);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.kursTextEdit;
            this.layoutControlItem26.Location = new System.Drawing.Point(494, 30);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(89, 30);
            this.layoutControlItem26.Text = "Kurs:";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(30, 18);
            this.layoutControlItem26.TextToControlDistance = 5;
            // 
            // typDokumentuControlItem
            // 
            this.typDokumentuControlItem.Control = this.typDokComboBoxEdit;
            this.typDokumentuControlItem.Location = new System.Drawing.Point(522, 0);
            this.typDokumentuControlItem.Name = "typDokumentuControlItem";
            this.typDokumentuControlItem.Size = new System.Drawing.Size(229, 30);
            this.typDokumentuControlItem.Text = "Typ dokumentu:";
            this.typDokumentuControlItem.TextSize = new System.Drawing.Size(121, 18);
            // 
            // DataKursuLayoutControlItem
            // 
            this.DataKursuLayoutControlItem.Control = this.dataKursuDateEdit1;
            this.DataKursuLayoutControlItem.Location = new System.Drawing.Point(583, 30);
            this.DataKursuLayoutControlItem.Name = "DataKursuLayoutControlItem";
            this.DataKursuLayoutControlItem.Size = new System.Drawing.Size(168, 30);
            this.DataKursuLayoutControlItem.Text = "Data Kursu:";
            this.DataKursuLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.DataKursuLayoutControlItem.TextSize = new System.Drawing.Size(69, 18);
            this.DataKursuLayoutControlItem.TextToControlDistance = 5;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.podst_dane_faktury_1;
            this.groupControl1.Controls.Add(this.layoutControl2);
            buttonImageOptions1.Image = global::Common.Scan.View.Properties.Resources.PLATFORMA_Synchronizuj_Listę_Klientów;
            this.groupControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Lista kontrahentów", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "KntList", -1)});
            this.groupControl1.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(757, 63);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Dane kontrahenta";
            this.groupControl1.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.GroupControl1_CustomButtonClick);
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.kontrahentInput1);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 23);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(509, 279, 743, 577);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(753, 38);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // kontrahentInput1
            // 
            this.kontrahentInput1.Context = null;
            this.kontrahentInput1.KontrahentKodNip = "";
            this.kontrahentInput1.Location = new System.Drawing.Point(79, 3);
            this.kontrahentInput1.Name = "kontrahentInput1";
            this.kontrahentInput1.Size = new System.Drawing.Size(671, 32);
            this.kontrahentInput1.TabIndex = 1;
            this.kontrahentInput1.KontrahentChangeEventHandler += new Common.Scan.Events.KontrahentChangeDelegate(this.KontrahentInput1_KontrahentChangeEventHandler);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem28});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup2.Size = new System.Drawing.Size(753, 38);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.layoutControlItem28.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem28.Control = this.kontrahentInput1;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(751, 36);
            this.layoutControlItem28.Text = "Kontrahent:";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(73, 17);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem13,
            this.layoutControlItem17});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(763, 822);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.groupControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 67);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(172, 67);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(761, 67);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.groupControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 155);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 155);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(761, 155);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.groupControl4;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 222);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(761, 270);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.groupControl5;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 492);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(761, 328);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // kontrahentItemBindingSource
            // 
            this.kontrahentItemBindingSource.DataSource = typeof(Meltalix.Data.Items.KontrahentItem);
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.simpleButton2);
            this.layoutControl4.Controls.Add(this.simpleButton1);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(2, 25);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(749, 169);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(3, 145);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(369, 22);
            this.simpleButton2.StyleController = this.layoutControl4;
            this.simpleButton2.TabIndex = 6;
            this.simpleButton2.Text = "simpleButton2";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(376, 145);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(370, 22);
            this.simpleButton1.StyleController = this.layoutControl4;
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "simpleButton1";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup4.Size = new System.Drawing.Size(749, 169);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 1);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(747, 141);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.simpleButton1;
            this.layoutControlItem15.Location = new System.Drawing.Point(373, 142);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(374, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.simpleButton2;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 142);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(373, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(747, 1);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // BaseSymfoniaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "BaseSymfoniaControl";
            this.Size = new System.Drawing.Size(765, 852);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoDetailsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaVatFiKBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwyPozycjiItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abcdItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEditItem.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okresEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jpkItemCheckedComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodJPKVatItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataWplywuEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWplywuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacjiGospEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOperacjiGospEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDokumentuEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDokumentuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWprowadzeniaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWprowadzeniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trescEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrEwidencyjnyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrFvatEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminPlatnosciDateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminPlatnosciDateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typDokComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kursTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursuDateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursuDateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWpluwyLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminPlatnosciLayoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typDokumentuControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataKursuLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TextEdit nrEwidencyjnyEdit;
        private DevExpress.XtraEditors.TextEdit nrFvatEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit trescEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DateEdit dataWprowadzeniaEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.DateEdit dataWplywuEdit;
        private DevExpress.XtraEditors.DateEdit dataOperacjiGospEdit;
        private DevExpress.XtraEditors.DateEdit dataDokumentuEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem dataWpluwyLayoutControl;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraGrid.GridControl pozycjeGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView pozycjeView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton deletePozButton;
        private DevExpress.XtraEditors.SimpleButton addPozButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.BindingSource pozycjaVatFiKBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colNazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colStawkaVat;
        private DevExpress.XtraGrid.Columns.GridColumn colABCD;
        private DevExpress.XtraGrid.Columns.GridColumn colKwotaNetto;
        private DevExpress.XtraGrid.Columns.GridColumn colKwotaVat;
        private DevExpress.XtraGrid.Columns.GridColumn colKwotaBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colOkres;
        protected DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_ErrorProvider;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit nazwyPozycjiItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit stawkaVatItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit abcdItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit okresEditItem;
        private DevExpress.XtraGrid.GridControl kontaGrid;
        private System.Windows.Forms.BindingSource kontoItemBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView kontoDetailsView;
        private DevExpress.XtraGrid.Views.Grid.GridView kontaView;
        private DevExpress.XtraGrid.Columns.GridColumn colOpis;
        private DevExpress.XtraGrid.Columns.GridColumn colStrona;
        private DevExpress.XtraGrid.Columns.GridColumn colKonto;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox kontoListItem;
        private DevExpress.XtraGrid.Columns.GridColumn colKwota;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.SimpleButton addKontoButton;
        private DevExpress.XtraEditors.SimpleButton deleteKontoButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton deleteElemButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private System.Windows.Forms.BindingSource kontrahentItemBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit kontaItemLookUpEdit1;
        private System.Windows.Forms.BindingSource kontaListBindingSource;
        private DevExpress.XtraEditors.DateEdit terminPlatnosciDateEdit2;
        private DevExpress.XtraLayout.LayoutControlItem terminPlatnosciLayoutControlItem26;
        private DevExpress.XtraEditors.ComboBoxEdit typDokComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem typDokumentuControlItem;
        private DevExpress.XtraGrid.Columns.GridColumn colJpkVat;
        private DevExpress.XtraEditors.ComboBoxEdit walutaComboBoxEdit1;
        private DevExpress.XtraEditors.TextEdit kursTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem walutaLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.DateEdit dataKursuDateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem DataKursuLayoutControlItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit jpkItemCheckedComboBoxEdit;
        protected System.Windows.Forms.BindingSource kodJPKVatItemBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        protected Common.Scan.View.Inputs.KodyJpkInput atrJpkInput;
        private Common.Scan.View.Inputs.KontrahentInput kontrahentInput1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraGrid.Columns.GridColumn colUsluga;
        private DevExpress.XtraGrid.Columns.GridColumn colUE;
    }
}

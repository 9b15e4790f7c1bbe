namespace Common.Scan.View.ViewControl.Insert
{
    partial class BaseInsertDekretControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl kontaGroupControl4;
        protected DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraEditors.SimpleButton pobierzKwotyButton2;
        private DevExpress.XtraEditors.TextEdit nrDekretuTextEdit1;
        protected DevExpress.XtraEditors.ComboBoxEdit typDekretuComboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton addKontoButton;
        private DevExpress.XtraEditors.SimpleButton deleteKontoButton;
        private DevExpress.XtraGrid.Columns.GridColumn kontoGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit kontaLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn kwotaPlnColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit kwotaPlnTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn kwotaWalutaColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit kwotaWalutaTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn stronaColumn;
        private DevExpress.XtraGrid.Columns.GridColumn opisColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit opisTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn typColumn5;
        protected DevExpress.XtraEditors.CheckEdit dekretCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private System.Windows.Forms.BindingSource kontrahentItemBindingSource;
        private System.Windows.Forms.BindingSource planyKontBindingSource;
        protected System.Windows.Forms.BindingSource kontoItemBindingSource;
        protected DevExpress.XtraGrid.GridControl kontaGrid;
        protected DevExpress.XtraGrid.Views.Grid.GridView kontaView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseInsertDekretControl));
            this.kontaGroupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
            this.pobierzKwotyButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.nrDekretuTextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.typDekretuComboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.addKontoButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteKontoButton = new DevExpress.XtraEditors.SimpleButton();
            this.kontaGrid = new DevExpress.XtraGrid.GridControl();
            this.kontoItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kontaView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.kontoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kontaLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.planyKontBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kwotaPlnColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kwotaPlnTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.kwotaWalutaColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kwotaWalutaTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.stronaColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.opisColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.opisTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.typColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dekretCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.kontrahentItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datyLayout)).BeginInit();
            this.datyLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGroupControl)).BeginInit();
            this.pozycjeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daneGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.niePodlegaKsiegowaniuCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fvatNrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRejEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ewidencjaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakupuEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakupuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczajPoZaplaceniuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacRozlEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokRozlEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaVatBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uwagiEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatRozlPrzezUslugobiorceCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PozycjeVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oznaczenieLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaGroupControl4)).BeginInit();
            this.kontaGroupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            this.layoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrDekretuTextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typDekretuComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planyKontBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kwotaPlnTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kwotaWalutaTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dekretCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2845, 68, 789, 566);
            this.layoutControl1.Controls.SetChildIndex(this.daneGroupControl, 0);
            this.layoutControl1.Controls.SetChildIndex(this.xtraTabControl2, 0);
            // 
            // datyLayout
            // 
            this.datyLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2622, 166, 650, 400);
            this.datyLayout.Controls.SetChildIndex(this.dataDekretacjiEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.terminEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.dataOtrzymaniaEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.dataWystawieniaEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.dataZakupuEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.odliczajPoZaplaceniuEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.miesiacRozlEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.rokRozlEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.dataZaplatyEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.terminCheck, 0);
            this.datyLayout.Controls.SetChildIndex(this.dniEdit, 0);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup4.AppearanceItemCaption.Options.UseFont = true;
            // 
            // pozycjeGroupControl
            // 
            this.pozycjeGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.pozycjeGroupControl.AppearanceCaption.Options.UseFont = true;
            this.pozycjeGroupControl.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pozycjeGroupControl.CaptionImageOptions.Image")));
            this.pozycjeGroupControl.ShowCaption = false;
            this.pozycjeGroupControl.Size = new System.Drawing.Size(672, 226);
            // 
            // pozycjeGrid
            // 
            gridLevelNode1.RelationName = "PozycjeWaluta";
            this.pozycjeGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.pozycjeGrid.Location = new System.Drawing.Point(2, 2);
            this.pozycjeGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.currencyItem,
            this.stawkaVatItem,
            this.rodzajItem});
            this.pozycjeGrid.Size = new System.Drawing.Size(668, 222);
            // 
            // pozycjeView
            // 
            this.pozycjeView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.pozycjeView.Appearance.FooterPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.pozycjeView.Appearance.HeaderPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.pozycjeView.Appearance.Row.Options.UseFont = true;
            this.pozycjeView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this.pozycjeView.OptionsDetail.EnableMasterViewMode = false;
            this.pozycjeView.OptionsView.ShowFooter = true;
            this.pozycjeView.OptionsView.ShowGroupPanel = false;
            // 
            // currencyItem
            // 
            this.currencyItem.Mask.EditMask = "f2";
            this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
            // 
            // stawkaVatItem
            // 
            this.stawkaVatItem.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.stawkaVatItem.Appearance.Options.UseFont = true;
            this.stawkaVatItem.Appearance.Options.UseTextOptions = true;
            this.stawkaVatItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.stawkaVatItem.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.stawkaVatItem.AppearanceDropDown.Options.UseFont = true;
            this.stawkaVatItem.AppearanceDropDown.Options.UseTextOptions = true;
            this.stawkaVatItem.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // daneGroupControl
            // 
            this.daneGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.daneGroupControl.AppearanceCaption.Options.UseFont = true;
            this.daneGroupControl.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("daneGroupControl.CaptionImageOptions.Image")));
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceItemCaption.Options.UseFont = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(7, 125);
            this.panelControl1.Size = new System.Drawing.Size(660, 21);
            // 
            // niePodlegaKsiegowaniuCheck
            // 
            this.niePodlegaKsiegowaniuCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.niePodlegaKsiegowaniuCheck.Properties.Appearance.Options.UseFont = true;
            // 
            // opisEdit
            // 
            this.opisEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.opisEdit.Properties.Appearance.Options.UseFont = true;
            this.opisEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.opisEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            // 
            // fvatNrEdit
            // 
            this.fvatNrEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fvatNrEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // nrRejEdit
            // 
            this.nrRejEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrRejEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // kategoriaEdit
            // 
            this.kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaEdit.EditValueChanged += new System.EventHandler(this.KategoriaEdit_EditValueChanged);
            // 
            // ewidencjaEdit
            // 
            this.ewidencjaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ewidencjaEdit.Properties.Appearance.Options.UseFont = true;
            this.ewidencjaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.ewidencjaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.ewidencjaEdit.EditValueChanged += new System.EventHandler(this.EwidencjaEdit_EditValueChanged);
            // 
            // dataOtrzymaniaEdit
            // 
            this.dataOtrzymaniaEdit.EditValue = null;
            this.dataOtrzymaniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataOtrzymaniaEdit.Properties.Appearance.Options.UseFont = true;
            this.dataOtrzymaniaEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataOtrzymaniaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataOtrzymaniaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // dataWystawieniaEdit
            // 
            this.dataWystawieniaEdit.EditValue = null;
            this.dataWystawieniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataWystawieniaEdit.Properties.Appearance.Options.UseFont = true;
            this.dataWystawieniaEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataWystawieniaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataWystawieniaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataWystawieniaEdit.Size = new System.Drawing.Size(106, 26);
            // 
            // dataZakupuEdit
            // 
            this.dataZakupuEdit.EditValue = null;
            this.dataZakupuEdit.Location = new System.Drawing.Point(525, 5);
            this.dataZakupuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataZakupuEdit.Properties.Appearance.Options.UseFont = true;
            this.dataZakupuEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataZakupuEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataZakupuEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataZakupuEdit.Size = new System.Drawing.Size(144, 26);
            // 
            // odliczajPoZaplaceniuEdit
            // 
            this.odliczajPoZaplaceniuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.odliczajPoZaplaceniuEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // miesiacRozlEdit
            // 
            this.miesiacRozlEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.miesiacRozlEdit.Properties.Appearance.Options.UseFont = true;
            this.miesiacRozlEdit.Properties.Mask.EditMask = "N00";
            // 
            // rokRozlEdit
            // 
            this.rokRozlEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rokRozlEdit.Properties.Appearance.Options.UseFont = true;
            this.rokRozlEdit.Properties.Mask.EditMask = "f0";
            this.rokRozlEdit.Properties.Mask.ShowPlaceHolders = false;
            // 
            // dataZaplatyEdit
            // 
            this.dataZaplatyEdit.EditValue = null;
            this.dataZaplatyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataZaplatyEdit.Properties.Appearance.Options.UseFont = true;
            this.dataZaplatyEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataZaplatyEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataZaplatyEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // terminEdit
            // 
            this.terminEdit.EditValue = null;
            this.terminEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.terminEdit.Properties.Appearance.Options.UseFont = true;
            this.terminEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.terminEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.terminEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // terminCheck
            // 
            this.terminCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.terminCheck.Properties.Appearance.Options.UseFont = true;
            // 
            // dniEdit
            // 
            this.dniEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dniEdit.Properties.Appearance.Options.UseFont = true;
            this.dniEdit.Properties.Mask.EditMask = "f0";
            // 
            // uwagiEdit
            // 
            this.uwagiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uwagiEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // dataWystawieniaLayoutControl
            // 
            this.dataWystawieniaLayoutControl.Size = new System.Drawing.Size(222, 30);
            // 
            // kursLabel
            // 
            this.kursLabel.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.kursLabel.Appearance.Options.UseFont = true;
            this.kursLabel.Appearance.Options.UseTextOptions = true;
            this.kursLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // 
            // dataKursyEdit
            // 
            this.dataKursyEdit.EditValue = null;
            this.dataKursyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataKursyEdit.Properties.Appearance.Options.UseFont = true;
            this.dataKursyEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataKursyEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataKursyEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            // 
            // walutaEdit
            // 
            this.walutaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.walutaEdit.Properties.Appearance.Options.UseFont = true;
            this.walutaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.walutaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            // 
            // vatRozlPrzezUslugobiorceCheck
            // 
            this.vatRozlPrzezUslugobiorceCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.vatRozlPrzezUslugobiorceCheck.Properties.Appearance.Options.UseFont = true;
            // 
            // kontrahentInput
            // 
            this.kontrahentInput.Appearance.Font = new System.Drawing.Font("Ubuntu", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kontrahentInput.Appearance.Options.UseFont = true;
            // 
            // PozycjeVat
            // 
            this.PozycjeVat.Size = new System.Drawing.Size(676, 270);
            // 
            // oznaczenieLookUpEdit
            // 
            this.oznaczenieLookUpEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.oznaczenieLookUpEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.kontaGroupControl4);
            this.xtraTabPage2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage2.ImageOptions.Image")));
            this.xtraTabPage2.Size = new System.Drawing.Size(676, 270);
            // 
            // dataDekretacjiEdit
            // 
            this.dataDekretacjiEdit.EditValue = null;
            this.dataDekretacjiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataDekretacjiEdit.Properties.Appearance.Options.UseFont = true;
            this.dataDekretacjiEdit.Size = new System.Drawing.Size(100, 26);
            this.dataDekretacjiEdit.Visible = true;
            // 
            // dataDekretacjiLayoutControlItem
            // 
            this.dataDekretacjiLayoutControlItem.Enabled = false;
            this.dataDekretacjiLayoutControlItem.Size = new System.Drawing.Size(199, 33);
            this.dataDekretacjiLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(482, 60);
            this.emptySpaceItem1.Size = new System.Drawing.Size(186, 33);
            // 
            // kontaGroupControl4
            // 
            this.kontaGroupControl4.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.kontaGroupControl4.AppearanceCaption.Options.UseFont = true;
            this.kontaGroupControl4.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.platności_1;
            this.kontaGroupControl4.Controls.Add(this.layoutControl7);
            this.kontaGroupControl4.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.kontaGroupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kontaGroupControl4.Location = new System.Drawing.Point(0, 0);
            this.kontaGroupControl4.Name = "kontaGroupControl4";
            this.kontaGroupControl4.ShowCaption = false;
            this.kontaGroupControl4.Size = new System.Drawing.Size(676, 270);
            this.kontaGroupControl4.TabIndex = 11;
            this.kontaGroupControl4.Text = "Księgowość kontowa";
            // 
            // layoutControl7
            // 
            this.layoutControl7.Controls.Add(this.pobierzKwotyButton2);
            this.layoutControl7.Controls.Add(this.nrDekretuTextEdit1);
            this.layoutControl7.Controls.Add(this.typDekretuComboBoxEdit1);
            this.layoutControl7.Controls.Add(this.simpleButton4);
            this.layoutControl7.Controls.Add(this.addKontoButton);
            this.layoutControl7.Controls.Add(this.deleteKontoButton);
            this.layoutControl7.Controls.Add(this.kontaGrid);
            this.layoutControl7.Controls.Add(this.dekretCheckEdit);
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem40});
            this.layoutControl7.Location = new System.Drawing.Point(2, 2);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2383, 101, 1008, 701);
            this.layoutControl7.Root = this.layoutControlGroup9;
            this.layoutControl7.Size = new System.Drawing.Size(672, 266);
            this.layoutControl7.TabIndex = 5;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // pobierzKwotyButton2
            // 
            this.pobierzKwotyButton2.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.pobierzKwotyButton2.Appearance.Options.UseFont = true;
            this.pobierzKwotyButton2.Enabled = false;
            this.pobierzKwotyButton2.Location = new System.Drawing.Point(307, 238);
            this.pobierzKwotyButton2.MaximumSize = new System.Drawing.Size(95, 0);
            this.pobierzKwotyButton2.Name = "pobierzKwotyButton2";
            this.pobierzKwotyButton2.Size = new System.Drawing.Size(95, 23);
            this.pobierzKwotyButton2.StyleController = this.layoutControl7;
            this.pobierzKwotyButton2.TabIndex = 12;
            this.pobierzKwotyButton2.Text = "Pobierz kwoty";
            this.pobierzKwotyButton2.Click += new System.EventHandler(this.PobierzKwotyButton2_Click);
            // 
            // nrDekretuTextEdit1
            // 
            this.nrDekretuTextEdit1.Enabled = false;
            this.nrDekretuTextEdit1.Location = new System.Drawing.Point(265, 238);
            this.nrDekretuTextEdit1.Name = "nrDekretuTextEdit1";
            this.nrDekretuTextEdit1.Size = new System.Drawing.Size(38, 20);
            this.nrDekretuTextEdit1.StyleController = this.layoutControl7;
            this.nrDekretuTextEdit1.TabIndex = 11;
            // 
            // typDekretuComboBoxEdit1
            // 
            this.typDekretuComboBoxEdit1.Location = new System.Drawing.Point(206, 238);
            this.typDekretuComboBoxEdit1.Name = "typDekretuComboBoxEdit1";
            this.typDekretuComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typDekretuComboBoxEdit1.Size = new System.Drawing.Size(55, 20);
            this.typDekretuComboBoxEdit1.StyleController = this.layoutControl7;
            this.typDekretuComboBoxEdit1.TabIndex = 10;
            this.typDekretuComboBoxEdit1.EditValueChanged += new System.EventHandler(this.TypDekretuComboBoxEdit1_SelectedIndexChanged);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Location = new System.Drawing.Point(106, 322);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(92, 25);
            this.simpleButton4.StyleController = this.layoutControl7;
            this.simpleButton4.TabIndex = 8;
            this.simpleButton4.Text = "Usuń element";
            // 
            // addKontoButton
            // 
            this.addKontoButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.addKontoButton.Appearance.Options.UseFont = true;
            this.addKontoButton.Enabled = false;
            this.addKontoButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.dodaj_nową_pozycję_;
            this.addKontoButton.Location = new System.Drawing.Point(541, 238);
            this.addKontoButton.Name = "addKontoButton";
            this.addKontoButton.Size = new System.Drawing.Size(126, 23);
            this.addKontoButton.StyleController = this.layoutControl7;
            this.addKontoButton.TabIndex = 6;
            this.addKontoButton.Text = "Dodaj konto";
            this.addKontoButton.Click += new System.EventHandler(this.AddKontoButton_Click);
            // 
            // deleteKontoButton
            // 
            this.deleteKontoButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.deleteKontoButton.Appearance.Options.UseFont = true;
            this.deleteKontoButton.Enabled = false;
            this.deleteKontoButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.usuń_wybrane_pozycje_;
            this.deleteKontoButton.Location = new System.Drawing.Point(406, 238);
            this.deleteKontoButton.Name = "deleteKontoButton";
            this.deleteKontoButton.Size = new System.Drawing.Size(131, 23);
            this.deleteKontoButton.StyleController = this.layoutControl7;
            this.deleteKontoButton.TabIndex = 5;
            this.deleteKontoButton.Text = "Usuń konto";
            this.deleteKontoButton.Click += new System.EventHandler(this.DeleteKontoButton_Click);
            // 
            // kontaGrid
            // 
            this.kontaGrid.DataSource = this.kontoItemBindingSource;
            this.kontaGrid.Enabled = false;
            this.kontaGrid.Location = new System.Drawing.Point(5, 5);
            this.kontaGrid.MainView = this.kontaView;
            this.kontaGrid.Name = "kontaGrid";
            this.kontaGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.kontaLookUpEdit,
            this.kwotaPlnTextEdit,
            this.kwotaWalutaTextEdit,
            this.opisTextEdit});
            this.kontaGrid.Size = new System.Drawing.Size(662, 229);
            this.kontaGrid.TabIndex = 4;
            this.kontaGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.kontaView});
            // 
            // kontoItemBindingSource
            // 
            this.kontoItemBindingSource.DataSource = typeof(Common.Insert.Classes.KontoItem);
            // 
            // kontaView
            // 
            this.kontaView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.kontaView.Appearance.HeaderPanel.Options.UseFont = true;
            this.kontaView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontaView.Appearance.Row.Options.UseFont = true;
            this.kontaView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.kontoGridColumn,
            this.kwotaPlnColumn,
            this.kwotaWalutaColumn,
            this.stronaColumn,
            this.opisColumn,
            this.typColumn5});
            this.kontaView.GridControl = this.kontaGrid;
            this.kontaView.IndicatorWidth = 40;
            this.kontaView.Name = "kontaView";
            this.kontaView.OptionsDetail.ShowDetailTabs = false;
            this.kontaView.OptionsView.ShowFooter = true;
            this.kontaView.OptionsView.ShowGroupPanel = false;
            this.kontaView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.KontaView_CellValueChanged);
            // 
            // kontoGridColumn
            // 
            this.kontoGridColumn.ColumnEdit = this.kontaLookUpEdit;
            this.kontoGridColumn.FieldName = "Konto";
            this.kontoGridColumn.Name = "kontoGridColumn";
            this.kontoGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Konto", "Razem Ma [PLN]:")});
            this.kontoGridColumn.Visible = true;
            this.kontoGridColumn.VisibleIndex = 0;
            // 
            // kontaLookUpEdit
            // 
            this.kontaLookUpEdit.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kontaLookUpEdit.Appearance.Options.UseFont = true;
            this.kontaLookUpEdit.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontaLookUpEdit.AppearanceDropDown.Options.UseFont = true;
            this.kontaLookUpEdit.AppearanceDropDownHeader.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kontaLookUpEdit.AppearanceDropDownHeader.Options.UseFont = true;
            this.kontaLookUpEdit.AutoHeight = false;
            this.kontaLookUpEdit.AutoSearchColumnIndex = 1;
            this.kontaLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kontaLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Konto", "Nr konta"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.kontaLookUpEdit.DataSource = this.planyKontBindingSource;
            this.kontaLookUpEdit.DisplayMember = "Konto";
            this.kontaLookUpEdit.MaxLength = 50;
            this.kontaLookUpEdit.Name = "kontaLookUpEdit";
            this.kontaLookUpEdit.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.kontaLookUpEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.kontaLookUpEdit.ValueMember = "Konto";
            // 
            // planyKontBindingSource
            // 
            this.planyKontBindingSource.DataSource = typeof(Common.Insert.Classes.KontoKsiegowe);
            // 
            // kwotaPlnColumn
            // 
            this.kwotaPlnColumn.Caption = "Kwota w PLN";
            this.kwotaPlnColumn.ColumnEdit = this.kwotaPlnTextEdit;
            this.kwotaPlnColumn.FieldName = "Kwota";
            this.kwotaPlnColumn.Name = "kwotaPlnColumn";
            this.kwotaPlnColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Kwota", "{0:0.##}")});
            this.kwotaPlnColumn.Visible = true;
            this.kwotaPlnColumn.VisibleIndex = 1;
            // 
            // kwotaPlnTextEdit
            // 
            this.kwotaPlnTextEdit.AutoHeight = false;
            this.kwotaPlnTextEdit.DisplayFormat.FormatString = "{0:0.####}";
            this.kwotaPlnTextEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kwotaPlnTextEdit.EditFormat.FormatString = "{0:0.####}";
            this.kwotaPlnTextEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kwotaPlnTextEdit.Name = "kwotaPlnTextEdit";
            this.kwotaPlnTextEdit.EditValueChanged += new System.EventHandler(this.KwotaPlnTextEdit_EditValueChanged);
            // 
            // kwotaWalutaColumn
            // 
            this.kwotaWalutaColumn.Caption = "Kwota w walucie";
            this.kwotaWalutaColumn.ColumnEdit = this.kwotaWalutaTextEdit;
            this.kwotaWalutaColumn.FieldName = "KwotaWaluta";
            this.kwotaWalutaColumn.Name = "kwotaWalutaColumn";
            this.kwotaWalutaColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "KwotaWaluta", "Razem Wn [PLN]:")});
            this.kwotaWalutaColumn.Visible = true;
            this.kwotaWalutaColumn.VisibleIndex = 2;
            // 
            // kwotaWalutaTextEdit
            // 
            this.kwotaWalutaTextEdit.AutoHeight = false;
            this.kwotaWalutaTextEdit.DisplayFormat.FormatString = "{0:0.####}";
            this.kwotaWalutaTextEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kwotaWalutaTextEdit.EditFormat.FormatString = "{0:0.####}";
            this.kwotaWalutaTextEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.kwotaWalutaTextEdit.Name = "kwotaWalutaTextEdit";
            this.kwotaWalutaTextEdit.EditValueChanged += new System.EventHandler(this.KwotaWalutaRepositoryItemTextEdit_EditValueChanged);
            // 
            // stronaColumn
            // 
            this.stronaColumn.FieldName = "Strona";
            this.stronaColumn.Name = "stronaColumn";
            this.stronaColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Strona", "0")});
            this.stronaColumn.Visible = true;
            this.stronaColumn.VisibleIndex = 3;
            // 
            // opisColumn
            // 
            this.opisColumn.ColumnEdit = this.opisTextEdit;
            this.opisColumn.FieldName = "Opis";
            this.opisColumn.Name = "opisColumn";
            this.opisColumn.Visible = true;
            this.opisColumn.VisibleIndex = 4;
            // 
            // opisTextEdit
            // 
            this.opisTextEdit.AutoHeight = false;
            this.opisTextEdit.MaxLength = 255;
            this.opisTextEdit.Name = "opisTextEdit";
            // 
            // typColumn5
            // 
            this.typColumn5.Caption = "Typ kwoty";
            this.typColumn5.FieldName = "Typ";
            this.typColumn5.Name = "typColumn5";
            this.typColumn5.Visible = true;
            this.typColumn5.VisibleIndex = 5;
            // 
            // dekretCheckEdit
            // 
            this.dekretCheckEdit.Location = new System.Drawing.Point(5, 238);
            this.dekretCheckEdit.Name = "dekretCheckEdit";
            this.dekretCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dekretCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.dekretCheckEdit.Properties.Caption = "Odblokuj dekretacje";
            this.dekretCheckEdit.Size = new System.Drawing.Size(155, 21);
            this.dekretCheckEdit.StyleController = this.layoutControl7;
            this.dekretCheckEdit.TabIndex = 9;
            this.dekretCheckEdit.ToolTip = "Po odblokowaniu tworzony jest dekret w programie Rewizor. \r\nAutomatyczna aktualizacja kont oraz kwot jest dostępny tylko jeśli dekretacja jest zablokowana.";
            this.dekretCheckEdit.CheckedChanged += new System.EventHandler(this.DekretCheckEdit_CheckedChanged);
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.simpleButton4;
            this.layoutControlItem40.Location = new System.Drawing.Point(101, 317);
            this.layoutControlItem40.Name = "layoutControlItem24";
            this.layoutControlItem40.Size = new System.Drawing.Size(96, 29);
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextVisible = false;
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem41,
            this.layoutControlItem43,
            this.layoutControlItem44,
            this.layoutControlItem45,
            this.layoutControlItem23,
            this.layoutControlItem38,
            this.layoutControlItem42});
            this.layoutControlGroup9.Name = "Root";
            this.layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup9.Size = new System.Drawing.Size(672, 266);
            this.layoutControlGroup9.TextVisible = false;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.kontaGrid;
            this.layoutControlItem41.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem41.Name = "layoutControlItem4";
            this.layoutControlItem41.Size = new System.Drawing.Size(666, 233);
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.deleteKontoButton;
            this.layoutControlItem43.Location = new System.Drawing.Point(401, 233);
            this.layoutControlItem43.MaxSize = new System.Drawing.Size(135, 27);
            this.layoutControlItem43.MinSize = new System.Drawing.Size(135, 27);
            this.layoutControlItem43.Name = "layoutControlItem19";
            this.layoutControlItem43.Size = new System.Drawing.Size(135, 27);
            this.layoutControlItem43.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.addKontoButton;
            this.layoutControlItem44.Location = new System.Drawing.Point(536, 233);
            this.layoutControlItem44.MaxSize = new System.Drawing.Size(130, 27);
            this.layoutControlItem44.MinSize = new System.Drawing.Size(130, 27);
            this.layoutControlItem44.Name = "layoutControlItem20";
            this.layoutControlItem44.Size = new System.Drawing.Size(130, 27);
            this.layoutControlItem44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem44.TextVisible = false;
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.dekretCheckEdit;
            this.layoutControlItem45.Location = new System.Drawing.Point(0, 233);
            this.layoutControlItem45.Name = "item0";
            this.layoutControlItem45.Size = new System.Drawing.Size(159, 27);
            this.layoutControlItem45.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem45.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.typDekretuComboBoxEdit1;
            this.layoutControlItem23.Location = new System.Drawing.Point(159, 233);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(101, 27);
            this.layoutControlItem23.Text = "Rejestr:";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(39, 13);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.nrDekretuTextEdit1;
            this.layoutControlItem38.Location = new System.Drawing.Point(260, 233);
            this.layoutControlItem38.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(42, 27);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem38.Text = "Nr:";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.pobierzKwotyButton2;
            this.layoutControlItem42.Location = new System.Drawing.Point(302, 233);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(99, 27);
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // kontrahentItemBindingSource
            // 
            this.kontrahentItemBindingSource.DataSource = typeof(Meltalix.Data.Items.KontrahentItem);
            // 
            // BaseInsertDekretControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BaseInsertDekretControl";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datyLayout)).EndInit();
            this.datyLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGroupControl)).EndInit();
            this.pozycjeGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daneGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.niePodlegaKsiegowaniuCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fvatNrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRejEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ewidencjaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakupuEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakupuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczajPoZaplaceniuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacRozlEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokRozlEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaVatBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uwagiEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatRozlPrzezUslugobiorceCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PozycjeVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oznaczenieLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaGroupControl4)).EndInit();
            this.kontaGroupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nrDekretuTextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typDekretuComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.planyKontBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kwotaPlnTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kwotaWalutaTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dekretCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

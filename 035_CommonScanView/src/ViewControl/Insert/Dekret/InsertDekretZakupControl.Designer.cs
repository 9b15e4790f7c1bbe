namespace Common.Scan.View.ViewControl.Insert.Dekret
{
    partial class InsertDekretZakupControl
    {
        private System.ComponentModel.IContainer components;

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
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit kontaLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit kwotaPlnTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit kwotaWalutaTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit opisTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertDekretZakupControl));
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.przypadekSzczPitEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.przypadekSzczEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.odliczenieEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rodzajEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            this.layoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typDekretuComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dekretCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kontaLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kwotaPlnTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kwotaWalutaTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(opisTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaView)).BeginInit();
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
            this.panelControl1.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.przypadekSzczPitEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.przypadekSzczEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczenieEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl7
            // 
            this.layoutControl7.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2383, 101, 1008, 701);
            this.layoutControl7.Controls.SetChildIndex(this.kontaGrid, 0);
            this.layoutControl7.Controls.SetChildIndex(this.dekretCheckEdit, 0);
            this.layoutControl7.Controls.SetChildIndex(this.typDekretuComboBoxEdit1, 0);
            // 
            // dekretCheckEdit
            // 
            this.dekretCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dekretCheckEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // kontaLookUpEdit
            // 
            kontaLookUpEdit.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            kontaLookUpEdit.Appearance.Options.UseFont = true;
            kontaLookUpEdit.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            kontaLookUpEdit.AppearanceDropDown.Options.UseFont = true;
            kontaLookUpEdit.AppearanceDropDownHeader.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            kontaLookUpEdit.AppearanceDropDownHeader.Options.UseFont = true;
            kontaLookUpEdit.AutoHeight = false;
            kontaLookUpEdit.AutoSearchColumnIndex = 1;
            kontaLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            kontaLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Konto", "Nr konta"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            kontaLookUpEdit.DisplayMember = "Konto";
            kontaLookUpEdit.MaxLength = 50;
            kontaLookUpEdit.Name = "kontaLookUpEdit";
            kontaLookUpEdit.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            kontaLookUpEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            kontaLookUpEdit.ValueMember = "Konto";
            // 
            // kwotaPlnTextEdit
            // 
            kwotaPlnTextEdit.AutoHeight = false;
            kwotaPlnTextEdit.DisplayFormat.FormatString = "{0:0.####}";
            kwotaPlnTextEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            kwotaPlnTextEdit.EditFormat.FormatString = "{0:0.####}";
            kwotaPlnTextEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            kwotaPlnTextEdit.Name = "kwotaPlnTextEdit";
            // 
            // kwotaWalutaTextEdit
            // 
            kwotaWalutaTextEdit.AutoHeight = false;
            kwotaWalutaTextEdit.DisplayFormat.FormatString = "{0:0.####}";
            kwotaWalutaTextEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            kwotaWalutaTextEdit.EditFormat.FormatString = "{0:0.####}";
            kwotaWalutaTextEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            kwotaWalutaTextEdit.Name = "kwotaWalutaTextEdit";
            // 
            // opisTextEdit
            // 
            opisTextEdit.AutoHeight = false;
            opisTextEdit.MaxLength = 255;
            opisTextEdit.Name = "opisTextEdit";
            // 
            // kontaGrid
            // 
            this.kontaGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            kontaLookUpEdit,
            kwotaPlnTextEdit,
            kwotaWalutaTextEdit,
            opisTextEdit});
            // 
            // kontaView
            // 
            this.kontaView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.kontaView.Appearance.HeaderPanel.Options.UseFont = true;
            this.kontaView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kontaView.Appearance.Row.Options.UseFont = true;
            this.kontaView.OptionsDetail.ShowDetailTabs = false;
            this.kontaView.OptionsView.ShowFooter = true;
            this.kontaView.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2845, 68, 789, 566);
            this.layoutControl1.Size = new System.Drawing.Size(684, 725);
            this.layoutControl1.Controls.SetChildIndex(this.daneGroupControl, 0);
            this.layoutControl1.Controls.SetChildIndex(this.xtraTabControl2, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Size = new System.Drawing.Size(684, 725);
            // 
            // datyLayout
            // 
            this.datyLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2622, 166, 650, 400);
            this.datyLayout.Size = new System.Drawing.Size(674, 100);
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
            this.layoutControlGroup4.Size = new System.Drawing.Size(674, 100);
            // 
            // pozycjeGroupControl
            // 
            this.pozycjeGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.pozycjeGroupControl.AppearanceCaption.Options.UseFont = true;
            this.pozycjeGroupControl.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pozycjeGroupControl.CaptionImageOptions.Image")));
            this.pozycjeGroupControl.Size = new System.Drawing.Size(672, 231);
            // 
            // pozycjeGrid
            // 
            gridLevelNode1.RelationName = "PozycjeWaluta";
            this.pozycjeGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.pozycjeGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.currencyItem,
            this.stawkaVatItem,
            this.rodzajItem});
            this.pozycjeGrid.Size = new System.Drawing.Size(668, 227);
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
            this.daneGroupControl.Location = new System.Drawing.Point(3, 106);
            this.daneGroupControl.MaximumSize = new System.Drawing.Size(0, 250);
            this.daneGroupControl.Size = new System.Drawing.Size(678, 180);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup3.Size = new System.Drawing.Size(657, 222);
            this.layoutControlGroup3.Text = "Dane dokumentu";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.layoutControl2);
            this.panelControl1.Size = new System.Drawing.Size(643, 90);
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
            this.fvatNrEdit.Size = new System.Drawing.Size(332, 26);
            // 
            // nrRejEdit
            // 
            this.nrRejEdit.Location = new System.Drawing.Point(570, 7);
            this.nrRejEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrRejEdit.Properties.Appearance.Options.UseFont = true;
            this.nrRejEdit.Size = new System.Drawing.Size(80, 26);
            // 
            // kategoriaEdit
            // 
            this.kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaEdit.Size = new System.Drawing.Size(158, 26);
            // 
            // ewidencjaEdit
            // 
            this.ewidencjaEdit.Location = new System.Drawing.Point(304, 37);
            this.ewidencjaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ewidencjaEdit.Properties.Appearance.Options.UseFont = true;
            this.ewidencjaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.ewidencjaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.ewidencjaEdit.Size = new System.Drawing.Size(183, 26);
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
            // 
            // dataZakupuEdit
            // 
            this.dataZakupuEdit.EditValue = null;
            this.dataZakupuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataZakupuEdit.Properties.Appearance.Options.UseFont = true;
            this.dataZakupuEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataZakupuEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataZakupuEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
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
            this.terminCheck.Location = new System.Drawing.Point(5, 69);
            this.terminCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.terminCheck.Properties.Appearance.Options.UseFont = true;
            // 
            // dniEdit
            // 
            this.dniEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dniEdit.Properties.Appearance.Options.UseFont = true;
            this.dniEdit.Properties.Mask.EditMask = "f0";
            // 
            // panelControl3
            // 
            this.panelControl3.Location = new System.Drawing.Point(12, 430);
            this.panelControl3.Size = new System.Drawing.Size(660, 283);
            // 
            // uwagiEdit
            // 
            this.uwagiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uwagiEdit.Properties.Appearance.Options.UseFont = true;
            this.uwagiEdit.Size = new System.Drawing.Size(608, 168);
            // 
            // kursLabel
            // 
            this.kursLabel.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.kursLabel.Appearance.Options.UseFont = true;
            this.kursLabel.Appearance.Options.UseTextOptions = true;
            this.kursLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.kursLabel.Location = new System.Drawing.Point(556, 70);
            // 
            // dataKursyEdit
            // 
            this.dataKursyEdit.EditValue = null;
            this.dataKursyEdit.Location = new System.Drawing.Point(546, 37);
            this.dataKursyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataKursyEdit.Properties.Appearance.Options.UseFont = true;
            this.dataKursyEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dataKursyEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dataKursyEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataKursyEdit.Size = new System.Drawing.Size(104, 26);
            // 
            // walutaEdit
            // 
            this.walutaEdit.Location = new System.Drawing.Point(469, 7);
            this.walutaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.walutaEdit.Properties.Appearance.Options.UseFont = true;
            this.walutaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.walutaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Size = new System.Drawing.Size(647, 28);
            // 
            // vatRozlPrzezUslugobiorceCheck
            // 
            this.vatRozlPrzezUslugobiorceCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.vatRozlPrzezUslugobiorceCheck.Properties.Appearance.Options.UseFont = true;
            this.vatRozlPrzezUslugobiorceCheck.Size = new System.Drawing.Size(643, 24);
            // 
            // kontrahentInput
            // 
            this.kontrahentInput.Appearance.Font = new System.Drawing.Font("Ubuntu", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kontrahentInput.Appearance.Options.UseFont = true;
            // 
            // kodyJpkInput
            // 
            this.kodyJpkInput.Location = new System.Drawing.Point(273, 65);
            this.kodyJpkInput.Size = new System.Drawing.Size(281, 30);
            // 
            // PozycjeVat
            // 
            this.PozycjeVat.Size = new System.Drawing.Size(676, 275);
            // 
            // oznaczenieLookUpEdit
            // 
            this.oznaczenieLookUpEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.oznaczenieLookUpEdit.Properties.Appearance.Options.UseFont = true;
            this.oznaczenieLookUpEdit.Size = new System.Drawing.Size(59, 26);
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Location = new System.Drawing.Point(3, 419);
            this.xtraTabControl2.Size = new System.Drawing.Size(678, 303);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage2.ImageOptions.Image")));
            // 
            // dataDekretacjiEdit
            // 
            this.dataDekretacjiEdit.EditValue = null;
            this.dataDekretacjiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataDekretacjiEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // dataDekretacjiLayoutControlItem
            // 
            this.dataDekretacjiLayoutControlItem.Size = new System.Drawing.Size(199, 34);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Size = new System.Drawing.Size(186, 34);
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.przypadekSzczPitEdit);
            this.layoutControl2.Controls.Add(this.przypadekSzczEdit);
            this.layoutControl2.Controls.Add(this.odliczenieEdit);
            this.layoutControl2.Controls.Add(this.rodzajEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1094, 71, 819, 689);
            this.layoutControl2.Root = this.layoutControlGroup11;
            this.layoutControl2.Size = new System.Drawing.Size(643, 90);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // przypadekSzczPitEdit
            // 
            this.przypadekSzczPitEdit.Location = new System.Drawing.Point(169, 62);
            this.przypadekSzczPitEdit.Name = "przypadekSzczPitEdit";
            this.przypadekSzczPitEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.przypadekSzczPitEdit.Properties.Appearance.Options.UseFont = true;
            this.przypadekSzczPitEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.przypadekSzczPitEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.przypadekSzczPitEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.przypadekSzczPitEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.przypadekSzczPitEdit.Properties.DisplayMember = "Nazwa";
            this.przypadekSzczPitEdit.Properties.ImmediatePopup = true;
            this.przypadekSzczPitEdit.Properties.NullText = "[Przypadek szczególny PIT...]";
            this.przypadekSzczPitEdit.Properties.ShowFooter = false;
            this.przypadekSzczPitEdit.Properties.ShowHeader = false;
            this.przypadekSzczPitEdit.Properties.ValueMember = "Wartosc";
            this.przypadekSzczPitEdit.Size = new System.Drawing.Size(472, 26);
            this.przypadekSzczPitEdit.StyleController = this.layoutControl2;
            this.przypadekSzczPitEdit.TabIndex = 7;
            // 
            // przypadekSzczEdit
            // 
            this.przypadekSzczEdit.Location = new System.Drawing.Point(169, 32);
            this.przypadekSzczEdit.Name = "przypadekSzczEdit";
            this.przypadekSzczEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.przypadekSzczEdit.Properties.Appearance.Options.UseFont = true;
            this.przypadekSzczEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.przypadekSzczEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.przypadekSzczEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.przypadekSzczEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.przypadekSzczEdit.Properties.DisplayMember = "Nazwa";
            this.przypadekSzczEdit.Properties.ImmediatePopup = true;
            this.przypadekSzczEdit.Properties.NullText = "[Przypadek szczególny VAT...]";
            this.przypadekSzczEdit.Properties.ShowFooter = false;
            this.przypadekSzczEdit.Properties.ShowHeader = false;
            this.przypadekSzczEdit.Properties.ValueMember = "Wartosc";
            this.przypadekSzczEdit.Size = new System.Drawing.Size(472, 26);
            this.przypadekSzczEdit.StyleController = this.layoutControl2;
            this.przypadekSzczEdit.TabIndex = 6;
            this.przypadekSzczEdit.EditValueChanged += new System.EventHandler(this.PrzypadekSzczEdit_EditValueChanged);
            // 
            // odliczenieEdit
            // 
            this.odliczenieEdit.EditValue = "całkowite";
            this.odliczenieEdit.Location = new System.Drawing.Point(484, 2);
            this.odliczenieEdit.Name = "odliczenieEdit";
            this.odliczenieEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.odliczenieEdit.Properties.Appearance.Options.UseFont = true;
            this.odliczenieEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.odliczenieEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.odliczenieEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.odliczenieEdit.Properties.Items.AddRange(new object[] {
            "całkowite",
            "proporcjonalne",
            "bez odliczenia"});
            this.odliczenieEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.odliczenieEdit.Size = new System.Drawing.Size(157, 26);
            this.odliczenieEdit.StyleController = this.layoutControl2;
            this.odliczenieEdit.TabIndex = 5;
            // 
            // rodzajEdit
            // 
            this.rodzajEdit.Location = new System.Drawing.Point(169, 2);
            this.rodzajEdit.Name = "rodzajEdit";
            this.rodzajEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rodzajEdit.Properties.Appearance.Options.UseFont = true;
            this.rodzajEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rodzajEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rodzajEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rodzajEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
            this.rodzajEdit.Properties.DisplayMember = "Nazwa";
            this.rodzajEdit.Properties.ImmediatePopup = true;
            this.rodzajEdit.Properties.NullText = "[Wybierz rodzaj]";
            this.rodzajEdit.Properties.ShowFooter = false;
            this.rodzajEdit.Properties.ShowHeader = false;
            this.rodzajEdit.Properties.ValueMember = "Wartosc";
            this.rodzajEdit.Size = new System.Drawing.Size(242, 26);
            this.rodzajEdit.StyleController = this.layoutControl2;
            this.rodzajEdit.TabIndex = 4;
            this.rodzajEdit.EditValueChanged += new System.EventHandler(this.RodzajEdit_EditValueChanged);
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup11.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup11.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup11.GroupBordersVisible = false;
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup11.Name = "Root";
            this.layoutControlGroup11.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup11.Size = new System.Drawing.Size(643, 90);
            this.layoutControlGroup11.Text = "Rodzaje";
            this.layoutControlGroup11.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.rodzajEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(413, 30);
            this.layoutControlItem1.Text = "Rodzaj:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(164, 14);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.odliczenieEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(413, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(230, 30);
            this.layoutControlItem2.Text = "Odliczenie:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(64, 14);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.przypadekSzczEdit;
            this.layoutControlItem3.CustomizationFormText = "Przypadek szczególny VAT:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(643, 30);
            this.layoutControlItem3.Text = "Przypadek szczególny VAT:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(164, 14);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.przypadekSzczPitEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(643, 30);
            this.layoutControlItem4.Text = "Przypadek szczególny PIT:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(164, 14);
            // 
            // InsertDekretZakupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InsertDekretZakupControl";
            this.Size = new System.Drawing.Size(686, 753);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typDekretuComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dekretCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kontaLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kwotaPlnTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kwotaWalutaTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(opisTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontaView)).EndInit();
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
            this.panelControl1.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.przypadekSzczPitEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.przypadekSzczEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczenieEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LookUpEdit rodzajEdit;
        private DevExpress.XtraEditors.ComboBoxEdit odliczenieEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LookUpEdit przypadekSzczEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LookUpEdit przypadekSzczPitEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}

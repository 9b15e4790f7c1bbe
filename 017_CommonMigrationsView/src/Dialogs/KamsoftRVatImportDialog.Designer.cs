namespace Common.Migrations.View.Dialogs {
    partial class KamsoftRVatImportDialog {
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KamsoftRVatImportDialog));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.jakoZakupCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.autoRozliczenieCheck = new DevExpress.XtraEditors.CheckEdit();
            this.importControl1 = new Common.Migrations.View.Controls.ImportControl();
            this.formaPlatnosciEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.kategoriaSprzedazyEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.rejestrSprzedazyEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.kategoriaZakupuEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.commaSaveCheck = new DevExpress.XtraEditors.CheckEdit();
            this.gusCheck = new DevExpress.XtraEditors.CheckEdit();
            this.rejestrZakupuEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.jpkEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.kodJPKVatItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rejerstZakupuLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.kategoriaZakupuEditControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.rejerstSprzedazyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.kategoriaSprzedazyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jakoZakupCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoRozliczenieCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaPlatnosciEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaSprzedazyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrSprzedazyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaZakupuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commaSaveCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gusCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrZakupuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jpkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodJPKVatItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejerstZakupuLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaZakupuEditControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejerstSprzedazyLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaSprzedazyLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.layoutControl2);
            this.mainPanel.Size = new System.Drawing.Size(808, 665);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbonControl1.SearchEditItem.EditWidth = 150;
            this.ribbonControl1.SearchEditItem.Id = -5000;
            this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.Size = new System.Drawing.Size(832, 36);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(624, 565);
            this.Root.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.jakoZakupCheckEdit);
            this.layoutControl2.Controls.Add(this.autoRozliczenieCheck);
            this.layoutControl2.Controls.Add(this.importControl1);
            this.layoutControl2.Controls.Add(this.formaPlatnosciEdit);
            this.layoutControl2.Controls.Add(this.kategoriaSprzedazyEdit);
            this.layoutControl2.Controls.Add(this.rejestrSprzedazyEdit);
            this.layoutControl2.Controls.Add(this.kategoriaZakupuEdit);
            this.layoutControl2.Controls.Add(this.commaSaveCheck);
            this.layoutControl2.Controls.Add(this.gusCheck);
            this.layoutControl2.Controls.Add(this.rejestrZakupuEdit);
            this.layoutControl2.Controls.Add(this.jpkEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(893, 232, 650, 724);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(808, 665);
            this.layoutControl2.TabIndex = 2;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // jakoZakupCheckEdit
            // 
            this.jakoZakupCheckEdit.Location = new System.Drawing.Point(589, 152);
            this.jakoZakupCheckEdit.Name = "jakoZakupCheckEdit";
            this.jakoZakupCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.jakoZakupCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.jakoZakupCheckEdit.Properties.Caption = "Importuj jako zakup";
            this.jakoZakupCheckEdit.Properties.CheckedChanged += new System.EventHandler(this.JakoZakupCheckEdit_Properties_CheckedChanged);
            this.jakoZakupCheckEdit.Size = new System.Drawing.Size(207, 21);
            this.jakoZakupCheckEdit.StyleController = this.layoutControl2;
            this.jakoZakupCheckEdit.TabIndex = 13;
            // 
            // autoRozliczenieCheck
            // 
            this.autoRozliczenieCheck.Location = new System.Drawing.Point(589, 177);
            this.autoRozliczenieCheck.Name = "autoRozliczenieCheck";
            this.autoRozliczenieCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.autoRozliczenieCheck.Properties.Appearance.Options.UseFont = true;
            this.autoRozliczenieCheck.Properties.Caption = "Automatyczne rozliczenie";
            this.autoRozliczenieCheck.Size = new System.Drawing.Size(207, 21);
            this.autoRozliczenieCheck.StyleController = this.layoutControl2;
            this.autoRozliczenieCheck.TabIndex = 13;
            // 
            // importControl1
            // 
            this.importControl1.Location = new System.Drawing.Point(12, 226);
            this.importControl1.Name = "importControl1";
            this.importControl1.Size = new System.Drawing.Size(784, 427);
            this.importControl1.TabIndex = 12;
            this.importControl1.ImportStart += new System.EventHandler(this.ImportControl1_ImportStart);
            // 
            // formaPlatnosciEdit
            // 
            this.formaPlatnosciEdit.Location = new System.Drawing.Point(142, 124);
            this.formaPlatnosciEdit.Name = "formaPlatnosciEdit";
            this.formaPlatnosciEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.formaPlatnosciEdit.Properties.Appearance.Options.UseFont = true;
            this.formaPlatnosciEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.formaPlatnosciEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.formaPlatnosciEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.formaPlatnosciEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.formaPlatnosciEdit.Size = new System.Drawing.Size(654, 24);
            this.formaPlatnosciEdit.StyleController = this.layoutControl2;
            this.formaPlatnosciEdit.TabIndex = 11;
            // 
            // kategoriaSprzedazyEdit
            // 
            this.kategoriaSprzedazyEdit.Location = new System.Drawing.Point(142, 96);
            this.kategoriaSprzedazyEdit.Name = "kategoriaSprzedazyEdit";
            this.kategoriaSprzedazyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.kategoriaSprzedazyEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaSprzedazyEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.kategoriaSprzedazyEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            this.kategoriaSprzedazyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Usuń", -1, true, true, false, editorButtonImageOptions3, ((DevExpress.Utils.KeyShortcut)(resources.GetObject("kategoriaSprzedazyEdit.Properties.Buttons1.KeyShortcut"))), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Usuń", "delete", null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.kategoriaSprzedazyEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Kod", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Opis", "Opis")});
            this.kategoriaSprzedazyEdit.Properties.DisplayMember = "Kod";
            this.kategoriaSprzedazyEdit.Properties.NullText = "[Wybierz kategorię...]";
            this.kategoriaSprzedazyEdit.Properties.ValueMember = "Kod";
            this.kategoriaSprzedazyEdit.Size = new System.Drawing.Size(654, 24);
            this.kategoriaSprzedazyEdit.StyleController = this.layoutControl2;
            this.kategoriaSprzedazyEdit.TabIndex = 10;
            this.kategoriaSprzedazyEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.KategoriaEdit_ButtonClick);
            // 
            // rejestrSprzedazyEdit
            // 
            this.rejestrSprzedazyEdit.Location = new System.Drawing.Point(142, 68);
            this.rejestrSprzedazyEdit.Name = "rejestrSprzedazyEdit";
            this.rejestrSprzedazyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.rejestrSprzedazyEdit.Properties.Appearance.Options.UseFont = true;
            this.rejestrSprzedazyEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.rejestrSprzedazyEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rejestrSprzedazyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rejestrSprzedazyEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rejestrSprzedazyEdit.Size = new System.Drawing.Size(654, 24);
            this.rejestrSprzedazyEdit.StyleController = this.layoutControl2;
            this.rejestrSprzedazyEdit.TabIndex = 9;
            // 
            // kategoriaZakupuEdit
            // 
            this.kategoriaZakupuEdit.Location = new System.Drawing.Point(142, 40);
            this.kategoriaZakupuEdit.Name = "kategoriaZakupuEdit";
            this.kategoriaZakupuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.kategoriaZakupuEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaZakupuEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.kategoriaZakupuEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.kategoriaZakupuEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Usuń", -1, true, true, false, editorButtonImageOptions1, ((DevExpress.Utils.KeyShortcut)(resources.GetObject("kategoriaZakupuEdit.Properties.Buttons1.KeyShortcut"))), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Usuń", "delete", null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.kategoriaZakupuEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Kod", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Opis", "Opis")});
            this.kategoriaZakupuEdit.Properties.DisplayMember = "Kod";
            this.kategoriaZakupuEdit.Properties.NullText = "[Wybierz kategorię...]";
            this.kategoriaZakupuEdit.Properties.ValueMember = "Kod";
            this.kategoriaZakupuEdit.Size = new System.Drawing.Size(654, 24);
            this.kategoriaZakupuEdit.StyleController = this.layoutControl2;
            this.kategoriaZakupuEdit.TabIndex = 8;
            this.kategoriaZakupuEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.KategoriaEdit_ButtonClick);
            // 
            // commaSaveCheck
            // 
            this.commaSaveCheck.Location = new System.Drawing.Point(12, 177);
            this.commaSaveCheck.Name = "commaSaveCheck";
            this.commaSaveCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.commaSaveCheck.Properties.Appearance.Options.UseFont = true;
            this.commaSaveCheck.Properties.Caption = "Zapisz do pliku COMMA";
            this.commaSaveCheck.Size = new System.Drawing.Size(573, 21);
            this.commaSaveCheck.StyleController = this.layoutControl2;
            this.commaSaveCheck.TabIndex = 7;
            // 
            // gusCheck
            // 
            this.gusCheck.Location = new System.Drawing.Point(12, 152);
            this.gusCheck.Name = "gusCheck";
            this.gusCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gusCheck.Properties.Appearance.Options.UseFont = true;
            this.gusCheck.Properties.Caption = "Pobierz dane kontrahenta z GUS jesli nie ma w bazie";
            this.gusCheck.Size = new System.Drawing.Size(573, 21);
            this.gusCheck.StyleController = this.layoutControl2;
            this.gusCheck.TabIndex = 6;
            // 
            // rejestrZakupuEdit
            // 
            this.rejestrZakupuEdit.Location = new System.Drawing.Point(142, 12);
            this.rejestrZakupuEdit.Name = "rejestrZakupuEdit";
            this.rejestrZakupuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.rejestrZakupuEdit.Properties.Appearance.Options.UseFont = true;
            this.rejestrZakupuEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.rejestrZakupuEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rejestrZakupuEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rejestrZakupuEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rejestrZakupuEdit.Size = new System.Drawing.Size(654, 24);
            this.rejestrZakupuEdit.StyleController = this.layoutControl2;
            this.rejestrZakupuEdit.TabIndex = 4;
            // 
            // jpkEdit
            // 
            this.jpkEdit.Location = new System.Drawing.Point(142, 202);
            this.jpkEdit.MenuManager = this.ribbonControl1;
            this.jpkEdit.Name = "jpkEdit";
            this.jpkEdit.Properties.AllowMultiSelect = true;
            this.jpkEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.jpkEdit.Properties.DataSource = this.kodJPKVatItemBindingSource;
            this.jpkEdit.Properties.DisplayMember = "Kod";
            this.jpkEdit.Properties.ValueMember = "Kod";
            this.jpkEdit.Size = new System.Drawing.Size(654, 20);
            this.jpkEdit.StyleController = this.layoutControl2;
            this.jpkEdit.TabIndex = 14;
            // 
            // kodJPKVatItemBindingSource
            // 
            this.kodJPKVatItemBindingSource.DataSource = typeof(Meltalix.Data.Items.KodJPKVatItem);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.rejerstZakupuLayoutControlItem,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.kategoriaZakupuEditControlItem,
            this.rejerstSprzedazyLayoutControlItem,
            this.kategoriaSprzedazyLayoutControlItem,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem2,
            this.layoutControlItem10});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(808, 665);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // rejerstZakupuLayoutControlItem
            // 
            this.rejerstZakupuLayoutControlItem.Control = this.rejestrZakupuEdit;
            this.rejerstZakupuLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.rejerstZakupuLayoutControlItem.Name = "rejerstZakupuLayoutControlItem";
            this.rejerstZakupuLayoutControlItem.Size = new System.Drawing.Size(788, 28);
            this.rejerstZakupuLayoutControlItem.Text = "Rejestr zakupu:";
            this.rejerstZakupuLayoutControlItem.TextSize = new System.Drawing.Size(127, 17);
            this.rejerstZakupuLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gusCheck;
            this.layoutControlItem3.CustomizationFormText = "gusLayoutControlItem";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(577, 25);
            this.layoutControlItem3.Text = "gusLayoutControlItem";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.commaSaveCheck;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 165);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(577, 25);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // kategoriaZakupuEditControlItem
            // 
            this.kategoriaZakupuEditControlItem.Control = this.kategoriaZakupuEdit;
            this.kategoriaZakupuEditControlItem.Location = new System.Drawing.Point(0, 28);
            this.kategoriaZakupuEditControlItem.Name = "kategoriaZakupuEditControlItem";
            this.kategoriaZakupuEditControlItem.Size = new System.Drawing.Size(788, 28);
            this.kategoriaZakupuEditControlItem.Text = "Kategoria zakupu:";
            this.kategoriaZakupuEditControlItem.TextSize = new System.Drawing.Size(127, 17);
            this.kategoriaZakupuEditControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // rejerstSprzedazyLayoutControlItem
            // 
            this.rejerstSprzedazyLayoutControlItem.Control = this.rejestrSprzedazyEdit;
            this.rejerstSprzedazyLayoutControlItem.Location = new System.Drawing.Point(0, 56);
            this.rejerstSprzedazyLayoutControlItem.Name = "rejerstSprzedazyLayoutControlItem";
            this.rejerstSprzedazyLayoutControlItem.Size = new System.Drawing.Size(788, 28);
            this.rejerstSprzedazyLayoutControlItem.Text = "Rejestr sprzedaży:";
            this.rejerstSprzedazyLayoutControlItem.TextSize = new System.Drawing.Size(127, 17);
            // 
            // kategoriaSprzedazyLayoutControlItem
            // 
            this.kategoriaSprzedazyLayoutControlItem.Control = this.kategoriaSprzedazyEdit;
            this.kategoriaSprzedazyLayoutControlItem.Location = new System.Drawing.Point(0, 84);
            this.kategoriaSprzedazyLayoutControlItem.Name = "kategoriaSprzedazyLayoutControlItem";
            this.kategoriaSprzedazyLayoutControlItem.Size = new System.Drawing.Size(788, 28);
            this.kategoriaSprzedazyLayoutControlItem.Text = "Kategoria sprzedaży:";
            this.kategoriaSprzedazyLayoutControlItem.TextSize = new System.Drawing.Size(127, 17);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.formaPlatnosciEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(788, 28);
            this.layoutControlItem7.Text = "Forma płatności:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(127, 17);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.importControl1;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 214);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(788, 431);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.jpkEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(788, 24);
            this.layoutControlItem9.Text = "Kody JPK:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(127, 17);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.autoRozliczenieCheck;
            this.layoutControlItem2.Location = new System.Drawing.Point(577, 165);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(211, 25);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.jakoZakupCheckEdit;
            this.layoutControlItem10.CustomizationFormText = "jakoZakupLayoutControlItem";
            this.layoutControlItem10.Location = new System.Drawing.Point(577, 140);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(211, 25);
            this.layoutControlItem10.Text = "JakoZakupLayoutControlItem";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(624, 565);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // KamsoftRVatImportDialog
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 781);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("KamsoftRVatImportDialog.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "KamsoftRVatImportDialog";
            this.Text = "Import dokumentów Kamsoft -> Optima";
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jakoZakupCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoRozliczenieCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaPlatnosciEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaSprzedazyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrSprzedazyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaZakupuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commaSaveCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gusCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrZakupuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jpkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodJPKVatItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejerstZakupuLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaZakupuEditControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejerstSprzedazyLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaSprzedazyLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.ComboBoxEdit formaPlatnosciEdit;
        private DevExpress.XtraEditors.LookUpEdit kategoriaSprzedazyEdit;
        private DevExpress.XtraEditors.ComboBoxEdit rejestrSprzedazyEdit;
        private DevExpress.XtraEditors.LookUpEdit kategoriaZakupuEdit;
        private DevExpress.XtraEditors.CheckEdit commaSaveCheck;
        private DevExpress.XtraEditors.CheckEdit gusCheck;
        private DevExpress.XtraEditors.ComboBoxEdit rejestrZakupuEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem rejerstZakupuLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem kategoriaZakupuEditControlItem;
        private DevExpress.XtraLayout.LayoutControlItem rejerstSprzedazyLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem kategoriaSprzedazyLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Controls.ImportControl importControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.CheckEdit autoRozliczenieCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckedComboBoxEdit jpkEdit;
        private System.Windows.Forms.BindingSource kodJPKVatItemBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit jakoZakupCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    }
}

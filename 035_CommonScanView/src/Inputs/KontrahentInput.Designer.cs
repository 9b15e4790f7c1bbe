namespace Common.Scan.View.Inputs {
  partial class KontrahentInput {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      this.kntKodEdit = new DevExpress.XtraEditors.PopupContainerEdit();
      this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
      this.clientsGrid = new DevExpress.XtraGrid.GridControl();
      this.kontrahentItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.clientsView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colNIP = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPESEL = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colAkronim = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.nazwaKntEdit = new DevExpress.XtraEditors.TextEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.kntKodEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
      this.popupContainerControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.clientsGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.clientsView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nazwaKntEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      this.SuspendLayout();
      // 
      // kntKodEdit
      // 
      this.kntKodEdit.Location = new System.Drawing.Point(2, 2);
      this.kntKodEdit.Name = "kntKodEdit";
      this.kntKodEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.kntKodEdit.Properties.Appearance.Options.UseFont = true;
      editorButtonImageOptions1.Image = global::Common.Scan.View.Properties.Resources.dodaj_nową_pozycję_;
      this.kntKodEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Dodaj kontrahenta (CRTL + N)", "AddKnt", null, DevExpress.Utils.ToolTipAnchor.Default)});
      this.kntKodEdit.Properties.CloseOnLostFocus = false;
      this.kntKodEdit.Properties.FocusPopupControl = false;
      this.kntKodEdit.Properties.PopupControl = this.popupContainerControl1;
      this.kntKodEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.kntKodEdit.Size = new System.Drawing.Size(232, 26);
      this.kntKodEdit.StyleController = this.layoutControl1;
      this.kntKodEdit.TabIndex = 1;
      this.kntKodEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.KntKodEdit_ButtonClick);
      this.kntKodEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.KntKodEdit_EditValueChanging);
      this.kntKodEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KntKodEdit_KeyUp);
      // 
      // popupContainerControl1
      // 
      this.popupContainerControl1.Controls.Add(this.clientsGrid);
      this.popupContainerControl1.Location = new System.Drawing.Point(3, 32);
      this.popupContainerControl1.Name = "popupContainerControl1";
      this.popupContainerControl1.Size = new System.Drawing.Size(561, 163);
      this.popupContainerControl1.TabIndex = 3;
      // 
      // clientsGrid
      // 
      this.clientsGrid.DataSource = this.kontrahentItemBindingSource;
      this.clientsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.clientsGrid.Location = new System.Drawing.Point(0, 0);
      this.clientsGrid.MainView = this.clientsView;
      this.clientsGrid.Name = "clientsGrid";
      this.clientsGrid.Size = new System.Drawing.Size(561, 163);
      this.clientsGrid.TabIndex = 0;
      this.clientsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.clientsView});
      // 
      // kontrahentItemBindingSource
      // 
      this.kontrahentItemBindingSource.DataSource = typeof(Meltalix.Data.Items.KontrahentItem);
      // 
      // clientsView
      // 
      this.clientsView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.clientsView.Appearance.HeaderPanel.Options.UseFont = true;
      this.clientsView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.clientsView.Appearance.Row.Options.UseFont = true;
      this.clientsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNIP,
            this.colPESEL,
            this.colAkronim,
            this.colNazwa});
      this.clientsView.GridControl = this.clientsGrid;
      this.clientsView.Name = "clientsView";
      this.clientsView.OptionsView.ShowGroupPanel = false;
      this.clientsView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.ClientsView_RowClick);
      this.clientsView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ClientsView_KeyUp);
      // 
      // colNIP
      // 
      this.colNIP.FieldName = "NIP";
      this.colNIP.Name = "colNIP";
      this.colNIP.OptionsColumn.AllowEdit = false;
      this.colNIP.OptionsColumn.ReadOnly = true;
      this.colNIP.Visible = true;
      this.colNIP.VisibleIndex = 1;
      // 
      // colPESEL
      // 
      this.colPESEL.FieldName = "PESEL";
      this.colPESEL.Name = "colPESEL";
      this.colPESEL.OptionsColumn.AllowEdit = false;
      this.colPESEL.OptionsColumn.ReadOnly = true;
      this.colPESEL.Visible = true;
      this.colPESEL.VisibleIndex = 2;
      // 
      // colAkronim
      // 
      this.colAkronim.FieldName = "Akronim";
      this.colAkronim.Name = "colAkronim";
      this.colAkronim.OptionsColumn.AllowEdit = false;
      this.colAkronim.OptionsColumn.ReadOnly = true;
      this.colAkronim.Visible = true;
      this.colAkronim.VisibleIndex = 0;
      // 
      // colNazwa
      // 
      this.colNazwa.FieldName = "Nazwa";
      this.colNazwa.Name = "colNazwa";
      this.colNazwa.OptionsColumn.AllowEdit = false;
      this.colNazwa.OptionsColumn.ReadOnly = true;
      this.colNazwa.Visible = true;
      this.colNazwa.VisibleIndex = 3;
      // 
      // layoutControl1
      // 
      this.layoutControl1.AutoScroll = false;
      this.layoutControl1.Controls.Add(this.nazwaKntEdit);
      this.layoutControl1.Controls.Add(this.kntKodEdit);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(567, 31);
      this.layoutControl1.TabIndex = 4;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // nazwaKntEdit
      // 
      this.nazwaKntEdit.Location = new System.Drawing.Point(238, 2);
      this.nazwaKntEdit.Name = "nazwaKntEdit";
      this.nazwaKntEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F);
      this.nazwaKntEdit.Properties.Appearance.Options.UseFont = true;
      this.nazwaKntEdit.Properties.ReadOnly = true;
      this.nazwaKntEdit.Size = new System.Drawing.Size(327, 26);
      this.nazwaKntEdit.StyleController = this.layoutControl1;
      this.nazwaKntEdit.TabIndex = 4;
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
      this.layoutControlGroup1.Size = new System.Drawing.Size(567, 31);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.kntKodEdit;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(236, 31);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.nazwaKntEdit;
      this.layoutControlItem2.Location = new System.Drawing.Point(236, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(331, 31);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // KontrahentInput
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Controls.Add(this.popupContainerControl1);
      this.Name = "KontrahentInput";
      this.Size = new System.Drawing.Size(567, 31);
      ((System.ComponentModel.ISupportInitialize)(this.kntKodEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
      this.popupContainerControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.clientsGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.clientsView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nazwaKntEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.PopupContainerEdit kntKodEdit;
    private DevExpress.XtraGrid.GridControl clientsGrid;
    private System.Windows.Forms.BindingSource kontrahentItemBindingSource;
    private DevExpress.XtraGrid.Views.Grid.GridView clientsView;
    private DevExpress.XtraGrid.Columns.GridColumn colNIP;
    private DevExpress.XtraGrid.Columns.GridColumn colPESEL;
    private DevExpress.XtraGrid.Columns.GridColumn colAkronim;
    private DevExpress.XtraGrid.Columns.GridColumn colNazwa;
    private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraEditors.TextEdit nazwaKntEdit;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
  }
}

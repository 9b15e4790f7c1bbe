namespace TelteVia.Windykacja.Modules
{
  partial class PreliminarzModule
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
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreliminarzModule));
      this.preliminarzItemBindingSource = new System.Windows.Forms.BindingSource();
      this.colNumerFaktury = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTerminPlatnosci = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPoTerminie = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPodmiotNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPodmiotEmail = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPodmiotTelefon = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colKwotaFakury = new DevExpress.XtraGrid.Columns.GridColumn();
      this.currencyItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colKwotaPozostalo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDataWystawienia = new DevExpress.XtraGrid.Columns.GridColumn();
      this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
      this.dniEdit = new DevExpress.XtraEditors.SpinEdit();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.preliminarzItemBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
      this.layoutControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // mainGrid
      // 
      this.mainGrid.DataSource = this.preliminarzItemBindingSource;
      this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.currencyItem });
      this.mainGrid.Size = new System.Drawing.Size(784, 327);
      this.mainGrid.TabIndex = 0;
      // 
      // mainView
      // 
      this.mainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.mainView.Appearance.FooterPanel.Options.UseFont = true;
      this.mainView.Appearance.GroupFooter.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.mainView.Appearance.GroupFooter.Options.UseFont = true;
      this.mainView.Appearance.GroupPanel.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.mainView.Appearance.GroupPanel.Options.UseFont = true;
      this.mainView.Appearance.GroupRow.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.mainView.Appearance.GroupRow.Options.UseFont = true;
      this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold);
      this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
      this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 10F);
      this.mainView.Appearance.Row.Options.UseFont = true;
      this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumerFaktury,
            this.colTerminPlatnosci,
            this.colPoTerminie,
            this.colPodmiotNazwa,
            this.colPodmiotEmail,
            this.colPodmiotTelefon,
            this.colKwotaFakury,
            this.colKwotaPozostalo,
            this.colDataWystawienia});
      this.mainView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaPozostalo", this.colKwotaPozostalo, "")});
      this.mainView.OptionsFind.AlwaysVisible = true;
      this.mainView.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
      this.mainView.OptionsSelection.MultiSelect = true;
      this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
      this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.mainView.OptionsView.ShowFooter = true;
      this.mainView.OptionsView.ShowGroupPanel = false;
      this.mainView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.MainView_PopupMenuShowing);
      // 
      // groupControl1
      // 
      this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.groupControl1.AppearanceCaption.Options.UseFont = true;
      this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
      this.groupControl1.Controls.Add(this.layoutControl2);
      this.groupControl1.Location = new System.Drawing.Point(12, 358);
      this.groupControl1.Size = new System.Drawing.Size(784, 89);
      this.groupControl1.TabIndex = 2;
      // 
      // ribbonStatusBar
      // 
      this.ribbonStatusBar.Location = new System.Drawing.Point(0, 628);
      this.ribbonStatusBar.Size = new System.Drawing.Size(808, 24);
      // 
      // ribbon
      // 
      this.ribbon.ExpandCollapseItem.Id = 0;
      this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.ribbon.SearchEditItem.EditWidth = 150;
      this.ribbon.SearchEditItem.Id = -5000;
      this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.ribbon.Size = new System.Drawing.Size(808, 169);
      this.ribbon.Toolbar.ShowCustomizeItem = false;
      // 
      // preliminarzItemBindingSource
      // 
      this.preliminarzItemBindingSource.DataSource = typeof(Meltalix.Data.ProgramFkItems.PreliminarzItem);
      // 
      // colNumerFaktury
      // 
      this.colNumerFaktury.Caption = "Numer faktury";
      this.colNumerFaktury.FieldName = "NumerFaktury";
      this.colNumerFaktury.Name = "colNumerFaktury";
      this.colNumerFaktury.OptionsColumn.AllowEdit = false;
      this.colNumerFaktury.OptionsColumn.ReadOnly = true;
      this.colNumerFaktury.Visible = true;
      this.colNumerFaktury.VisibleIndex = 1;
      // 
      // colTerminPlatnosci
      // 
      this.colTerminPlatnosci.Caption = "Termin płatności";
      this.colTerminPlatnosci.FieldName = "TerminPlatnosci";
      this.colTerminPlatnosci.Name = "colTerminPlatnosci";
      this.colTerminPlatnosci.OptionsColumn.AllowEdit = false;
      this.colTerminPlatnosci.OptionsColumn.ReadOnly = true;
      this.colTerminPlatnosci.Visible = true;
      this.colTerminPlatnosci.VisibleIndex = 3;
      // 
      // colPoTerminie
      // 
      this.colPoTerminie.Caption = "Zwłoka (dni)";
      this.colPoTerminie.FieldName = "PoTerminie";
      this.colPoTerminie.Name = "colPoTerminie";
      this.colPoTerminie.OptionsColumn.AllowEdit = false;
      this.colPoTerminie.OptionsColumn.ReadOnly = true;
      this.colPoTerminie.Visible = true;
      this.colPoTerminie.VisibleIndex = 4;
      this.colPoTerminie.Width = 57;
      // 
      // colPodmiotNazwa
      // 
      this.colPodmiotNazwa.Caption = "Nazwa podmiotu";
      this.colPodmiotNazwa.FieldName = "PodmiotNazwa";
      this.colPodmiotNazwa.Name = "colPodmiotNazwa";
      this.colPodmiotNazwa.OptionsColumn.AllowEdit = false;
      this.colPodmiotNazwa.OptionsColumn.ReadOnly = true;
      this.colPodmiotNazwa.Visible = true;
      this.colPodmiotNazwa.VisibleIndex = 5;
      // 
      // colPodmiotEmail
      // 
      this.colPodmiotEmail.Caption = "Adres e-mail podmiotu";
      this.colPodmiotEmail.FieldName = "PodmiotEmail";
      this.colPodmiotEmail.Name = "colPodmiotEmail";
      this.colPodmiotEmail.OptionsColumn.AllowEdit = false;
      this.colPodmiotEmail.OptionsColumn.ReadOnly = true;
      this.colPodmiotEmail.Visible = true;
      this.colPodmiotEmail.VisibleIndex = 6;
      // 
      // colPodmiotTelefon
      // 
      this.colPodmiotTelefon.Caption = "Telefon podmiotu";
      this.colPodmiotTelefon.FieldName = "PodmiotTelefon";
      this.colPodmiotTelefon.Name = "colPodmiotTelefon";
      this.colPodmiotTelefon.OptionsColumn.AllowEdit = false;
      this.colPodmiotTelefon.OptionsColumn.ReadOnly = true;
      this.colPodmiotTelefon.Visible = true;
      this.colPodmiotTelefon.VisibleIndex = 7;
      // 
      // colKwotaFakury
      // 
      this.colKwotaFakury.Caption = "Kwota faktury";
      this.colKwotaFakury.ColumnEdit = this.currencyItem;
      this.colKwotaFakury.FieldName = "KwotaFakury";
      this.colKwotaFakury.Name = "colKwotaFakury";
      this.colKwotaFakury.OptionsColumn.AllowEdit = false;
      this.colKwotaFakury.OptionsColumn.ReadOnly = true;
      this.colKwotaFakury.Visible = true;
      this.colKwotaFakury.VisibleIndex = 8;
      this.colKwotaFakury.Width = 84;
      // 
      // currencyItem
      // 
      this.currencyItem.AutoHeight = false;
      this.currencyItem.Mask.EditMask = "f2";
      this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
      this.currencyItem.Name = "currencyItem";
      // 
      // colKwotaPozostalo
      // 
      this.colKwotaPozostalo.Caption = "Pozostało do zapłacenia";
      this.colKwotaPozostalo.ColumnEdit = this.currencyItem;
      this.colKwotaPozostalo.FieldName = "KwotaPozostalo";
      this.colKwotaPozostalo.Name = "colKwotaPozostalo";
      this.colKwotaPozostalo.OptionsColumn.AllowEdit = false;
      this.colKwotaPozostalo.OptionsColumn.ReadOnly = true;
      this.colKwotaPozostalo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaPozostalo", "{0:n2}")});
      this.colKwotaPozostalo.Visible = true;
      this.colKwotaPozostalo.VisibleIndex = 9;
      this.colKwotaPozostalo.Width = 92;
      // 
      // colDataWystawienia
      // 
      this.colDataWystawienia.Caption = "Data wystawienia";
      this.colDataWystawienia.FieldName = "DataWystawienia";
      this.colDataWystawienia.Name = "colDataWystawienia";
      this.colDataWystawienia.OptionsColumn.AllowEdit = false;
      this.colDataWystawienia.OptionsColumn.ReadOnly = true;
      this.colDataWystawienia.Visible = true;
      this.colDataWystawienia.VisibleIndex = 2;
      // 
      // layoutControl2
      // 
      this.layoutControl2.Controls.Add(this.dniEdit);
      this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl2.Location = new System.Drawing.Point(2, 23);
      this.layoutControl2.Name = "layoutControl2";
      this.layoutControl2.Root = this.Root;
      this.layoutControl2.Size = new System.Drawing.Size(780, 64);
      this.layoutControl2.TabIndex = 0;
      this.layoutControl2.Text = "layoutControl2";
      // 
      // dniEdit
      // 
      this.dniEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dniEdit.Location = new System.Drawing.Point(246, 12);
      this.dniEdit.MenuManager = this.ribbon;
      this.dniEdit.Name = "dniEdit";
      this.dniEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dniEdit.Properties.Appearance.Options.UseFont = true;
      this.dniEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dniEdit.Properties.IsFloatValue = false;
      this.dniEdit.Properties.Mask.EditMask = "f0";
      this.dniEdit.Size = new System.Drawing.Size(45, 24);
      this.dniEdit.StyleController = this.layoutControl2;
      this.dniEdit.TabIndex = 4;
      this.dniEdit.EditValueChanged += new System.EventHandler(this.DniEdit_EditValueChanged);
      // 
      // Root
      // 
      this.Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Root.AppearanceItemCaption.Options.UseFont = true;
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem1});
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(780, 64);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.dniEdit;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.MaxSize = new System.Drawing.Size(283, 0);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(283, 28);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(283, 29);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.Text = "Zwłoka równa lub większa niż (dni):";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(231, 16);
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(283, 0);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(477, 29);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 29);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(760, 15);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // PreliminarzModule
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(808, 652);
      this.HelpUrl = "https://pomoc.example/wiedza/preliminarz-platnosci/";
      this.IconOptions.ShowIcon = false;
      this.Name = "PreliminarzModule";
      this.Text = "Preliminarz płatności";
      ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.preliminarzItemBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
      this.layoutControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.BindingSource preliminarzItemBindingSource;
    private DevExpress.XtraGrid.Columns.GridColumn colNumerFaktury;
    private DevExpress.XtraGrid.Columns.GridColumn colTerminPlatnosci;
    private DevExpress.XtraGrid.Columns.GridColumn colPoTerminie;
    private DevExpress.XtraGrid.Columns.GridColumn colPodmiotNazwa;
    private DevExpress.XtraGrid.Columns.GridColumn colPodmiotEmail;
    private DevExpress.XtraGrid.Columns.GridColumn colPodmiotTelefon;
    private DevExpress.XtraGrid.Columns.GridColumn colKwotaFakury;
    private DevExpress.XtraGrid.Columns.GridColumn colKwotaPozostalo;
    private DevExpress.XtraGrid.Columns.GridColumn colDataWystawienia;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
    private DevExpress.XtraLayout.LayoutControl layoutControl2;
    private DevExpress.XtraEditors.SpinEdit dniEdit;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
  }
}

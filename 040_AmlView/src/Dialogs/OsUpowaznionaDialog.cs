/*
 * Shows a dialog for entering or editing one authorised person (OsobaUpowaznionaAml). Document
 * types and countries are loaded from XML repositories into two lookup editors. When an existing
 * object is passed in, its values fill the editors. IsFormValid marks every missing or malformed
 * field, and OnOkClick copies the editor values back into OsobaUpowazniona. The caller then reads
 * that property.
 */
namespace Aml.View.Dialogs
{
  using Aml.Items;
  using Common.Functions.Validators;
  using Common.UI;
  using Common.UI.Dialogs;
  using DevExpress.XtraLayout;
  using Meltalix.DB.Model;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public class OsUpowaznionaDialog : BaseOkCancelDialog
  {
    /// <summary>
    /// True when the constructor received an existing object. It decides whether LoadForm fills the
    /// editors.
    /// </summary>
    private readonly bool edit;
    private IContainer components;
    private LayoutControl layoutControl2;
    private LayoutControlGroup Root;
    private EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.TextEdit imieEdit;
    private LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.TextEdit drugieImieEdit;
    private LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.TextEdit nazwiskoEdit;
    private LayoutControlItem layoutControlItem3;
    private DevExpress.XtraEditors.TextEdit peselEdit;
    private LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.LookUpEdit obywatelstwoEdit;
    private LayoutControlItem layoutControlItem5;
    private DevExpress.XtraEditors.TextEdit kodIsoEdit;
    private LayoutControlItem layoutControlItem6;
    private DevExpress.XtraEditors.LookUpEdit dokTozsamosciEdit;
    private LayoutControlItem layoutControlItem7;
    private DevExpress.XtraEditors.TextEdit nrDowoduEdit;
    private LayoutControlItem layoutControlItem8;
    private BindingSource dokTozsItemsBindingSource;
    private BindingSource obywatelstwaBindingSource;

    /// <summary>
    /// Holds the object passed to the constructor. If null was passed, it holds the object
    /// OnOkClick creates.
    /// </summary>
    public OsobaUpowaznionaAml OsobaUpowazniona { get; private set; }

    public OsUpowaznionaDialog(OsobaUpowaznionaAml osobaUpow)
    {
      this.OsobaUpowazniona = osobaUpow;
      this.edit = osobaUpow != null;
      this.InitializeComponent();
    }

    protected override void LoadForm()
    {
      base.LoadForm();
      // Replaces the designer's type-only RepositoryItems data sources with the loaded lists, so
      // both lookups have real rows.
      var itemRepoList = RepositoryHelper.LoadRepository("Dokumenty.xml");
      this.dokTozsItemsBindingSource.DataSource = (object) itemRepoList;
      var repository = RepositoryHelper.LoadRepository("Kraje.xml");
      this.obywatelstwaBindingSource.DataSource = (object) repository;
      // SetItems runs after the data sources are set, so the stored codes can be matched to loaded
      // rows.
      if (!this.edit)
        return;
      this.SetItems();
    }

    private void SetItems()
    {
      this.imieEdit.Text = this.OsobaUpowazniona.Imie;
      this.drugieImieEdit.Text = this.OsobaUpowazniona.DrugieImie;
      this.nazwiskoEdit.Text = this.OsobaUpowazniona.Nazwisko;
      this.peselEdit.Text = this.OsobaUpowazniona.Pesel;
      // An empty stored citizenship leaves the lookup at its blank null text rather than holding
      // an empty value.
      if (!string.IsNullOrEmpty(this.OsobaUpowazniona.Obywatelstwo))
        this.obywatelstwoEdit.EditValue = (object) this.OsobaUpowazniona.Obywatelstwo;
      this.dokTozsamosciEdit.EditValue = (object) this.OsobaUpowazniona.RodzDokumentuTozs;
      this.nrDowoduEdit.Text = this.OsobaUpowazniona.NumerDokumentuTozs;
    }

    /// <summary>
    /// Copies the selected Kod value (the lookup's ValueMember) into the read-only kodIsoEdit. A
    /// null selection clears it. OnOkClick saves citizenship from kodIsoEdit.
    /// </summary>
    private void ObywatelstwoEdit_EditValueChanged(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(this.obywatelstwoEdit.EditValue?.ToString()))
        this.kodIsoEdit.Text = string.Empty;
      else
        this.kodIsoEdit.Text = this.obywatelstwoEdit.EditValue.ToString();
    }

    protected override bool IsFormValid()
    {
      // Clears earlier errors first. Each check below adds its own error, so every invalid field
      // is flagged in one pass rather than stopping at the first.
      this.m_ErrorProvider.ClearErrors();
      if (string.IsNullOrEmpty(this.imieEdit.Text))
        this.m_ErrorProvider.SetError((Control) this.imieEdit, "Imie jest wymagane");
      if (string.IsNullOrEmpty(this.nazwiskoEdit.Text))
        this.m_ErrorProvider.SetError((Control) this.nazwiskoEdit, "Nazwisko jest wymagane");
      // Requires the value to match a loaded row. A value with no row in the list fails here.
      if (!(this.obywatelstwoEdit.GetSelectedDataRow() is RepositoryItems))
        this.m_ErrorProvider.SetError((Control) this.obywatelstwoEdit, "Obywatelstwo jest wymagane");
      // The format check runs only when the field is non-empty.
      if (string.IsNullOrEmpty(this.peselEdit.Text))
        this.m_ErrorProvider.SetError((Control) this.peselEdit, "Pesel jest wymagany");
      else if (!PeselValidator.ValidatePesel(this.peselEdit.Text))
        this.m_ErrorProvider.SetError((Control) this.peselEdit, "Pesel jest nieprawidłowy");
      if (string.IsNullOrEmpty(this.nrDowoduEdit.Text))
        this.m_ErrorProvider.SetError((Control) this.nrDowoduEdit, "Seria i numer są wymagane");
      // The extra number check applies only when the selected document code equals "DO".
      if (this.dokTozsamosciEdit.EditValue == null)
        this.m_ErrorProvider.SetError((Control) this.dokTozsamosciEdit, "Dokument tożsamości jest wymagany");
      else if (this.dokTozsamosciEdit.EditValue.ToString().Equals("DO") && !NrDowoduOsobistegoValidator.IsValid(this.nrDowoduEdit.Text))
        this.m_ErrorProvider.SetError((Control) this.nrDowoduEdit, "Wpisz prawidłowy numer dowodu osobistego");
      // Returns true only when no check above set an error.
      return !this.m_ErrorProvider.HasErrors;
    }

    protected override void OnOkClick()
    {
      base.OnOkClick();
      try
      {
        // In edit mode the passed-in instance is changed in place, so the caller's reference sees
        // the new values.
        if (this.OsobaUpowazniona == null)
          this.OsobaUpowazniona = new OsobaUpowaznionaAml();
        this.OsobaUpowazniona.Imie = this.imieEdit.Text;
        this.OsobaUpowazniona.DrugieImie = this.drugieImieEdit.Text;
        this.OsobaUpowazniona.Nazwisko = this.nazwiskoEdit.Text;
        this.OsobaUpowazniona.Pesel = this.peselEdit.Text;
        this.OsobaUpowazniona.Obywatelstwo = this.kodIsoEdit.Text;
        OsobaUpowaznionaAml osobaUpowazniona = this.OsobaUpowazniona;
        object editValue = this.dokTozsamosciEdit.EditValue;
        // Stores the document code, not its display text, or null when nothing is selected.
        string str1 = editValue != null ? editValue.ToString() : (string) null;
        osobaUpowazniona.RodzDokumentuTozs = str1;
        this.OsobaUpowazniona.NumerDokumentuTozs = this.nrDowoduEdit.Text;
        this.DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        // Any exception is shown to the user, and DialogResult is not set to OK.
        CommonDialogs.MessageBoxError(ex);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Both lookups show Wartosc and return Kod. obywatelstwoEdit's EditValueChanged is wired to
    /// the handler above.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (OsUpowaznionaDialog));
      this.layoutControl2 = new LayoutControl();
      this.nrDowoduEdit = new DevExpress.XtraEditors.TextEdit();
      this.dokTozsamosciEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.dokTozsItemsBindingSource = new BindingSource(this.components);
      this.kodIsoEdit = new DevExpress.XtraEditors.TextEdit();
      this.obywatelstwoEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.peselEdit = new DevExpress.XtraEditors.TextEdit();
      this.nazwiskoEdit = new DevExpress.XtraEditors.TextEdit();
      this.drugieImieEdit = new DevExpress.XtraEditors.TextEdit();
      this.imieEdit = new DevExpress.XtraEditors.TextEdit();
      this.Root = new LayoutControlGroup();
      this.emptySpaceItem1 = new EmptySpaceItem();
      this.layoutControlItem1 = new LayoutControlItem();
      this.layoutControlItem2 = new LayoutControlItem();
      this.layoutControlItem3 = new LayoutControlItem();
      this.layoutControlItem4 = new LayoutControlItem();
      this.layoutControlItem5 = new LayoutControlItem();
      this.layoutControlItem6 = new LayoutControlItem();
      this.layoutControlItem7 = new LayoutControlItem();
      this.layoutControlItem8 = new LayoutControlItem();
      this.obywatelstwaBindingSource = new BindingSource(this.components);
      ((ISupportInitialize) this.mainPanel).BeginInit();
      this.mainPanel.SuspendLayout();
      ((ISupportInitialize) this.m_ErrorProvider).BeginInit();
      ((ISupportInitialize) this.ribbonControl1).BeginInit();
      ((ISupportInitialize) this.layoutControl2).BeginInit();
      this.layoutControl2.SuspendLayout();
      this.nrDowoduEdit.Properties.BeginInit();
      this.dokTozsamosciEdit.Properties.BeginInit();
      ((ISupportInitialize) this.dokTozsItemsBindingSource).BeginInit();
      this.kodIsoEdit.Properties.BeginInit();
      this.obywatelstwoEdit.Properties.BeginInit();
      this.peselEdit.Properties.BeginInit();
      this.nazwiskoEdit.Properties.BeginInit();
      this.drugieImieEdit.Properties.BeginInit();
      this.imieEdit.Properties.BeginInit();
      ((ISupportInitialize) this.Root).BeginInit();
      ((ISupportInitialize) this.emptySpaceItem1).BeginInit();
      ((ISupportInitialize) this.layoutControlItem1).BeginInit();
      ((ISupportInitialize) this.layoutControlItem2).BeginInit();
      ((ISupportInitialize) this.layoutControlItem3).BeginInit();
      ((ISupportInitialize) this.layoutControlItem4).BeginInit();
      ((ISupportInitialize) this.layoutControlItem5).BeginInit();
      ((ISupportInitialize) this.layoutControlItem6).BeginInit();
      ((ISupportInitialize) this.layoutControlItem7).BeginInit();
      ((ISupportInitialize) this.layoutControlItem8).BeginInit();
      ((ISupportInitialize) this.obywatelstwaBindingSource).BeginInit();
      this.SuspendLayout();
      this.mainPanel.Controls.Add((Control) this.layoutControl2);
      this.mainPanel.Size = new Size(536, 219);
      this.ribbonControl1.ExpandCollapseItem.Id = 0;
      this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
      this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.ribbonControl1.SearchEditItem.EditWidth = 150;
      this.ribbonControl1.SearchEditItem.Id = -5000;
      this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.ribbonControl1.Size = new Size(560, 36);
      this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
      this.layoutControl2.Controls.Add((Control) this.nrDowoduEdit);
      this.layoutControl2.Controls.Add((Control) this.dokTozsamosciEdit);
      this.layoutControl2.Controls.Add((Control) this.kodIsoEdit);
      this.layoutControl2.Controls.Add((Control) this.obywatelstwoEdit);
      this.layoutControl2.Controls.Add((Control) this.peselEdit);
      this.layoutControl2.Controls.Add((Control) this.nazwiskoEdit);
      this.layoutControl2.Controls.Add((Control) this.drugieImieEdit);
      this.layoutControl2.Controls.Add((Control) this.imieEdit);
      this.layoutControl2.Dock = DockStyle.Fill;
      this.layoutControl2.Location = new Point(0, 0);
      this.layoutControl2.Name = "layoutControl2";
      this.layoutControl2.Root = this.Root;
      this.layoutControl2.Size = new Size(536, 219);
      this.layoutControl2.TabIndex = 0;
      this.layoutControl2.Text = "layoutControl2";
      this.nrDowoduEdit.Location = new Point(371, 147);
      this.nrDowoduEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.nrDowoduEdit.Name = "nrDowoduEdit";
      this.nrDowoduEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.nrDowoduEdit.Properties.Appearance.Options.UseFont = true;
      this.nrDowoduEdit.Size = new Size(158, 24);
      this.nrDowoduEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.nrDowoduEdit.TabIndex = 25;
      this.dokTozsamosciEdit.Location = new Point(109, 147);
      this.dokTozsamosciEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.dokTozsamosciEdit.Name = "dokTozsamosciEdit";
      this.dokTozsamosciEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.dokTozsamosciEdit.Properties.Appearance.Options.UseFont = true;
      this.dokTozsamosciEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999f);
      this.dokTozsamosciEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.dokTozsamosciEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.dokTozsamosciEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Wartosc", "Name4")
      });
      this.dokTozsamosciEdit.Properties.DataSource = (object) this.dokTozsItemsBindingSource;
      this.dokTozsamosciEdit.Properties.DisplayMember = "Wartosc";
      this.dokTozsamosciEdit.Properties.NullText = "[Wybierz...]";
      this.dokTozsamosciEdit.Properties.ShowFooter = false;
      this.dokTozsamosciEdit.Properties.ShowHeader = false;
      this.dokTozsamosciEdit.Properties.ValueMember = "Kod";
      this.dokTozsamosciEdit.Size = new Size(156, 24);
      this.dokTozsamosciEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.dokTozsamosciEdit.TabIndex = 24;
      this.dokTozsItemsBindingSource.DataSource = (object) typeof (RepositoryItems);
      this.kodIsoEdit.Location = new Point(371, 119);
      this.kodIsoEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.kodIsoEdit.Name = "kodIsoEdit";
      this.kodIsoEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.kodIsoEdit.Properties.Appearance.Options.UseFont = true;
      this.kodIsoEdit.Properties.ReadOnly = true;
      this.kodIsoEdit.Size = new Size(158, 24);
      this.kodIsoEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.kodIsoEdit.TabIndex = 23;
      this.obywatelstwoEdit.Location = new Point(109, 119);
      this.obywatelstwoEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.obywatelstwoEdit.Name = "obywatelstwoEdit";
      this.obywatelstwoEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.obywatelstwoEdit.Properties.Appearance.Options.UseFont = true;
      this.obywatelstwoEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999f);
      this.obywatelstwoEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.obywatelstwoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.obywatelstwoEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Wartosc", "Name1")
      });
      this.obywatelstwoEdit.Properties.DataSource = (object) this.obywatelstwaBindingSource;
      this.obywatelstwoEdit.Properties.DisplayMember = "Wartosc";
      this.obywatelstwoEdit.Properties.NullText = "";
      this.obywatelstwoEdit.Properties.ShowFooter = false;
      this.obywatelstwoEdit.Properties.ShowHeader = false;
      this.obywatelstwoEdit.Properties.ValueMember = "Kod";
      this.obywatelstwoEdit.Size = new Size(156, 24);
      this.obywatelstwoEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.obywatelstwoEdit.TabIndex = 22;
      this.obywatelstwoEdit.EditValueChanged += new EventHandler(this.ObywatelstwoEdit_EditValueChanged);
      this.peselEdit.Location = new Point(109, 91);
      this.peselEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.peselEdit.Name = "peselEdit";
      this.peselEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.peselEdit.Properties.Appearance.Options.UseFont = true;
      this.peselEdit.Size = new Size(420, 24);
      this.peselEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.peselEdit.TabIndex = 21;
      this.nazwiskoEdit.Location = new Point(109, 63);
      this.nazwiskoEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.nazwiskoEdit.Name = "nazwiskoEdit";
      this.nazwiskoEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.nazwiskoEdit.Properties.Appearance.Options.UseFont = true;
      this.nazwiskoEdit.Size = new Size(420, 24);
      this.nazwiskoEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.nazwiskoEdit.TabIndex = 20;
      this.drugieImieEdit.Location = new Point(109, 35);
      this.drugieImieEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.drugieImieEdit.Name = "drugieImieEdit";
      this.drugieImieEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.drugieImieEdit.Properties.Appearance.Options.UseFont = true;
      this.drugieImieEdit.Size = new Size(420, 24);
      this.drugieImieEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.drugieImieEdit.TabIndex = 19;
      this.imieEdit.Location = new Point(109, 7);
      this.imieEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.imieEdit.Name = "imieEdit";
      this.imieEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.imieEdit.Properties.Appearance.Options.UseFont = true;
      this.imieEdit.Size = new Size(420, 24);
      this.imieEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.imieEdit.TabIndex = 5;
      this.Root.AppearanceItemCaption.Font = new Font("Ubuntu Light", 9.749999f, FontStyle.Bold);
      this.Root.AppearanceItemCaption.Options.UseFont = true;
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new BaseLayoutItem[9]
      {
        (BaseLayoutItem) this.emptySpaceItem1,
        (BaseLayoutItem) this.layoutControlItem1,
        (BaseLayoutItem) this.layoutControlItem2,
        (BaseLayoutItem) this.layoutControlItem3,
        (BaseLayoutItem) this.layoutControlItem4,
        (BaseLayoutItem) this.layoutControlItem5,
        (BaseLayoutItem) this.layoutControlItem6,
        (BaseLayoutItem) this.layoutControlItem7,
        (BaseLayoutItem) this.layoutControlItem8
      });
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      this.Root.Size = new Size(536, 219);
      this.Root.TextVisible = false;
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new Point(0, 168);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new Size(526, 41);
      this.emptySpaceItem1.TextSize = new Size(0, 0);
      this.layoutControlItem1.Control = (Control) this.imieEdit;
      this.layoutControlItem1.Location = new Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new Size(526, 28);
      this.layoutControlItem1.Text = "Imię:";
      this.layoutControlItem1.TextSize = new Size(99, 18);
      this.layoutControlItem2.Control = (Control) this.drugieImieEdit;
      this.layoutControlItem2.Location = new Point(0, 28);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new Size(526, 28);
      this.layoutControlItem2.Text = "Drugie imię:";
      this.layoutControlItem2.TextSize = new Size(99, 18);
      this.layoutControlItem3.Control = (Control) this.nazwiskoEdit;
      this.layoutControlItem3.Location = new Point(0, 56);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new Size(526, 28);
      this.layoutControlItem3.Text = "Nazwisko:";
      this.layoutControlItem3.TextSize = new Size(99, 18);
      this.layoutControlItem4.Control = (Control) this.peselEdit;
      this.layoutControlItem4.Location = new Point(0, 84);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new Size(526, 28);
      this.layoutControlItem4.Text = "PESEL:";
      this.layoutControlItem4.TextSize = new Size(99, 18);
      this.layoutControlItem5.Control = (Control) this.obywatelstwoEdit;
      this.layoutControlItem5.Location = new Point(0, 112);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new Size(262, 28);
      this.layoutControlItem5.Text = "Obywatelstwo:";
      this.layoutControlItem5.TextSize = new Size(99, 18);
      this.layoutControlItem6.Control = (Control) this.kodIsoEdit;
      this.layoutControlItem6.Location = new Point(262, 112);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new Size(264, 28);
      this.layoutControlItem6.Text = "Kos ISO:";
      this.layoutControlItem6.TextSize = new Size(99, 18);
      this.layoutControlItem7.Control = (Control) this.dokTozsamosciEdit;
      this.layoutControlItem7.Location = new Point(0, 140);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new Size(262, 28);
      this.layoutControlItem7.Text = "Dok. tożsamości:";
      this.layoutControlItem7.TextSize = new Size(99, 18);
      this.layoutControlItem8.Control = (Control) this.nrDowoduEdit;
      this.layoutControlItem8.Location = new Point(262, 140);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new Size(264, 28);
      this.layoutControlItem8.Text = "Seria i numer:";
      this.layoutControlItem8.TextSize = new Size(99, 18);
      this.obywatelstwaBindingSource.DataSource = (object) typeof (RepositoryItems);
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new SizeF(8f, 17f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(560, 335);
      this.IconOptions.Image = (Image) componentResourceManager.GetObject("OsUpowaznionaDialog.IconOptions.Image");
      this.Name = nameof (OsUpowaznionaDialog);
      this.Text = "Osoba upoważniona";
      ((ISupportInitialize) this.mainPanel).EndInit();
      this.mainPanel.ResumeLayout(false);
      ((ISupportInitialize) this.m_ErrorProvider).EndInit();
      ((ISupportInitialize) this.ribbonControl1).EndInit();
      ((ISupportInitialize) this.layoutControl2).EndInit();
      this.layoutControl2.ResumeLayout(false);
      this.nrDowoduEdit.Properties.EndInit();
      this.dokTozsamosciEdit.Properties.EndInit();
      ((ISupportInitialize) this.dokTozsItemsBindingSource).EndInit();
      this.kodIsoEdit.Properties.EndInit();
      this.obywatelstwoEdit.Properties.EndInit();
      this.peselEdit.Properties.EndInit();
      this.nazwiskoEdit.Properties.EndInit();
      this.drugieImieEdit.Properties.EndInit();
      this.imieEdit.Properties.EndInit();
      ((ISupportInitialize) this.Root).EndInit();
      ((ISupportInitialize) this.emptySpaceItem1).EndInit();
      ((ISupportInitialize) this.layoutControlItem1).EndInit();
      ((ISupportInitialize) this.layoutControlItem2).EndInit();
      ((ISupportInitialize) this.layoutControlItem3).EndInit();
      ((ISupportInitialize) this.layoutControlItem4).EndInit();
      ((ISupportInitialize) this.layoutControlItem5).EndInit();
      ((ISupportInitialize) this.layoutControlItem6).EndInit();
      ((ISupportInitialize) this.layoutControlItem7).EndInit();
      ((ISupportInitialize) this.layoutControlItem8).EndInit();
      ((ISupportInitialize) this.obywatelstwaBindingSource).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

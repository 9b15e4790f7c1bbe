/*
 * Shows an import options dialog that collects a description, a category, an item kind, a
 * deduction mode and whether to import all records or only the selected ones. The caller passes an
 * InsertClass whose lists feed the editors when LoadForm runs, and each list's "Sprzedaż" entry is
 * preselected. OK runs IsFormValid, and the dialog returns DialogResult.OK only when both lookups
 * have a value. Afterwards the caller reads the choices, either one property at a time or bundled
 * in ImportParams.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Core.Items;
using Common.FK.Items;
using Common.Insert;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Meltalix.Data.Items;

namespace Common.Konektor.View.Dialogs
{
  public class ImportInsertOptionsDlg : BaseOkDialog
  {
    /// <summary>
    /// Source of the description list, the category list and the item-kind list that LoadForm binds
    /// to the editors.
    /// </summary>
    private readonly InsertClass insert;
    private IContainer components;
    private GroupControl groupControl1;
    private DevExpress.XtraLayout.LayoutControl layoutControl2;
    private RadioGroup radioImportGroup;
    private ComboBoxEdit odliczenieEdit;
    private LookUpEdit rodzajEdit;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private LookUpEdit kategoriaEdit;
    private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
    private DevExpress.XtraGrid.Columns.GridColumn colKod;
    private DevExpress.XtraGrid.Columns.GridColumn colOpis;
    private ComboBoxEdit opsiEdit;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private BindingSource daneClassBindingSource;

    /// <summary>
    /// The index follows the radio item order: 0 imports all records, 1 imports only the selected
    /// ones.
    /// </summary>
    public int RodzajZanzacznia
    {
      get
      {
        return this.radioImportGroup.SelectedIndex;
      }
    }

    public string Opis
    {
      get
      {
        return this.opsiEdit.Text;
      }
    }

    public KategoriaKodOpisClass Kategoria
    {
      get
      {
        return this.kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
      }
    }

    public DaneClass Rodzaj
    {
      get
      {
        return this.rodzajEdit.GetSelectedDataRow() as DaneClass;
      }
    }

    /// <summary>
    /// The index follows the combo item order: 0 "całkowite", 1 "proporcjonalne", 2 "bez
    /// odliczenia".
    /// </summary>
    public int Odliczenia
    {
      get
      {
        return this.odliczenieEdit.SelectedIndex;
      }
    }

    /// <summary>
    /// KategoriaId carries the lookup's ID value and Rodzaj carries its Wartosc value. After OK has
    /// passed IsFormValid both hold values, but Convert.ToInt32 would turn a null EditValue into 0.
    /// </summary>
    public ImportParams ImportParams
    {
      get
      {
        return new ImportParams()
        {
          Odliczenia = this.Odliczenia,
          RodzajZanzacznia = this.RodzajZanzacznia,
          Opis = this.Opis,
          KategoriaId = new int?(Convert.ToInt32(this.kategoriaEdit.EditValue)),
          Rodzaj = Convert.ToInt32(this.rodzajEdit.EditValue)
        };
      }
    }

    /// <summary>
    /// Runs InitializeComponent first so the radio group exists before selected picks its option, 1
    /// instead of 0.
    /// </summary>
    public ImportInsertOptionsDlg(InsertClass insert, bool selected = false)
      : base("Importuj")
    {
      this.insert = insert;
      this.InitializeComponent();
      this.radioImportGroup.SelectedIndex = selected ? 1 : 0;
    }

    protected override void LoadForm()
    {
      base.LoadForm();
      this.opsiEdit.Properties.Items.AddRange((ICollection)this.insert.OpisyList);
      this.kategoriaEdit.Properties.DataSource = (object)this.insert.KategorieList;
      // ForceInitialize loads the data source now, so the ItemIndex set below points at a real
      // row.
      this.kategoriaEdit.Properties.ForceInitialize();
      // If no category has Kod "Sprzedaż", the lookup stays empty and IsFormValid will flag it.
      KategoriaKodOpisClass kategoriaItemClass = ((IEnumerable<KategoriaKodOpisClass>) this.insert.KategorieList).FirstOrDefault<KategoriaKodOpisClass>((Func<KategoriaKodOpisClass, bool>) (x => x.Kod.Equals("Sprzedaż")));
      if (kategoriaItemClass != null)
        this.kategoriaEdit.ItemIndex = this.insert.KategorieList.IndexOf(kategoriaItemClass);
      this.rodzajEdit.Properties.DataSource = (object)this.insert.RodzajPozycjeSprzedaz;
      this.rodzajEdit.Properties.ForceInitialize();
      DaneClass daneClass = ((IEnumerable<DaneClass>) this.insert.RodzajPozycjeSprzedaz).FirstOrDefault<DaneClass>((Func<DaneClass, bool>) (x => x.Nazwa.Equals("Sprzedaż")));
      // Without a matching kind, rodzajEdit stays unselected until the user picks one.
      if (daneClass == null)
        return;
      this.rodzajEdit.ItemIndex = this.insert.RodzajPozycjeSprzedaz.IndexOf(daneClass);
    }

    /// <summary>
    /// Both lookup errors are set before checking, so the user sees every missing field at once.
    /// </summary>
    protected override bool IsFormValid()
    {
      this.m_ErrorProvider.ClearErrors();
      if (this.kategoriaEdit.EditValue == null)
        this.m_ErrorProvider.SetError((Control) this.kategoriaEdit, "Wybierz kategorie");
      if (this.rodzajEdit.EditValue == null)
        this.m_ErrorProvider.SetError((Control) this.rodzajEdit, "Wybierz rodzaj");
      return !this.m_ErrorProvider.HasErrors;
    }

    protected override void OnOkClick()
    {
      base.OnOkClick();
      // Setting DialogResult closes the modal dialog, so an invalid form stays open and only shows
      // the error box.
      if (!this.IsFormValid())
      {
        CommonDialogs.MessageBoxError("Formularz zawiera błędy");
      }
      else
      {
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// components holds the BindingSource created in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (ImportInsertOptionsDlg));
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
      this.radioImportGroup = new DevExpress.XtraEditors.RadioGroup();
      this.odliczenieEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.rodzajEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.daneClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.kategoriaEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.opsiEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colKod = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOpis = new DevExpress.XtraGrid.Columns.GridColumn();
      ((ISupportInitialize) this.mainPanel).BeginInit();
      this.mainPanel.SuspendLayout();
      ((ISupportInitialize) this.m_ErrorProvider).BeginInit();
      ((ISupportInitialize) this.ribbonControl1).BeginInit();
      ((ISupportInitialize) this.Root).BeginInit();
      ((ISupportInitialize) this.groupControl1).BeginInit();
      this.groupControl1.SuspendLayout();
      ((ISupportInitialize) this.layoutControl2).BeginInit();
      this.layoutControl2.SuspendLayout();
      ((ISupportInitialize) this.radioImportGroup.Properties).BeginInit();
      ((ISupportInitialize) this.odliczenieEdit.Properties).BeginInit();
      ((ISupportInitialize) this.rodzajEdit.Properties).BeginInit();
      ((ISupportInitialize) this.daneClassBindingSource).BeginInit();
      ((ISupportInitialize) this.kategoriaEdit.Properties).BeginInit();
      ((ISupportInitialize) this.opsiEdit.Properties).BeginInit();
      ((ISupportInitialize) this.layoutControlGroup2).BeginInit();
      ((ISupportInitialize) this.layoutControlItem1).BeginInit();
      ((ISupportInitialize) this.emptySpaceItem1).BeginInit();
      ((ISupportInitialize) this.layoutControlItem2).BeginInit();
      ((ISupportInitialize) this.layoutControlItem3).BeginInit();
      ((ISupportInitialize) this.layoutControlItem4).BeginInit();
      ((ISupportInitialize) this.layoutControlItem5).BeginInit();
      ((ISupportInitialize) this.gridView1).BeginInit();
      ((ISupportInitialize) this.gridLookUpEdit1View).BeginInit();
      this.SuspendLayout();
      this.mainPanel.Controls.Add((Control) this.groupControl1);
      this.mainPanel.Size = new System.Drawing.Size(539, 267);
      this.ribbonControl1.ExpandCollapseItem.Id = 0;
      this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4);
      this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
      this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.ribbonControl1.SearchEditItem.EditWidth = 150;
      this.ribbonControl1.SearchEditItem.Id = -5000;
      this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.ribbonControl1.Size = new System.Drawing.Size(563, 36);
      this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Location = new System.Drawing.Point(0, 0);
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(578, 293);
      this.Root.TextVisible = false;
      this.groupControl1.AppearanceCaption.Font = new Font("Ubuntu Light", 8.999999f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.groupControl1.AppearanceCaption.Options.UseFont = true;
      this.groupControl1.Controls.Add((Control) this.layoutControl2);
      this.groupControl1.Dock = DockStyle.Fill;
      this.groupControl1.Location = new System.Drawing.Point(0, 0);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(539, 267);
      this.groupControl1.TabIndex = 2;
      this.groupControl1.Text = "Opcje importu";
      this.layoutControl2.Controls.Add((Control) this.radioImportGroup);
      this.layoutControl2.Controls.Add((Control) this.odliczenieEdit);
      this.layoutControl2.Controls.Add((Control) this.rodzajEdit);
      this.layoutControl2.Controls.Add((Control) this.kategoriaEdit);
      this.layoutControl2.Controls.Add((Control) this.opsiEdit);
      this.layoutControl2.Dock = DockStyle.Fill;
      this.layoutControl2.Location = new System.Drawing.Point(2, 23);
      this.layoutControl2.Name = "layoutControl2";
      this.layoutControl2.Root = this.layoutControlGroup2;
      this.layoutControl2.Size = new System.Drawing.Size(535, 242);
      this.layoutControl2.TabIndex = 10;
      this.layoutControl2.Text = "layoutControl2";
      this.radioImportGroup.Location = new System.Drawing.Point(12, 124);
      this.radioImportGroup.Name = "radioImportGroup";
      this.radioImportGroup.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.radioImportGroup.Properties.Appearance.Options.UseFont = true;
      this.radioImportGroup.Properties.Items.AddRange(new RadioGroupItem[2]
      {
        new RadioGroupItem((object) null, "Importuj wszystkie rekordy"),
        new RadioGroupItem((object) null, "Importuj zaznaczone rekordy")
      });
      this.radioImportGroup.Size = new System.Drawing.Size(511, 42);
      this.radioImportGroup.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.radioImportGroup.TabIndex = 6;
      this.odliczenieEdit.EditValue = (object) "całkowite";
      this.odliczenieEdit.Location = new System.Drawing.Point(77, 96);
      this.odliczenieEdit.Name = "odliczenieEdit";
      this.odliczenieEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f);
      this.odliczenieEdit.Properties.Appearance.Options.UseFont = true;
      this.odliczenieEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999f);
      this.odliczenieEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.odliczenieEdit.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.odliczenieEdit.Properties.Items.AddRange(new object[3]
      {
        (object) "całkowite",
        (object) "proporcjonalne",
        (object) "bez odliczenia"
      });
      this.odliczenieEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      this.odliczenieEdit.Size = new System.Drawing.Size(446, 24);
      this.odliczenieEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.odliczenieEdit.TabIndex = 7;
      this.rodzajEdit.Location = new System.Drawing.Point(77, 68);
      this.rodzajEdit.Name = "rodzajEdit";
      this.rodzajEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f);
      this.rodzajEdit.Properties.Appearance.Options.UseFont = true;
      this.rodzajEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999f);
      this.rodzajEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.rodzajEdit.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.rodzajEdit.Properties.Columns.AddRange(new LookUpColumnInfo[1]
      {
        new LookUpColumnInfo("Nazwa", "Nazwa", 61, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
      });
      this.rodzajEdit.Properties.DataSource = (object) this.daneClassBindingSource;
      this.rodzajEdit.Properties.DisplayMember = "Nazwa";
      this.rodzajEdit.Properties.NullText = "[Wybierz rodzaj...]";
      this.rodzajEdit.Properties.TextEditStyle = TextEditStyles.Standard;
      this.rodzajEdit.Properties.ValueMember = "Wartosc";
      this.rodzajEdit.Size = new System.Drawing.Size(446, 24);
      this.rodzajEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.rodzajEdit.TabIndex = 9;
      this.daneClassBindingSource.DataSource = (object) typeof (DaneClass);
      this.kategoriaEdit.EditValue = (object) null;
      this.kategoriaEdit.Location = new System.Drawing.Point(77, 40);
      this.kategoriaEdit.Name = "kategoriaEdit";
      this.kategoriaEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.kategoriaEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f);
      this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
      this.kategoriaEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999f);
      this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.kategoriaEdit.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.kategoriaEdit.Properties.Columns.AddRange(new LookUpColumnInfo[1]
      {
        new LookUpColumnInfo("Kod", "Kod")
      });
      this.kategoriaEdit.Properties.DisplayMember = "Kod";
      this.kategoriaEdit.Properties.ImmediatePopup = true;
      this.kategoriaEdit.Properties.NullText = "[Wybierz kategorie]";
      this.kategoriaEdit.Properties.NullValuePrompt = "0";
      this.kategoriaEdit.Properties.ShowFooter = false;
      this.kategoriaEdit.Properties.ShowHeader = false;
      this.kategoriaEdit.Properties.TextEditStyle = TextEditStyles.Standard;
      this.kategoriaEdit.Properties.ValueMember = "ID";
      this.kategoriaEdit.Size = new System.Drawing.Size(446, 24);
      this.kategoriaEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.kategoriaEdit.TabIndex = 8;
      this.opsiEdit.EditValue = (object) "Sprzedaż podstawowa";
      this.opsiEdit.Location = new System.Drawing.Point(77, 12);
      this.opsiEdit.Name = "opsiEdit";
      this.opsiEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.opsiEdit.Properties.Appearance.Options.UseFont = true;
      this.opsiEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999f);
      this.opsiEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.opsiEdit.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.opsiEdit.Size = new System.Drawing.Size(446, 24);
      this.opsiEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl2;
      this.opsiEdit.TabIndex = 1;
      this.layoutControlGroup2.AppearanceItemCaption.Font = new Font("Ubuntu Light", 8.999999f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup2.GroupBordersVisible = false;
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[6]
      {
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem1,
        (DevExpress.XtraLayout.BaseLayoutItem) this.emptySpaceItem1,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem2,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem3,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem4,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem5
      });
      this.layoutControlGroup2.Name = "layoutControlGroup2";
      this.layoutControlGroup2.Size = new System.Drawing.Size(535, 242);
      this.layoutControlGroup2.TextVisible = false;
      this.layoutControlItem1.Control = (Control) this.opsiEdit;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(515, 28);
      this.layoutControlItem1.Text = "Opis:";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(62, 17);
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 158);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(515, 64);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.Control = (Control) this.kategoriaEdit;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 28);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(515, 28);
      this.layoutControlItem2.Text = "Kategoria:";
      this.layoutControlItem2.TextSize = new System.Drawing.Size(62, 17);
      this.layoutControlItem3.Control = (Control) this.rodzajEdit;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 56);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(515, 28);
      this.layoutControlItem3.Text = "Rodzaj:";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(62, 17);
      this.layoutControlItem4.Control = (Control) this.odliczenieEdit;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 84);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(515, 28);
      this.layoutControlItem4.Text = "Odliczenie:";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(62, 17);
      this.layoutControlItem5.Control = (Control) this.radioImportGroup;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 112);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(515, 46);
      this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem5.TextVisible = false;
      this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[1]
      {
        this.gridColumn1
      });
      this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView1.OptionsView.ShowGroupPanel = false;
      this.gridColumn1.Caption = "Nazwa";
      this.gridColumn1.FieldName = "Nazwa";
      this.gridColumn1.Name = "gridColumn1";
      this.gridColumn1.Visible = true;
      this.gridColumn1.VisibleIndex = 0;
      this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[2]
      {
        this.colKod,
        this.colOpis
      });
      this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
      this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
      this.colKod.Caption = "Kod";
      this.colKod.FieldName = "Kod";
      this.colKod.Name = "colKod";
      this.colKod.Visible = true;
      this.colKod.VisibleIndex = 0;
      this.colOpis.Caption = "Opis";
      this.colOpis.FieldName = "Opis";
      this.colOpis.Name = "colOpis";
      this.colOpis.Visible = true;
      this.colOpis.VisibleIndex = 1;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new SizeF(8f, 17f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(563, 383);
      this.IconOptions.Icon = (Icon) resources.GetObject("ImportInsertOptionsDlg.IconOptions.Icon");
      this.IconOptions.Image = (Image) resources.GetObject("ImportInsertOptionsDlg.IconOptions.Image");
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "ImportInsertOptionsDlg";
      this.Text = "Importuj";
      ((ISupportInitialize) this.mainPanel).EndInit();
      this.mainPanel.ResumeLayout(false);
      ((ISupportInitialize) this.m_ErrorProvider).EndInit();
      ((ISupportInitialize) this.ribbonControl1).EndInit();
      ((ISupportInitialize) this.Root).EndInit();
      ((ISupportInitialize) this.groupControl1).EndInit();
      this.groupControl1.ResumeLayout(false);
      ((ISupportInitialize) this.layoutControl2).EndInit();
      this.layoutControl2.ResumeLayout(false);
      ((ISupportInitialize) this.radioImportGroup.Properties).EndInit();
      ((ISupportInitialize) this.odliczenieEdit.Properties).EndInit();
      ((ISupportInitialize) this.rodzajEdit.Properties).EndInit();
      ((ISupportInitialize) this.daneClassBindingSource).EndInit();
      ((ISupportInitialize) this.kategoriaEdit.Properties).EndInit();
      ((ISupportInitialize) this.opsiEdit.Properties).EndInit();
      ((ISupportInitialize) this.layoutControlGroup2).EndInit();
      ((ISupportInitialize) this.layoutControlItem1).EndInit();
      ((ISupportInitialize) this.emptySpaceItem1).EndInit();
      ((ISupportInitialize) this.layoutControlItem2).EndInit();
      ((ISupportInitialize) this.layoutControlItem3).EndInit();
      ((ISupportInitialize) this.layoutControlItem4).EndInit();
      ((ISupportInitialize) this.layoutControlItem5).EndInit();
      ((ISupportInitialize) this.gridView1).EndInit();
      ((ISupportInitialize) this.gridLookUpEdit1View).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

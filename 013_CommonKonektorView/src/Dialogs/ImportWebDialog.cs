/*
 * Builds an import dialog whose fields depend on the target program in ContextApp.PROGRAM_TYP. For
 * Optima it shows the VAT register, category, deductions and payment form. For Enova it shows the
 * document definition, obligation origin, Ewidencja ŚP and payment method, and the other group's
 * layout items are hidden. LoadForm fills the visible editors from the program object passed to
 * the constructor, picking sales or purchase lists by transaction type. IsFormValid marks missing
 * choices, and the caller then reads ImportParams, which packs the selected values for the same
 * program type.
 */
using Common.Core.Items;
using Common.Enums;
using Common.Enova.Logic;
using Common.FK.Items;
using Common.Optima;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Konektor.View.Dialogs
{
  public class ImportWebDialog : BaseOkDialog
  {
    /// <summary>
    /// Chooses between the sales lists and the purchase lists (Zakup and KOSZTY share them) when
    /// the Optima editors are filled.
    /// </summary>
    private readonly TypTransakcji typ;
    /// <summary>
    /// Cast to OptimaClass or EnovaClass according to ContextApp.PROGRAM_TYP, so the object passed
    /// in must match that setting or the cast throws.
    /// </summary>
    private readonly IProgramFKClass program;
    private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer) null;
    private LayoutControl layoutControl2;
    private RadioGroup radioImportGroup;
    private LookUpEdit odliczeniaEdit;
    private GridLookUpEdit kategoriaEdit;
    private GridView gridLookUpEdit1View;
    private DevExpress.XtraGrid.Columns.GridColumn colKod;
    private DevExpress.XtraGrid.Columns.GridColumn colOpis;
    private ComboBoxEdit rejestrVatListEdit;
    private LayoutControlGroup layoutControlGroup2;
    private LayoutControlItem layoutControlItem1;
    private EmptySpaceItem emptySpaceItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem4;
    private EmptySpaceItem emptySpaceItem2;
    private LayoutControlGroup Root;
    private LookUpEdit definicjaEdit;
    private LayoutControlItem layoutControlItem9;
    private LookUpEdit powstanieObowEdit;
    private LayoutControlItem layoutControlItem30;
    private LookUpEdit ewidencjaSPEdit;
    private LayoutControlItem layoutControlItem5;
    private LookUpEdit sposobZaplatyEdit;
    private LayoutControlItem layoutControlItem6;
    private ComboBoxEdit formaPlatnosciEdit;
    private LayoutControlItem layoutControlItem7;
    private TextEdit akronimDomyslnyEdit;
    private LayoutControlItem layoutControlItem8;

    public string NazwaRejestru => this.rejestrVatListEdit.Text;

    public KategoriaKodOpisClass Kategoria => this.kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;

    public DaneIdKodClass DefDokumentuEnova => this.definicjaEdit.GetSelectedDataRow() as DaneIdKodClass;

    public DaneIdKodClass PowstanieObowiazkuEnova => this.powstanieObowEdit.GetSelectedDataRow() as DaneIdKodClass;

    public DaneClass EwidencjaSpEnova => this.ewidencjaSPEdit.GetSelectedDataRow() as DaneClass;

    public DaneClass SposobZaplatyEnova => this.sposobZaplatyEdit.GetSelectedDataRow() as DaneClass;

    public string FormaPlatnnosci => this.formaPlatnosciEdit.Text;

    /// <summary>
    /// Falls back to 1 when no row is selected. If the selected row's Wartosc is 2, the result is
    /// 2.
    /// </summary>
    public int Odliczenia => !(this.odliczeniaEdit.GetSelectedDataRow() is DaneClass selectedDataRow) ? 1 : selectedDataRow.Wartosc;

    /// <summary>
    /// Index 0 is "Importuj wszystkie rekordy" and 1 is "Importuj zaznaczone rekordy", in the order
    /// the items are added in InitializeComponent.
    /// </summary>
    public int RodzajZanzacznia => this.radioImportGroup.SelectedIndex;

    public ImportParams ImportParams
    {
      get
      {
        // Each branch fills only the parameters that its program type uses. Any other program type
        // yields null.
        switch (ContextApp.PROGRAM_TYP)
        {
          case ProgramFKTyp.Optima:
            return new ImportParams()
            {
              KategoriaId = this.Kategoria?.ID,
              NazwaRejestru = this.NazwaRejestru,
              Odliczenia = this.Odliczenia,
              RodzajZanzacznia = this.RodzajZanzacznia,
              FormaPlatnosci = this.formaPlatnosciEdit.Text,
              AkronimOsFizyczna = this.akronimDomyslnyEdit.Text
            };
          // Dereferences all four Enova selections without null checks, so it relies on
          // IsFormValid having rejected a dialog where any of them is unselected.
          case ProgramFKTyp.Enova:
            return new ImportParams()
            {
              RodzajZanzacznia = this.RodzajZanzacznia,
              DefDokumentuEnova = this.DefDokumentuEnova.ID,
              PowstanieObowiazkuEnova = this.PowstanieObowiazkuEnova.ID,
              EwidencjaSPEnova = this.EwidencjaSpEnova.Wartosc,
              SposobZaplaty = this.SposobZaplatyEnova.Wartosc,
              AkronimOsFizyczna = this.akronimDomyslnyEdit.Text
            };
          default:
            return (ImportParams) null;
        }
      }
    }

    /// <summary>
    /// InitializeComponent only builds empty controls. Their data sources are filled later in
    /// LoadForm, once the program type is known.
    /// </summary>
    public ImportWebDialog(TypTransakcji typ, IProgramFKClass program)
      : base("Importuj")
    {
      this.typ = typ;
      this.program = program;
      this.InitializeComponent();
    }

    protected override void LoadForm()
    {
      // The base form is loaded first, and then only the editors for the active program type are
      // populated. For other types, nothing is filled.
      base.LoadForm();
      switch (ContextApp.PROGRAM_TYP)
      {
        case ProgramFKTyp.Optima:
          this.SetDataSourcesOptima();
          break;
        case ProgramFKTyp.Enova:
          this.SetDataSourceEnova();
          break;
      }
    }

    private void SetDataSourcesOptima()
    {
      // Hides the Enova-only items (definition, obligation origin, Ewidencja ŚP, payment method).
      // The akronim field and the radio group stay visible for both program types.
      this.HideElements(new List<LayoutControlItem>()
      {
        this.layoutControlItem9,
        this.layoutControlItem30,
        this.layoutControlItem5,
        this.layoutControlItem6
      });
      OptimaClass program = (OptimaClass) this.program;
      switch (this.typ)
      {
        case TypTransakcji.Sprzedaz:
          this.rejestrVatListEdit.Properties.Items.AddRange(program.RejestrySprzedazy);
          // Preselects "SPRZEDAŻ" only if the register list contains that exact string. Otherwise
          // the combo stays unselected.
          if (((IEnumerable<string>) program.RejestrySprzedazy).Count<string>((Func<string, bool>) (q => q.Equals("SPRZEDAŻ"))) > 0)
            this.rejestrVatListEdit.SelectedItem = (object) "SPRZEDAŻ";
          this.kategoriaEdit.Properties.DataSource = (object) program.KategorieListSprzedaz;
          this.odliczeniaEdit.Properties.DataSource = (object) program.StrukturyVAT;
          // Forces the lookup to load its data source before EditValue is set, so that the value
          // can be matched to a row whose Wartosc equals it.
          this.odliczeniaEdit.Properties.ForceInitialize();
          this.odliczeniaEdit.EditValue = (object) 1;
          this.Text = this.Text + "[Sprzedaż]";
          break;
        case TypTransakcji.Zakup:
        case TypTransakcji.KOSZTY:
          this.rejestrVatListEdit.Properties.Items.AddRange(program.RejestryZakup);
          this.kategoriaEdit.Properties.DataSource = (object) program.KategorieListZakup;
          this.odliczeniaEdit.Properties.DataSource = (object) program.OdliczeniaVAT;
          this.odliczeniaEdit.EditValue = (object) 1;
          // Same exact-match preselection as in the sales case, using "ZAKUP".
          if (((IEnumerable<string>) program.RejestryZakup).Count<string>((Func<string, bool>) (q => q.Equals("ZAKUP"))) > 0)
            this.rejestrVatListEdit.SelectedItem = (object) "ZAKUP";
          this.Text = this.Text + " [Zakup]";
          break;
      }
      this.kategoriaEdit.ForceInitialize();
      this.formaPlatnosciEdit.Properties.Items.AddRange(program.FormyPlatnosci);
      this.odliczeniaEdit.Properties.ForceInitialize();
      this.odliczeniaEdit.EditValue = (object) "Tak";
    }

    private void SetDataSourceEnova()
    {
      EnovaClass program = (EnovaClass) this.program;
      // Hides the Optima-only items (VAT register, category, deductions, payment form).
      this.HideElements(new List<LayoutControlItem>()
      {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem3,
        this.layoutControlItem7
      });
      // Uses the sales definitions whatever the transaction type is.
      this.definicjaEdit.Properties.DataSource = (object) program.DefinicjeDokSprzedaz;
      this.definicjaEdit.Properties.ForceInitialize();
      // The first definition whose Wartosc casts to true becomes the default. It is selected by
      // Kod because that editor's ValueMember is "Kod". If none matches, the placeholder text
      // stays.
      DaneIdKodClass daneIdKodClass = ((IEnumerable<DaneIdKodClass>) program.DefinicjeDokSprzedaz).FirstOrDefault<DaneIdKodClass>((Func<DaneIdKodClass, bool>) (q => (bool) q.Wartosc));
      if (daneIdKodClass != null)
        this.definicjaEdit.EditValue = (object) daneIdKodClass.Kod;
      this.powstanieObowEdit.Properties.DataSource = (object) program.DefinicjePowstaniaObowSprzedaz;
      this.powstanieObowEdit.Properties.ForceInitialize();
      // Matched against the Kod column, so a row with Kod "Standard" is preselected if the list
      // has one.
      this.powstanieObowEdit.EditValue = (object) "Standard";
      this.ewidencjaSPEdit.Properties.DataSource = (object) program.EwidencjeSP;
      this.ewidencjaSPEdit.Properties.ForceInitialize();
      this.sposobZaplatyEdit.Properties.DataSource = (object) program.SposobZaplaty;
      this.sposobZaplatyEdit.Properties.ForceInitialize();
    }

    /// <summary>
    /// HideToCustomization takes an item out of the visible layout, and the remaining items close
    /// the gap.
    /// </summary>
    private void HideElements(List<LayoutControlItem> items) => items.ForEach((Action<LayoutControlItem>) (q => q.HideToCustomization()));

    protected override bool IsFormValid()
    {
      // Errors from an earlier OK attempt are cleared first, so only the current problems decide
      // the result.
      this.m_ErrorProvider.ClearErrors();
      switch (ContextApp.PROGRAM_TYP)
      {
        case ProgramFKTyp.Optima:
          // For Optima, only the payment form is required. The register and category may stay
          // empty.
          if (string.IsNullOrEmpty(this.formaPlatnosciEdit.Text))
          {
            this.m_ErrorProvider.SetError((Control) this.formaPlatnosciEdit, "Wybierz formę płatności");
            break;
          }
          break;
        case ProgramFKTyp.Enova:
          // All ENOVA checks run, so every missing field is marked at once.
          if (this.DefDokumentuEnova == null)
            this.m_ErrorProvider.SetError((Control) this.definicjaEdit, "Wybierz definicję dokumentu");
          if (this.PowstanieObowiazkuEnova == null)
            this.m_ErrorProvider.SetError((Control) this.powstanieObowEdit, "Wybierz powstanie obowiązku");
          if (this.EwidencjaSpEnova == null)
            this.m_ErrorProvider.SetError((Control) this.ewidencjaSPEdit, Langs.Konektor.WybierzEwidencjeSp);
          if (this.SposobZaplatyEnova == null)
          {
            this.m_ErrorProvider.SetError((Control) this.sposobZaplatyEdit, Langs.Konektor.WybierzSposobZaplaty);
            break;
          }
          break;
      }
      // Valid exactly when no control was marked during this call.
      return !this.m_ErrorProvider.HasErrors;
    }

    protected override void OnOkClick()
    {
      base.OnOkClick();
      // Set after the base handler so that the caller sees OK once validation has passed.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
      // Releases the designer components container if it was created.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out every editor for both program types. kategoriaEdit stores ID and shows
    /// Kod, while the lookup editors show Nazwa and store Kod or Wartosc, which the selection
    /// properties and the preselection values in LoadForm depend on.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (ImportWebDialog));
      this.Root = new LayoutControlGroup();
      this.layoutControl2 = new LayoutControl();
      this.akronimDomyslnyEdit = new TextEdit();
      this.formaPlatnosciEdit = new ComboBoxEdit();
      this.ewidencjaSPEdit = new LookUpEdit();
      this.radioImportGroup = new RadioGroup();
      this.odliczeniaEdit = new LookUpEdit();
      this.kategoriaEdit = new GridLookUpEdit();
      this.gridLookUpEdit1View = new GridView();
      this.colKod = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOpis = new DevExpress.XtraGrid.Columns.GridColumn();
      this.rejestrVatListEdit = new ComboBoxEdit();
      this.definicjaEdit = new LookUpEdit();
      this.powstanieObowEdit = new LookUpEdit();
      this.sposobZaplatyEdit = new LookUpEdit();
      this.layoutControlGroup2 = new LayoutControlGroup();
      this.layoutControlItem1 = new LayoutControlItem();
      this.emptySpaceItem1 = new EmptySpaceItem();
      this.layoutControlItem2 = new LayoutControlItem();
      this.layoutControlItem3 = new LayoutControlItem();
      this.layoutControlItem4 = new LayoutControlItem();
      this.emptySpaceItem2 = new EmptySpaceItem();
      this.layoutControlItem9 = new LayoutControlItem();
      this.layoutControlItem30 = new LayoutControlItem();
      this.layoutControlItem5 = new LayoutControlItem();
      this.layoutControlItem6 = new LayoutControlItem();
      this.layoutControlItem7 = new LayoutControlItem();
      this.layoutControlItem8 = new LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize) this.mainPanel).BeginInit();
      this.mainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.m_ErrorProvider).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.ribbonControl1).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.Root).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControl2).BeginInit();
      this.layoutControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.akronimDomyslnyEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.formaPlatnosciEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.ewidencjaSPEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.radioImportGroup.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.odliczeniaEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.kategoriaEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.gridLookUpEdit1View).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.rejestrVatListEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.definicjaEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.powstanieObowEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.sposobZaplatyEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlGroup2).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem1).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.emptySpaceItem1).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem2).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem3).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem4).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.emptySpaceItem2).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem9).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem30).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem5).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem6).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem7).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem8).BeginInit();
      this.SuspendLayout();
      this.mainPanel.Controls.Add((Control) this.layoutControl2);
      this.mainPanel.Size = new System.Drawing.Size(534, 370);
      this.ribbonControl1.ExpandCollapseItem.Id = 0;
      this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4);
      this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
      this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.ribbonControl1.SearchEditItem.EditWidth = 150;
      this.ribbonControl1.SearchEditItem.Id = -5000;
      this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      this.ribbonControl1.Size = new System.Drawing.Size(558, 37);
      this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Location = new System.Drawing.Point(0, 0);
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(578, 323);
      this.Root.TextVisible = false;
      this.layoutControl2.AutoScroll = false;
      this.layoutControl2.Controls.Add((Control) this.akronimDomyslnyEdit);
      this.layoutControl2.Controls.Add((Control) this.formaPlatnosciEdit);
      this.layoutControl2.Controls.Add((Control) this.ewidencjaSPEdit);
      this.layoutControl2.Controls.Add((Control) this.radioImportGroup);
      this.layoutControl2.Controls.Add((Control) this.odliczeniaEdit);
      this.layoutControl2.Controls.Add((Control) this.kategoriaEdit);
      this.layoutControl2.Controls.Add((Control) this.rejestrVatListEdit);
      this.layoutControl2.Controls.Add((Control) this.definicjaEdit);
      this.layoutControl2.Controls.Add((Control) this.powstanieObowEdit);
      this.layoutControl2.Controls.Add((Control) this.sposobZaplatyEdit);
      this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl2.Location = new System.Drawing.Point(0, 0);
      this.layoutControl2.Name = "layoutControl2";
      this.layoutControl2.Root = this.layoutControlGroup2;
      this.layoutControl2.Size = new System.Drawing.Size(534, 370);
      this.layoutControl2.TabIndex = 0;
      this.layoutControl2.Text = "layoutControl2";
      this.akronimDomyslnyEdit.Location = new System.Drawing.Point(154, 208);
      this.akronimDomyslnyEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.akronimDomyslnyEdit.Name = "akronimDomyslnyEdit";
      this.akronimDomyslnyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 238);
      this.akronimDomyslnyEdit.Properties.Appearance.Options.UseFont = true;
      this.akronimDomyslnyEdit.Size = new System.Drawing.Size(368, 24);
      this.akronimDomyslnyEdit.StyleController = (IStyleController) this.layoutControl2;
      this.akronimDomyslnyEdit.TabIndex = 8;
      this.formaPlatnosciEdit.Location = new System.Drawing.Point(154, 152);
      this.formaPlatnosciEdit.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager) this.ribbonControl1;
      this.formaPlatnosciEdit.Name = "formaPlatnosciEdit";
      this.formaPlatnosciEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.formaPlatnosciEdit.Properties.Appearance.Options.UseFont = true;
      this.formaPlatnosciEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.formaPlatnosciEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.formaPlatnosciEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.formaPlatnosciEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.formaPlatnosciEdit.Size = new System.Drawing.Size(368, 24);
      this.formaPlatnosciEdit.StyleController = (IStyleController) this.layoutControl2;
      this.formaPlatnosciEdit.TabIndex = 7;
      this.ewidencjaSPEdit.Location = new System.Drawing.Point(154, 124);
      this.ewidencjaSPEdit.Name = "ewidencjaSPEdit";
      this.ewidencjaSPEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.ewidencjaSPEdit.Properties.Appearance.Options.UseFont = true;
      this.ewidencjaSPEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.ewidencjaSPEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.ewidencjaSPEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.ewidencjaSPEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")
      });
      this.ewidencjaSPEdit.Properties.DisplayMember = "Nazwa";
      this.ewidencjaSPEdit.Properties.NullText = "------------";
      this.ewidencjaSPEdit.Properties.ShowFooter = false;
      this.ewidencjaSPEdit.Properties.ShowHeader = false;
      this.ewidencjaSPEdit.Properties.ValueMember = "Wartosc";
      this.ewidencjaSPEdit.Size = new System.Drawing.Size(368, 24);
      this.ewidencjaSPEdit.StyleController = (IStyleController) this.layoutControl2;
      this.ewidencjaSPEdit.TabIndex = 6;
      this.radioImportGroup.Location = new System.Drawing.Point(12, 264);
      this.radioImportGroup.Name = "radioImportGroup";
      this.radioImportGroup.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.radioImportGroup.Properties.Appearance.Options.UseFont = true;
      this.radioImportGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[2]
      {
        new DevExpress.XtraEditors.Controls.RadioGroupItem((object) null, "Importuj wszystkie rekordy"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem((object) null, "Importuj zaznaczone rekordy")
      });
      this.radioImportGroup.Size = new System.Drawing.Size(510, 75);
      this.radioImportGroup.StyleController = (IStyleController) this.layoutControl2;
      this.radioImportGroup.TabIndex = 5;
      this.odliczeniaEdit.Location = new System.Drawing.Point(154, 236);
      this.odliczeniaEdit.Name = "odliczeniaEdit";
      this.odliczeniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.odliczeniaEdit.Properties.Appearance.Options.UseFont = true;
      this.odliczeniaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.odliczeniaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.odliczeniaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.odliczeniaEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")
      });
      this.odliczeniaEdit.Properties.DisplayMember = "Nazwa";
      this.odliczeniaEdit.Properties.NullText = "[Odliczenia]";
      this.odliczeniaEdit.Properties.ValueMember = "Wartosc";
      this.odliczeniaEdit.Size = new System.Drawing.Size(216, 24);
      this.odliczeniaEdit.StyleController = (IStyleController) this.layoutControl2;
      this.odliczeniaEdit.TabIndex = 3;
      this.kategoriaEdit.EditValue = (object) "[Efdsf]";
      this.kategoriaEdit.Location = new System.Drawing.Point(154, 40);
      this.kategoriaEdit.Name = "kategoriaEdit";
      this.kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
      this.kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.kategoriaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.kategoriaEdit.Properties.DisplayMember = "Kod";
      this.kategoriaEdit.Properties.NullText = "[Wybierz kategorię]";
      this.kategoriaEdit.Properties.PopupView = (DevExpress.XtraGrid.Views.Base.ColumnView) this.gridLookUpEdit1View;
      this.kategoriaEdit.Properties.ValueMember = "ID";
      this.kategoriaEdit.Size = new System.Drawing.Size(368, 24);
      this.kategoriaEdit.StyleController = (IStyleController) this.layoutControl2;
      this.kategoriaEdit.TabIndex = 2;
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
      this.rejestrVatListEdit.Location = new System.Drawing.Point(154, 12);
      this.rejestrVatListEdit.Name = "rejestrVatListEdit";
      this.rejestrVatListEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 238);
      this.rejestrVatListEdit.Properties.Appearance.Options.UseFont = true;
      this.rejestrVatListEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.rejestrVatListEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.rejestrVatListEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.rejestrVatListEdit.Size = new System.Drawing.Size(368, 24);
      this.rejestrVatListEdit.StyleController = (IStyleController) this.layoutControl2;
      this.rejestrVatListEdit.TabIndex = 2;
      this.definicjaEdit.Location = new System.Drawing.Point(154, 68);
      this.definicjaEdit.Name = "definicjaEdit";
      this.definicjaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.definicjaEdit.Properties.Appearance.Options.UseFont = true;
      this.definicjaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.definicjaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.definicjaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.definicjaEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")
      });
      this.definicjaEdit.Properties.DisplayMember = "Nazwa";
      this.definicjaEdit.Properties.NullText = "[Wybierz definicje dokumentu....]";
      this.definicjaEdit.Properties.ShowFooter = false;
      this.definicjaEdit.Properties.ShowHeader = false;
      this.definicjaEdit.Properties.ValueMember = "Kod";
      this.definicjaEdit.Size = new System.Drawing.Size(368, 24);
      this.definicjaEdit.StyleController = (IStyleController) this.layoutControl2;
      this.definicjaEdit.TabIndex = 4;
      this.powstanieObowEdit.Location = new System.Drawing.Point(154, 96);
      this.powstanieObowEdit.Name = "powstanieObowEdit";
      this.powstanieObowEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.powstanieObowEdit.Properties.Appearance.Options.UseFont = true;
      this.powstanieObowEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.powstanieObowEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.powstanieObowEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.powstanieObowEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")
      });
      this.powstanieObowEdit.Properties.DisplayMember = "Nazwa";
      this.powstanieObowEdit.Properties.NullText = "[Powstanie obowiązku...]";
      this.powstanieObowEdit.Properties.ShowFooter = false;
      this.powstanieObowEdit.Properties.ShowHeader = false;
      this.powstanieObowEdit.Properties.ValueMember = "Kod";
      this.powstanieObowEdit.Size = new System.Drawing.Size(368, 24);
      this.powstanieObowEdit.StyleController = (IStyleController) this.layoutControl2;
      this.powstanieObowEdit.TabIndex = 5;
      this.sposobZaplatyEdit.Location = new System.Drawing.Point(154, 180);
      this.sposobZaplatyEdit.Name = "sposobZaplatyEdit";
      this.sposobZaplatyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.sposobZaplatyEdit.Properties.Appearance.Options.UseFont = true;
      this.sposobZaplatyEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
      this.sposobZaplatyEdit.Properties.AppearanceDropDown.Options.UseFont = true;
      this.sposobZaplatyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.sposobZaplatyEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")
      });
      this.sposobZaplatyEdit.Properties.DisplayMember = "Nazwa";
      this.sposobZaplatyEdit.Properties.NullText = "------------";
      this.sposobZaplatyEdit.Properties.ShowFooter = false;
      this.sposobZaplatyEdit.Properties.ShowHeader = false;
      this.sposobZaplatyEdit.Properties.ValueMember = "Wartosc";
      this.sposobZaplatyEdit.Size = new System.Drawing.Size(368, 24);
      this.sposobZaplatyEdit.StyleController = (IStyleController) this.layoutControl2;
      this.sposobZaplatyEdit.TabIndex = 6;
      this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 238);
      this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup2.GroupBordersVisible = false;
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[12]
      {
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem1,
        (DevExpress.XtraLayout.BaseLayoutItem) this.emptySpaceItem1,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem2,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem3,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem4,
        (DevExpress.XtraLayout.BaseLayoutItem) this.emptySpaceItem2,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem9,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem30,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem5,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem6,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem7,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem8
      });
      this.layoutControlGroup2.Name = "Root";
      this.layoutControlGroup2.Size = new System.Drawing.Size(534, 370);
      this.layoutControlGroup2.TextVisible = false;
      this.layoutControlItem1.Control = (Control) this.rejestrVatListEdit;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(514, 28);
      this.layoutControlItem1.Text = "Rejestr VAT:";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(139, 17);
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 331);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(514, 19);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.Control = (Control) this.kategoriaEdit;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 28);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(514, 28);
      this.layoutControlItem2.Text = "Wybierz kategorię:";
      this.layoutControlItem2.TextSize = new System.Drawing.Size(139, 17);
      this.layoutControlItem3.Control = (Control) this.odliczeniaEdit;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 224);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(362, 28);
      this.layoutControlItem3.Text = "Odliczenia:";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(139, 17);
      this.layoutControlItem4.Control = (Control) this.radioImportGroup;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 252);
      this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 79);
      this.layoutControlItem4.MinSize = new System.Drawing.Size(54, 79);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(514, 79);
      this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(362, 224);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(152, 28);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem9.Control = (Control) this.definicjaEdit;
      this.layoutControlItem9.CustomizationFormText = "Definicja:";
      this.layoutControlItem9.Location = new System.Drawing.Point(0, 56);
      this.layoutControlItem9.Name = "layoutControlItem9";
      this.layoutControlItem9.Size = new System.Drawing.Size(514, 28);
      this.layoutControlItem9.Text = "Definicja:";
      this.layoutControlItem9.TextSize = new System.Drawing.Size(139, 17);
      this.layoutControlItem30.Control = (Control) this.powstanieObowEdit;
      this.layoutControlItem30.CustomizationFormText = "Powstanie obow.:";
      this.layoutControlItem30.Location = new System.Drawing.Point(0, 84);
      this.layoutControlItem30.Name = "layoutControlItem30";
      this.layoutControlItem30.Size = new System.Drawing.Size(514, 28);
      this.layoutControlItem30.Text = "Powstanie obow.:";
      this.layoutControlItem30.TextSize = new System.Drawing.Size(139, 17);
      this.layoutControlItem5.Control = (Control) this.ewidencjaSPEdit;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 112);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(514, 28);
      this.layoutControlItem5.Text = "Ewidencja ŚP:";
      this.layoutControlItem5.TextSize = new System.Drawing.Size(139, 17);
      this.layoutControlItem6.Control = (Control) this.sposobZaplatyEdit;
      this.layoutControlItem6.CustomizationFormText = "Ewidencja ŚP:";
      this.layoutControlItem6.Location = new System.Drawing.Point(0, 168);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(514, 28);
      this.layoutControlItem6.Text = "Sposób zapłaty:";
      this.layoutControlItem6.TextSize = new System.Drawing.Size(139, 17);
      this.layoutControlItem7.Control = (Control) this.formaPlatnosciEdit;
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 140);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(514, 28);
      this.layoutControlItem7.Text = "Forma płatności:";
      this.layoutControlItem7.TextSize = new System.Drawing.Size(139, 17);
      this.layoutControlItem8.Control = (Control) this.akronimDomyslnyEdit;
      this.layoutControlItem8.Location = new System.Drawing.Point(0, 196);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new System.Drawing.Size(514, 28);
      this.layoutControlItem8.Text = "Akronim dla os. fizycznej:";
      this.layoutControlItem8.TextSize = new System.Drawing.Size(139, 17);
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 17f);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(558, 487);
      this.IconOptions.Icon = (System.Drawing.Icon) componentResourceManager.GetObject("ImportWebDialog.IconOptions.Icon");
      this.IconOptions.Image = (System.Drawing.Image) componentResourceManager.GetObject("ImportWebDialog.IconOptions.Image");
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = nameof (ImportWebDialog);
      this.Text = "Importuj";
      ((System.ComponentModel.ISupportInitialize) this.mainPanel).EndInit();
      this.mainPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.m_ErrorProvider).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.ribbonControl1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.Root).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControl2).EndInit();
      this.layoutControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.akronimDomyslnyEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.formaPlatnosciEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.ewidencjaSPEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.radioImportGroup.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.odliczeniaEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.kategoriaEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.gridLookUpEdit1View).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.rejestrVatListEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.definicjaEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.powstanieObowEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.sposobZaplatyEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlGroup2).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.emptySpaceItem1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem2).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem3).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem4).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.emptySpaceItem2).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem9).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem30).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem5).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem6).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem7).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.layoutControlItem8).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

/*
 * Dialog that splits off part of an accounting line: the user picks a category, net amount, VAT
 * rate and register lookup values, and a new line is built from them. The constructor fills the
 * lookups from the OptimaClass lists for purchase or sale and preloads values from the line being
 * split. Picking a category then copies that category's defaults into the form. OnOkClick runs
 * IsValid, which marks every empty or out-of-range field, and sets DialogResult to OK only when
 * nothing is marked; Pozycja then computes VAT and gross from the form.
 */
using Common.Enums;
using Common.Functions;
using Common.Optima;
using Common.Optima.Classes;
using Common.UI;
using DevExpress.XtraEditors.Controls;
using Meltalix.Data.Items;
using Meltalix.Lang;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    public class DzielKategorieOptimaDialog : DzielKategorieBaseDialog
    {

        #region Fields
        /// <summary>
        /// Supplies every lookup list and the category lookup used when a category is picked.
        /// </summary>
        private readonly OptimaClass optima;
        /// <summary>
        /// Chooses between purchase and sale data sources and decides whether the KPiR column row
        /// is shown.
        /// </summary>
        private readonly TypRejestru typ_rejestru;
        /// <summary>
        /// The line being split; its KwotaNetto is the exclusive upper bound for the new net
        /// amount.
        /// </summary>
        private readonly PozycjaClass poz;
        private IContainer components;
        #endregion

        #region Getter

        /// <summary>
        /// Built fresh on each read from the current form values, so read it only after OK.
        /// Example: netto 100.00 with WartoscProcent 0.23 gives VAT 23.00 and gross 123.00.
        /// Math.Round uses banker's rounding, so 10.05 × 0.23 = 2.3115 gives VAT 2.31. The three
        /// lookup IDs are copied only when their editor holds a value.
        /// </summary>
        public PozycjaClass Pozycja
        {
            get
            {
                var cat = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
                var stawka = stawkaVatEdit.GetSelectedDataRow() as StawkaVat;

                Converters.DecimalTryParse(nettoEdit.Text, out decimal netto);

                var vat_kwota = Math.Round(netto * stawka.WartoscProcent, 2);
                var brutto = Math.Round(vat_kwota + netto, 2);

                var wynik = new PozycjaClass(optima)
                {                   
                    Kategoria = cat.Kod, 
                    KategoriaOpis = opisKategoriiEdit.Text,
                    IdStawka = stawka.ID,
                    KwotaNetto = netto,
                    KwotaVat = vat_kwota,
                    KwotaBrutto = brutto
                };
                if(rodzajEdit.EditValue != null)
                {
                    wynik.RodzajID = (int)rodzajEdit.EditValue;
                }

                if (odliczeniaEdit.EditValue != null)
                {
                    wynik.OdliczeniaID = (int)odliczeniaEdit.EditValue;
                }

                if (kolumnaEdit.EditValue != null)
                {
                    wynik.KolumnaID = (int)kolumnaEdit.EditValue;
                }
                return wynik;
            }
        }
        #endregion

        #region Constructor
        public DzielKategorieOptimaDialog(OptimaClass optima, PozycjaClass poz, TypRejestru typ_rejestru)
        {
            this.optima = optima;
            this.poz = poz;
            this.typ_rejestru = typ_rejestru;
            // The controls must exist before the label text is set and the sources are loaded.
            InitializeComponent();
            // Shows the largest accepted amount, one grosz below the original, e.g. 500.00 becomes
            // 499.99.
            maxNettoLabel.Text = String.Format("Kwota maksymalna netto: {0} zł", poz.KwotaNetto - 0.01M);
            // Sources are loaded before the values below are assigned, so each lookup can match
            // its preset value to a row.
            LoadSources();

            stawkaVatEdit.EditValue = poz.IdStawka;
            rodzajEdit.EditValue = poz.RodzajID;
            odliczeniaEdit.EditValue = poz.OdliczeniaID;
            kolumnaEdit.EditValue = poz.KolumnaID;
            // Starts at the full original amount, which IsValid rejects, so the user must lower it
            // before OK succeeds.
            nettoEdit.Text = poz.KwotaNetto.ToString();
        }
        #endregion

        #region Methods
        private void LoadSources()
        {
            kategoriaEdit.Properties.DataSource = typ_rejestru == TypRejestru.Zakup ?
                optima.KategorieListZakup : optima.KategorieListSprzedaz;
            // ForceInitialize makes the lookup take its new data source at once, so values
            // assigned afterwards resolve to rows.
            kategoriaEdit.Properties.ForceInitialize();

            stawkaVatEdit.Properties.DataSource = optima.NazwyStawekVat;
            stawkaVatEdit.Properties.ForceInitialize();

            rodzajEdit.Properties.DataSource = typ_rejestru == TypRejestru.Zakup ?
                optima.RodzajZakup : optima.RodzajSprzedaz;
            rodzajEdit.Properties.ForceInitialize();

            if (typ_rejestru == TypRejestru.Zakup)
            {
                odliczeniaEdit.Properties.DataSource = optima.OdliczeniaVAT;
                kolumnaEdit.Properties.DataSource = typ_rejestru == TypRejestru.Zakup ?
                    optima.KolumnyKPRZakup : optima.KolumnyKPRSprzedaz;
                kolumnaEdit.Properties.ForceInitialize();
            }
            else
            {
                // For sales the deductions lookup shows VAT structures instead, with a new
                // caption, and the KPiR column row is hidden into customization.
                odliczeniaEdit.Properties.DataSource = optima.StrukturyVAT;
                layoutControlItem5.Text = "Uwzględnij w proporcji:";
                layoutControlItem6.HideToCustomization();
            }
            odliczeniaEdit.Properties.ForceInitialize();
        }

        private bool IsValid()
        {
            // Old marks from an earlier click are cleared first. Every check then runs without
            // stopping, so all bad fields are marked together.
            m_ErrorProvider.ClearErrors();
            if (stawkaVatEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(stawkaVatEdit, "Wybierz stawkę VAT");
            }
            if (rodzajEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(rodzajEdit, "Wybierz rodzaj");
            }
            if (odliczeniaEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(odliczeniaEdit, "Wybierz odliczenie");
            }
            if (kolumnaEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(kolumnaEdit, "Wybierz kolumne KPiR");
            }
            if (kategoriaEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(kategoriaEdit, "Wybierz kategorie");
            }
            if(Converters.DecimalTryParse(nettoEdit.Text, out decimal netto) == false)
            {
                m_ErrorProvider.SetError(nettoEdit, "Błędna kwota");
            }
            // Accepted range is 0.01 up to, but not including, the original net amount. With
            // 500.00 that is 0.01 to 499.99.
            if (netto < 0.01M || netto >= poz.KwotaNetto)
            {
                m_ErrorProvider.SetError(nettoEdit, "Wpisz kwotę z przedziału 0.01 - " + (poz.KwotaNetto - 0.01M).ToString() + " zł");
            }
            return !m_ErrorProvider.HasErrors;
        }
        #endregion

        #region Event handlers
        protected override void OnOkClick()
        {
            base.OnOkClick();
            // On failure the dialog stays open with its fields marked.
            if (IsValid() == false)
            {
                CommonDialogs.MessageBoxInfo(MainLang.error_form);
                return;
            }
            // The original line is left untouched here: the caller reads Pozycja afterwards for the
            // new line and reduces the original line by its amounts, so both parts add up to it.
            this.DialogResult = DialogResult.OK;
        }

        private void KategoriaEdit_EditValueChanged(object sender, EventArgs e)
        {
            var cat = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
            // No selected row, e.g. when the category is cleared, leaves the other fields as they
            // are.
            if(cat == null)
            {
                return;
            }
            var optimaCat = optima.GetKategoria(cat.Kod);
            this.opisKategoriiEdit.Text = cat.Opis;
            // Overwrites any type or KPiR column chosen earlier with the category's defaults.
            rodzajEdit.EditValue = cat.Rodzaj;
            kolumnaEdit.EditValue = cat.KolumnaKPiR;

            // Only purchases take the deduction default from the Optima category; for sales the
            // lookup holds VAT structures.
            if(typ_rejestru == TypRejestru.Zakup)
            {
                odliczeniaEdit.EditValue = optimaCat.Odliczenia;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires KategoriaEdit_EditValueChanged; LoadSources later changes the
        /// captions and visibility of layoutControlItem5 and layoutControlItem6.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.stawkaVatEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.kolumnaEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.odliczeniaEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.rodzajEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.nettoEdit = new DevExpress.XtraEditors.TextEdit();
            this.opisKategoriiEdit = new DevExpress.XtraEditors.TextEdit();
            this.kategoriaEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxNettoLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kolumnaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczeniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nettoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisKategoriiEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxNettoLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.layoutControl2);
            this.mainPanel.Size = new System.Drawing.Size(513, 256);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbonControl1.SearchEditItem.EditWidth = 150;
            this.ribbonControl1.SearchEditItem.Id = -5000;
            this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.Size = new System.Drawing.Size(537, 32);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.stawkaVatEdit);
            this.layoutControl2.Controls.Add(this.kolumnaEdit);
            this.layoutControl2.Controls.Add(this.odliczeniaEdit);
            this.layoutControl2.Controls.Add(this.rodzajEdit);
            this.layoutControl2.Controls.Add(this.nettoEdit);
            this.layoutControl2.Controls.Add(this.opisKategoriiEdit);
            this.layoutControl2.Controls.Add(this.kategoriaEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(513, 256);
            this.layoutControl2.TabIndex = 2;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // stawkaVatEdit
            // 
            this.stawkaVatEdit.Location = new System.Drawing.Point(129, 117);
            this.stawkaVatEdit.Name = "stawkaVatEdit";
            this.stawkaVatEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.stawkaVatEdit.Properties.Appearance.Options.UseFont = true;
            this.stawkaVatEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.stawkaVatEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.stawkaVatEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.stawkaVatEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Nazwa", "Nazwa")});
            this.stawkaVatEdit.Properties.DisplayMember = "Nazwa";
            this.stawkaVatEdit.Properties.NullText = "Wybierz stawkę VAT...";
            this.stawkaVatEdit.Properties.ShowFooter = false;
            this.stawkaVatEdit.Properties.ShowHeader = false;
            this.stawkaVatEdit.Properties.ValueMember = "ID";
            this.stawkaVatEdit.Size = new System.Drawing.Size(372, 24);
            this.stawkaVatEdit.StyleController = this.layoutControl2;
            this.stawkaVatEdit.TabIndex = 10;
            // 
            // kolumnaEdit
            // 
            this.kolumnaEdit.Location = new System.Drawing.Point(129, 201);
            this.kolumnaEdit.Name = "kolumnaEdit";
            this.kolumnaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kolumnaEdit.Properties.Appearance.Options.UseFont = true;
            this.kolumnaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kolumnaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kolumnaEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.kolumnaEdit.Properties.DisplayMember = "Nazwa";
            this.kolumnaEdit.Properties.NullText = "Wybierz kolumna...";
            this.kolumnaEdit.Properties.ShowFooter = false;
            this.kolumnaEdit.Properties.ShowHeader = false;
            this.kolumnaEdit.Properties.ValueMember = "Wartosc";
            this.kolumnaEdit.Size = new System.Drawing.Size(372, 24);
            this.kolumnaEdit.StyleController = this.layoutControl2;
            this.kolumnaEdit.TabIndex = 9;
            // 
            // odliczeniaEdit
            // 
            this.odliczeniaEdit.Location = new System.Drawing.Point(129, 173);
            this.odliczeniaEdit.Name = "odliczeniaEdit";
            this.odliczeniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.odliczeniaEdit.Properties.Appearance.Options.UseFont = true;
            this.odliczeniaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.odliczeniaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.odliczeniaEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.odliczeniaEdit.Properties.DisplayMember = "Nazwa";
            this.odliczeniaEdit.Properties.NullText = "Wybierz odliczenie...";
            this.odliczeniaEdit.Properties.ShowFooter = false;
            this.odliczeniaEdit.Properties.ShowHeader = false;
            this.odliczeniaEdit.Properties.ValueMember = "Wartosc";
            this.odliczeniaEdit.Size = new System.Drawing.Size(372, 24);
            this.odliczeniaEdit.StyleController = this.layoutControl2;
            this.odliczeniaEdit.TabIndex = 8;
            // 
            // rodzajEdit
            // 
            this.rodzajEdit.Location = new System.Drawing.Point(129, 145);
            this.rodzajEdit.Name = "rodzajEdit";
            this.rodzajEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.rodzajEdit.Properties.Appearance.Options.UseFont = true;
            this.rodzajEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.rodzajEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rodzajEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.rodzajEdit.Properties.DisplayMember = "Nazwa";
            this.rodzajEdit.Properties.NullText = "Wybierz rodzaj...";
            this.rodzajEdit.Properties.ShowFooter = false;
            this.rodzajEdit.Properties.ShowHeader = false;
            this.rodzajEdit.Properties.ValueMember = "Wartosc";
            this.rodzajEdit.Size = new System.Drawing.Size(372, 24);
            this.rodzajEdit.StyleController = this.layoutControl2;
            this.rodzajEdit.TabIndex = 7;
            // 
            // nettoEdit
            // 
            this.nettoEdit.EditValue = "0,00";
            this.nettoEdit.Location = new System.Drawing.Point(129, 89);
            this.nettoEdit.Name = "nettoEdit";
            this.nettoEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.nettoEdit.Properties.Appearance.Options.UseFont = true;
            this.nettoEdit.Properties.Mask.EditMask = "f2";
            this.nettoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.nettoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.nettoEdit.Size = new System.Drawing.Size(372, 24);
            this.nettoEdit.StyleController = this.layoutControl2;
            this.nettoEdit.TabIndex = 6;
            // 
            // opisKategoriiEdit
            // 
            this.opisKategoriiEdit.Location = new System.Drawing.Point(129, 40);
            this.opisKategoriiEdit.Name = "opisKategoriiEdit";
            this.opisKategoriiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.opisKategoriiEdit.Properties.Appearance.Options.UseFont = true;
            this.opisKategoriiEdit.Size = new System.Drawing.Size(372, 24);
            this.opisKategoriiEdit.StyleController = this.layoutControl2;
            this.opisKategoriiEdit.TabIndex = 5;
            // 
            // kategoriaEdit
            // 
            this.kategoriaEdit.Location = new System.Drawing.Point(129, 12);
            this.kategoriaEdit.Name = "kategoriaEdit";
            this.kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.kategoriaEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Kod", "Kod", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new LookUpColumnInfo("Opis", "Opis", 150, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.kategoriaEdit.Properties.DisplayMember = "Kod";
            this.kategoriaEdit.Properties.NullText = "Wybierz kategorie....";
            this.kategoriaEdit.Properties.ValueMember = "ID";
            this.kategoriaEdit.Size = new System.Drawing.Size(372, 24);
            this.kategoriaEdit.StyleController = this.layoutControl2;
            this.kategoriaEdit.TabIndex = 4;
            this.kategoriaEdit.EditValueChanged += new System.EventHandler(this.KategoriaEdit_EditValueChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.maxNettoLabel});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(513, 256);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.kategoriaEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(493, 28);
            this.layoutControlItem1.Text = "Kategoria:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(114, 17);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 217);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(493, 19);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.opisKategoriiEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(493, 28);
            this.layoutControlItem2.Text = "Opis kategorii:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(114, 17);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.nettoEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 77);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(493, 28);
            this.layoutControlItem3.Text = "Kwota netto:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(114, 17);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.rodzajEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 133);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(493, 28);
            this.layoutControlItem4.Text = "Rodzaj:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(114, 17);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.odliczeniaEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(493, 28);
            this.layoutControlItem5.Text = "Odliczenia:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(114, 17);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.kolumnaEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 189);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(493, 28);
            this.layoutControlItem6.Text = "Kolumna KPiR:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(114, 17);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.stawkaVatEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 105);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(493, 28);
            this.layoutControlItem7.Text = "Stawka VAT:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(114, 17);
            // 
            // maxNettoLabel
            // 
            this.maxNettoLabel.AllowHotTrack = false;
            this.maxNettoLabel.Location = new System.Drawing.Point(0, 56);
            this.maxNettoLabel.Name = "maxNettoLabel";
            this.maxNettoLabel.Size = new System.Drawing.Size(493, 21);
            this.maxNettoLabel.TextSize = new System.Drawing.Size(114, 17);
            // 
            // DzielKategorieOptimaDialog
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 368);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DzielKategorieOptimaDialog";
            this.Text = "Podziel pozycję VAT";
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kolumnaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczeniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nettoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisKategoriiEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxNettoLabel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.LookUpEdit stawkaVatEdit;
        private DevExpress.XtraEditors.LookUpEdit kolumnaEdit;
        private DevExpress.XtraEditors.LookUpEdit odliczeniaEdit;
        private DevExpress.XtraEditors.LookUpEdit rodzajEdit;
        /// <summary>
        /// Numeric mask f2 keeps two decimals; both Pozycja and IsValid parse its Text.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit nettoEdit;
        private DevExpress.XtraEditors.TextEdit opisKategoriiEdit;
        private DevExpress.XtraEditors.LookUpEdit kategoriaEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Its text is set in the constructor from the original net amount.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem maxNettoLabel;
        #endregion
    }
}

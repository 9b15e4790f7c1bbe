/*
 * A sales variant of a base Optima control. It fills the header and grid lookups from the shared
 * Optima object and turns a scanned invoice's positions into PozycjaClass rows in
 * pozycjaClassBindingSource. AddRejestr then writes those rows, with the header choices, as a new
 * VAT register document and saves the session. The grid footer sums KwotaBrutto, and RazemBrutto
 * reads that sum back.
 */
using Common.Core;
using Common.Core.View;
using Common.Enums;
using Common.Functions;
using Common.Optima.Classes;
using Common.Scan.View;
using Common.Settings;
using MelnoRio;
using CDNHeal;
using CDNRVAT;
using DevExpress.XtraEditors;
using DalreFen.DaneFaktury;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Data;
using Meltalix.Data.Items;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Repository;

namespace Common.Scan.View.ViewControl
{
    public class OptimaSprzedazControl : BaseOptimaControl
    {
        private System.ComponentModel.IContainer components = null;
        private GridColumn colKategoria;
        private GridColumn colOpis;
        private GridColumn colStawkaVat;
        private GridColumn colNetto;
        private GridColumn colVat;
        private GridColumn colBrutto;
        private GridColumn colRodzaj;
        private GridColumn colUwzWProp;
        private GridColumn colKolumna;
        private RepositoryItemLookUpEdit kategoria2Item;

        public OptimaSprzedazControl(FkViewParams p) : base(p)
        {
            InitializeComponent();
            // For Pit bookkeeping, the KPR column is hidden. KolumnaID is still set on every row.
            if (p.ProgramFk.Firma.RodzajKsiegowosci == RodzajKsiegowosci.Pit)
                this.colKolumna.Visible = false;
            this.layoutControlItemOO.HideToCustomization();
        }

        public override decimal RazemBrutto
        {
            get
            {
                decimal razemBrutto;
                // Parses the text of the footer's KwotaBrutto sum. For example, a footer sum of
                // 123.45 returns 123.45, and text that fails to parse returns 0.
                if (Converters.DecimalTryParse(colBrutto.SummaryItem.SummaryValue.ToString(), out razemBrutto)) return razemBrutto;
                return 0;
            }
        }

        public override void LoadDataSources()
        {
            base.LoadDataSources();
            this.kodyJpkInput.SetKodyJpkSource(Optima.GetKodyJpkByType(TypRejestru.InnyRejestr));
            this.rodzajTransEdit.Properties.DataSource = Optima.StatusyOdbiorcy;
            this.rodzajTransEdit.Properties.ForceInitialize();
            this.rejestrEdit.Properties.Items.AddRange(Optima.RejestrySprzedazy);

            this.kategoriaEdit.Properties.DataSource = Optima.KategorieListSprzedaz;
            this.kategoriaEdit.Properties.ForceInitialize();

            // The grid's category editor lists only the Kod strings, because colKategoria binds
            // the string field Kategoria.
            this.kategoriaItem.Items.AddRange(Optima.KategorieListSprzedaz.Select(k => k.Kod).ToList());
            this.rodzajItem.DataSource = Optima.RodzajSprzedaz;
            this.rodzajItem.ForceInitialize();
            this.kolumnaItem.DataSource = Optima.KolumnyKPRSprzedaz;
            this.kolumnaItem.ForceInitialize();
            this.odliczeniaItem.DataSource = Optima.StrukturyVAT;
            this.odliczeniaItem.ForceInitialize();
            // Selects the register literally named SPRZEDAŻ when the sales list contains it.
            // Otherwise the else branch falls back to index 0.
            if (Optima.RejestrySprzedazy.Where(b => b == "SPRZEDAŻ").Count() > 0)
            {
                rejestrEdit.SelectedItem = "SPRZEDAŻ";
            }
            else
            {
                if (Optima.RejestryZakup.Count >= 0) rejestrEdit.SelectedIndex = 0;
            }
        }

        public override void SetScanSource(Faktura faktura)
        {
            // With no position list, it returns before base.SetScanSource runs.
            if (faktura.PozycjeFvat.PozycjaNr == null) return;

            foreach (NrPozycjiClass nrPozycji in faktura.PozycjeFvat.PozycjaNr)
            {
                PozycjaClass p = new PozycjaClass(Optima);
                // Positions flagged IsCorrect keep their stored category, rate, deduction, column
                // and split values. Any other position gets defaults built below.
                if (faktura.IsCorrect)
                {
                    p.Kategoria = nrPozycji.Kategoria;
                    p.KategoriaOpis = nrPozycji.KategoriaOpis;
                    p.KwotaNetto = nrPozycji.KwotaNetto;
                    p.IdStawka = Convert.ToInt32(nrPozycji.StawkaVatId);
                    p.KwotaVat = nrPozycji.KwotaVat;
                    p.OdliczeniaID = nrPozycji.OdlcizeniaVatId;
                    p.KolumnaID = nrPozycji.KolumnaKPR;
                    p.Podzielono = nrPozycji.Podzielono;
                }
                else
                {
                    // Unflagged rows take the header category only when one is selected in
                    // kategoriaEdit, so it must be chosen before this runs.
                    if (kategoriaEdit.EditValue != null)
                    {
                        p.Kategoria = kategoriaEdit.Text;
                        p.KategoriaOpis = kategoriaOpisEdit.Text;
                    }
                    StawkaVat psv = GetStawkaVatByName(nrPozycji);
                    p.KwotaNetto = nrPozycji.KwotaNetto;
                    // Unflagged rows default both the deduction id and the KPR column id to 1.
                    p.OdliczeniaID = 1;
                    p.KolumnaID = 1;
                    // When no rate matches by name, IdStawka stays at its default.
                    if (psv != null) p.IdStawka = psv.ID;
                    p.KwotaVat = nrPozycji.KwotaVat;
                    KategoriaGridChange(p, false);
                }

                // Rows are appended to the binding source, and nothing here clears earlier rows.
                pozycjaClassBindingSource.Add(p);

            }
            base.SetScanSource(faktura);
        }
        public override CDNRVAT.VAT AddRejestr(MelnoRio.AdoSession Sesja)
        {
            // Snapshots the bound rows, including any edits made in the grid.
            var addList = pozycjaClassBindingSource.List.Cast<PozycjaClass>().ToList();
            // kat is null when no category row is selected.
            var kat = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
            VAT nVat = NewDocument(Sesja, 0, null, rejestrEdit.Text, Convert.ToInt32(RozliczajVAT), JPK, 2, Export, 0, Waluta, kat, kategoriaOpisEdit.Text);
            DodajElementyDoRejestru(nVat, addList);
            // Saves only after the elements are added, so the document and its positions are
            // stored together.
            Sesja.Save();
            return nVat;
        }
       
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit kategoriaLookUpItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kategoria2Item = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colKategoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStawkaVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRodzaj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUwzWProp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKolumna = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaNettoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaVatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaBruttoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kategoriaLookUpItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczeniaItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kolumnaItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaOpisEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahentLayout)).BeginInit();
            this.kontrahentLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWplywuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakSprzedItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obowPodatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prawoDoOdlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajTransEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaPodpowiedzEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeLayoutControl)).BeginInit();
            this.pozycjeLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoria2Item)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayout
            // 
            this.mainLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(850, 186, 770, 681);
            // 
            // groupControl5
            // 
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.pozycje_szczegółowe;
            // 
            // stawkaVatItem
            // 
            this.stawkaVatItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.stawkaVatItem.AppearanceDropDown.Options.UseFont = true;
            this.stawkaVatItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.stawkaVatItem.AppearanceFocused.Options.UseBackColor = true;
            this.stawkaVatItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.stawkaVatItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // cenaNettoItem
            // 
            this.cenaNettoItem.Mask.EditMask = "f2";
            this.cenaNettoItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cenaNettoItem.Mask.UseMaskAsDisplayFormat = true;
            // 
            // cenaVatItem
            // 
            this.cenaVatItem.Mask.EditMask = "f2";
            this.cenaVatItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cenaVatItem.Mask.UseMaskAsDisplayFormat = true;
            // 
            // cenaBruttoEdit
            // 
            this.cenaBruttoEdit.Mask.EditMask = "f2";
            this.cenaBruttoEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cenaBruttoEdit.Mask.UseMaskAsDisplayFormat = true;
            // 
            // kategoriaLookUpItem
            // 
            kategoriaLookUpItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            kategoriaLookUpItem.AppearanceDropDown.Options.UseFont = true;
            kategoriaLookUpItem.AutoHeight = false;
            kategoriaLookUpItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            kategoriaLookUpItem.Name = "kategoria2Item";
            // 
            // pozycjeGrid
            // 
            this.pozycjeGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.kategoriaItem,
            this.odliczeniaItem,
            this.rodzajItem,
            this.kolumnaItem,
            this.stawkaVatItem,
            this.cenaNettoItem,
            this.cenaVatItem,
            this.cenaBruttoEdit,
            kategoriaLookUpItem,
            this.kategoria2Item});
            // 
            // pozycjeView
            // 
            this.pozycjeView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.FooterPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.HeaderPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.Row.Options.UseFont = true;
            this.pozycjeView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKategoria,
            this.colOpis,
            this.colNetto,
            this.colStawkaVat,
            this.colVat,
            this.colBrutto,
            this.colRodzaj,
            this.colUwzWProp,
            this.colKolumna});
            this.pozycjeView.OptionsBehavior.FocusLeaveOnTab = true;
            this.pozycjeView.OptionsView.ShowFooter = true;
            this.pozycjeView.OptionsView.ShowGroupPanel = false;
            // 
            // kategoriaEdit
            // 
            this.kategoriaEdit.Location = new System.Drawing.Point(118, 40);
            this.kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaEdit.Size = new System.Drawing.Size(202, 26);
            // 
            // rejestrEdit
            // 
            this.rejestrEdit.Location = new System.Drawing.Point(77, 5);
            this.rejestrEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.rejestrEdit.Properties.Appearance.Options.UseFont = true;
            this.rejestrEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.rejestrEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rejestrEdit.Size = new System.Drawing.Size(225, 26);
            // 
            // kategoriaItem
            // 
            this.kategoriaItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kategoriaItem.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.kategoriaItem.AppearanceFocused.Options.UseBackColor = true;
            this.kategoriaItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.kategoriaItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // odliczeniaItem
            // 
            this.odliczeniaItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.odliczeniaItem.AppearanceDropDown.Options.UseFont = true;
            this.odliczeniaItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.odliczeniaItem.AppearanceFocused.Options.UseBackColor = true;
            this.odliczeniaItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.odliczeniaItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // rodzajItem
            // 
            this.rodzajItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.rodzajItem.AppearanceDropDown.Options.UseFont = true;
            this.rodzajItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.rodzajItem.AppearanceFocused.Options.UseBackColor = true;
            this.rodzajItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rodzajItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // kolumnaItem
            // 
            this.kolumnaItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kolumnaItem.AppearanceDropDown.Options.UseFont = true;
            this.kolumnaItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.kolumnaItem.AppearanceFocused.Options.UseBackColor = true;
            this.kolumnaItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.kolumnaItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // kategoriaOpisEdit
            // 
            this.kategoriaOpisEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.kategoriaOpisEdit.Properties.Appearance.Options.UseFont = true;

            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            // 
            // kontrahentLayout
            // 
            this.kontrahentLayout.Controls.SetChildIndex(this.kategoriaPodpowiedzEdit, 0);
            this.kontrahentLayout.Controls.SetChildIndex(this.rodzajTransEdit, 0);
            this.kontrahentLayout.Controls.SetChildIndex(this.kategoriaEdit, 0);
            this.kontrahentLayout.Controls.SetChildIndex(this.kategoriaOpisEdit, 0);
            // 
            // dataWplywuItem
            // 
            this.dataWplywuItem.Size = new System.Drawing.Size(220, 30);
            // 
            // dataZakSprzedItem
            // 
            this.dataZakSprzedItem.Location = new System.Drawing.Point(220, 0);
            this.dataZakSprzedItem.Size = new System.Drawing.Size(223, 30);
            // 
            // dataWystawieniaItem
            // 
            this.dataWystawieniaItem.Location = new System.Drawing.Point(443, 0);
            this.dataWystawieniaItem.Size = new System.Drawing.Size(272, 30);
            // 
            // obowPodatItem
            // 
            this.obowPodatItem.Size = new System.Drawing.Size(220, 35);
            // 
            // prawoDoOdlItem
            // 
            this.prawoDoOdlItem.Location = new System.Drawing.Point(220, 30);
            this.prawoDoOdlItem.Size = new System.Drawing.Size(223, 35);
            // 
            // rodzajTransEdit
            // 
            this.rodzajTransEdit.Location = new System.Drawing.Point(437, 70);
            this.rodzajTransEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.rodzajTransEdit.Properties.Appearance.Options.UseFont = true;
            this.rodzajTransEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.rodzajTransEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rodzajTransEdit.Size = new System.Drawing.Size(281, 26);
            // 
            // walutaEdit
            // 
            this.walutaEdit.Location = new System.Drawing.Point(77, 65);
            this.walutaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.walutaEdit.Properties.Appearance.Options.UseFont = true;
            this.walutaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.walutaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.walutaEdit.Size = new System.Drawing.Size(72, 26);
            // 
            // kategoriaPodpowiedzEdit
            // 
            this.kategoriaPodpowiedzEdit.Location = new System.Drawing.Point(604, 40);
            this.kategoriaPodpowiedzEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.kategoriaPodpowiedzEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaPodpowiedzEdit.Size = new System.Drawing.Size(114, 26);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            // 
            // pozycjeLayoutControl
            // 
            this.pozycjeLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1041, 229, 692, 637);
            this.pozycjeLayoutControl.Controls.SetChildIndex(this.pozycjeFakturyControl1, 0);
            // 
            // pozycjeFakturyControl1
            // 
            this.pozycjeFakturyControl1.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeFakturyControl1.Appearance.Options.UseFont = true;
            // 
            // layoutControl1
            // 
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(826, 470, 650, 400);
            // 
            // kodyJpkInput
            // 
            this.kodyJpkInput.Location = new System.Drawing.Point(534, 33);
            this.kodyJpkInput.Size = new System.Drawing.Size(186, 30);
            // 
            // kategoria2Item
            // 
            this.kategoria2Item.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kategoria2Item.AppearanceDropDown.Options.UseFont = true;
            this.kategoria2Item.AutoHeight = false;
            this.kategoria2Item.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kategoria2Item.Name = "kategoria2Item";
            // 
            // colKategoria
            // 
            this.colKategoria.Caption = "Kategoria";
            this.colKategoria.ColumnEdit = this.kategoriaItem;
            this.colKategoria.FieldName = "Kategoria";
            this.colKategoria.Name = "colKategoria";
            this.colKategoria.Visible = true;
            this.colKategoria.VisibleIndex = 0;
            // 
            // colOpis
            // 
            this.colOpis.Caption = "Opis";
            this.colOpis.FieldName = "KategoriaOpis";
            this.colOpis.Name = "colOpis";
            this.colOpis.Visible = true;
            this.colOpis.VisibleIndex = 1;
            // 
            // colStawkaVat
            // 
            this.colStawkaVat.Caption = "Stawka VAT";
            this.colStawkaVat.ColumnEdit = this.stawkaVatItem;
            this.colStawkaVat.FieldName = "IdStawka";
            this.colStawkaVat.Name = "colStawkaVat";
            this.colStawkaVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "IdStawka", "RAZEM:")});
            this.colStawkaVat.Visible = true;
            this.colStawkaVat.VisibleIndex = 2;
            // 
            // colNetto
            // 
            this.colNetto.Caption = "Netto";
            this.colNetto.ColumnEdit = this.cenaNettoItem;
            this.colNetto.FieldName = "KwotaNetto";
            this.colNetto.Name = "colNetto";
            this.colNetto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaNetto", "{0:n2}")});
            this.colNetto.Visible = true;
            this.colNetto.VisibleIndex = 3;
            // 
            // colVat
            // 
            this.colVat.Caption = "VAT";
            this.colVat.ColumnEdit = this.cenaVatItem;
            this.colVat.FieldName = "KwotaVat";
            this.colVat.Name = "colVat";
            this.colVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaVat", "{0:n2}")});
            this.colVat.Visible = true;
            this.colVat.VisibleIndex = 4;
            // 
            // colBrutto
            // 
            this.colBrutto.Caption = "Brutto";
            this.colBrutto.ColumnEdit = this.cenaBruttoEdit;
            this.colBrutto.FieldName = "KwotaBrutto";
            this.colBrutto.Name = "colBrutto";
            this.colBrutto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaBrutto", "{0:n2}")});
            this.colBrutto.Visible = true;
            this.colBrutto.VisibleIndex = 5;
            // 
            // colRodzaj
            // 
            this.colRodzaj.Caption = "Rodzaj";
            this.colRodzaj.ColumnEdit = this.rodzajItem;
            this.colRodzaj.FieldName = "RodzajID";
            this.colRodzaj.Name = "colRodzaj";
            this.colRodzaj.Visible = true;
            this.colRodzaj.VisibleIndex = 6;
            // 
            // colUwzWProp
            // 
            this.colUwzWProp.Caption = "Uwz. w proporcji";
            this.colUwzWProp.ColumnEdit = this.odliczeniaItem;
            this.colUwzWProp.FieldName = "OdliczeniaID";
            this.colUwzWProp.Name = "colUwzWProp";
            this.colUwzWProp.Visible = true;
            this.colUwzWProp.VisibleIndex = 7;
            // 
            // colKolumna
            // 
            this.colKolumna.Caption = "Kolumna";
            this.colKolumna.ColumnEdit = this.kolumnaItem;
            this.colKolumna.FieldName = "KolumnaID";
            this.colKolumna.Name = "colKolumna";
            this.colKolumna.Visible = true;
            this.colKolumna.VisibleIndex = 8;
            // 
            // OptimaSprzedazControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OptimaSprzedazControl";
            ((System.ComponentModel.ISupportInitialize)(this.mainLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaNettoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaVatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaBruttoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kategoriaLookUpItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczeniaItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kolumnaItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaOpisEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahentLayout)).EndInit();
            this.kontrahentLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWplywuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakSprzedItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obowPodatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prawoDoOdlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajTransEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaPodpowiedzEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeLayoutControl)).EndInit();
            this.pozycjeLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoria2Item)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }

}

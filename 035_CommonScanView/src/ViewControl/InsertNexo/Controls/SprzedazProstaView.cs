/*
 * A WinForms panel for entering a simple sales VAT register entry, with a header tab of editors
 * and a grid of VAT positions whose binding source it shares with the accounting sub-view on the
 * second tab. LoadDataSources fills every lookup list, including the one SetScanSource falls back
 * on for the register. Data then enters either from a scanned invoice through SetScanSource or
 * from an existing record through GetDataFromFK. It leaves through NewFaktura, which writes named
 * Items back onto the invoice for a later SetScanSource, or through CommitData, which fills the
 * register item after ValidateData has passed.
 */
using Common.InsertNexo;
using Common.InsertNexo.Classes;
using Common.InsertNexo.Items;
using Common.Scan.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DalreFen.DaneFaktury;
using Meltalix.Business;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Common.Scan.View.ViewControl.InsertNexo.Controls
{
    public partial class SprzedazProstaView : SzczegolyCoreView, IInsertNexoSzczegolyControl
    {
        #region Properties

        public GridView GridView => pozycjeView;
        /// <summary>
        /// Sums KwotaBrutto over every bound row, so an empty grid gives 0 and rows of 123.00 and
        /// 77.00 give 200.00.
        /// </summary>
        public decimal RazemBrutto => pozycjaVatInsertNexoBindingSource.List.Cast<PozycjaVatInsertNexo>().ToList().Sum(a => a.KwotaBrutto);
        public DateTime OkresVat => miesiacNaliczeniaEdit.DateTime;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// p.ProgramFk is cast to InsertNexoClass twice, so it must be that type or the cast throws
        /// InvalidCastException.
        /// </summary>
        public SprzedazProstaView(ContextApp context, FkViewParams p, bool widokZlozony) : base(context, p, widokZlozony)
        {
            InitializeComponent();
            // Points the base class's position source at the designer's binding source, so base
            // logic and the accounting view work on the same rows as this grid.
            pozycjeBindingSource = pozycjaVatInsertNexoBindingSource;
            ksiegowoscView1.Context = context;
            ksiegowoscView1.InsertNexo = (InsertNexoClass)p.ProgramFk;
            ksiegowoscView1.Init(pozycjaVatInsertNexoBindingSource, pozycjeView);
            ksiegowoscView1.Ukryj2Kolumne();

            if (!widokZlozony)
            {
                LoadWidokProsty();
            }
            else
            {
                LoadWidokZlozony();
            }

            walutaControl1.Init((InsertNexoClass)p.ProgramFk);
        }

        #endregion Constructors

        #region Methods

        private void LoadWidokProsty()
        {
            // Turns off master-detail mode, so the "Szczegoly" level added in the designer cannot
            // be expanded in the simple view.
            pozycjeView.OptionsDetail.EnableMasterViewMode = false;
        }

        private void LoadWidokZlozony()
        {
            // The compound view hides the month, VAT-effect and base-proportion items, product
            // groups, transaction and register from the layout. It also unlocks the category,
            // description and flat-rate columns that the designer makes read-only.
            new List<LayoutControlItem> { layoutControlItem1, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem3 }.ForEach(x => { x.HideToCustomization(); });
            new List<GridColumn> { colKategoriaId, colKategoriaOpis, colStawkaRyczaltu }.ForEach(a => { a.OptionsColumn.ReadOnly = false; a.OptionsColumn.AllowEdit = true; });
        }

        public void ChangeDataDokumentu(DateTime dt)
        {
            // Snaps the accounting month from the document date and refreshes the exchange rate
            // for that same date.
            miesiacNaliczeniaEdit.DateTime = Functions.CustomDateTime.FirstMonthDay(dt); walutaControl1.PobierzKurs(dt);
        }

        public void CommitData(RejestrVatInsertNexoItem rvat)
        {
            // The type is always Sprzedaz. Lookups are read through GetSelectedDataRow with "as",
            // so an empty selection or a row of another type gives null.
            rvat.Typ = Common.Enums.TypRejestru.Sprzedaz;
            rvat.MiesiacOdliczenia = miesiacNaliczeniaEdit.DateTime;
            rvat.OdliczajVatPoZaplacie = naliczajVatPoZaplacieCheck.Checked;
            rvat.ProporcjaBazowa = proporcjaBazowaCheck.Checked;
            rvat.WplywNaRozliczenieVat = wplywNaRozliczenieVatCheck.Checked;
            rvat.TypDokumentuJpk = typDokumentuJpkEdit.GetSelectedDataRow() as ValueItem;

            rvat.Transakcja = transakcjaEdit.GetSelectedDataRow() as TransakcjaVatNexoItem;
            rvat.Rejestr = rejestrEdit.GetSelectedDataRow() as RejestrVatNexoItem;
            rvat.KodyJpkVat = procedutyJpkInput.SelectedKodyJpk;
            rvat.GrupyAsortymentuJpk = grupyAsortymentuJpkEdit.SelectedKodyJpk;

            walutaControl1.CommitData(rvat);

            // ToList builds a new list of the bound rows at this moment; later grid edits to the
            // list itself do not reach rvat.Pozycje.
            rvat.Pozycje = pozycjaVatInsertNexoBindingSource.List.Cast<PozycjaVatInsertNexo>().ToList();
            ksiegowoscView1.CommitData(rvat);
        }

        public void LoadDataSources()
        {
            var dataSource = InsertNexo.NazwyStawekVat;

            // Standalone editors get ForceInitialize so their data is ready at once, while the
            // grid repository items reuse the same lists for the per-row columns.
            stawkiVatItem.DataSource = dataSource;
            stawkiVatItem.ForceInitialize();

            transakcjaEdit.Properties.DataSource = InsertNexo.TransakcjeSprzedazy; transakcjaEdit.Properties.ForceInitialize();

            rejestrEdit.Properties.DataSource = InsertNexo.RejestryVatSprzedazy; rejestrEdit.Properties.ForceInitialize();

            procedutyJpkInput.SetKodyJpkSource(InsertNexo.ProceduryJpk);
            grupyAsortymentuJpkEdit.SetKodyJpkSource(InsertNexo.GrupyAsortymentuJpk);
            typDokumentuJpkEdit.Properties.DataSource = InsertNexo.TypyDokumentowJpkSprzedaz; typDokumentuJpkEdit.Properties.ForceInitialize();
            walutaControl1.LoadSource();
            rejestrVatItemLookUpEdit.DataSource = InsertNexo.RejestryVatSprzedazy;

            transakcjaVatGridEditor.DataSource = InsertNexo.TransakcjeSprzedazy;

            // Items.AddRange appends, so every further call adds the description codes again.
            colOpisGridEditor.Items.AddRange(InsertNexo.Opisy.Select(x => x.Kod).ToList());
            stawkaRyczaltuGridEditor.DataSource = InsertNexo.StawkiRyczaltu;

            ksiegowoscView1.LoadDataSources(ViewParams.TypRejestru);
            kategoriaGridEdit.DataSource = InsertNexo.KategorieSprzedazyPozycje;
        }

        public bool ValidateData()
        {
            // The month is required only when VAT-after-payment is unchecked, a transaction and at
            // least one position are always required, and the register is not checked; true means
            // no error was set.
            errorProvider.ClearErrors();
            if (miesiacNaliczeniaEdit.EditValue == null && !naliczajVatPoZaplacieCheck.Checked) errorProvider.SetError(miesiacNaliczeniaEdit, "Wybierz miesiąc naliczenia");
            if (transakcjaEdit.EditValue == null) errorProvider.SetError(transakcjaEdit, "Wybierz transackję");
            if (pozycjaVatInsertNexoBindingSource.Count == 0) errorProvider.SetError(pozycjeGrid, "Dodaj co najmniej jedną pozycje");

            return errorProvider.HasErrors ? false : true;
        }

        public void SetScanSource(Faktura f)
        {
            ValuesItems item;
            // Items are looked up by editor Name, matching what NewFaktura stores. When an entry
            // is missing, VAT-after-payment defaults to false, while base proportion and VAT
            // effect default to true. A stored value must be a boxed bool or the cast throws.
            item = f.Items.FirstOrDefault(q => q.Name == naliczajVatPoZaplacieCheck.Name); naliczajVatPoZaplacieCheck.Checked = item != null && (bool)item.Item;
            item = f.Items.FirstOrDefault(q => q.Name == proporcjaBazowaCheck.Name); proporcjaBazowaCheck.Checked = item == null || (bool)item.Item;

            item = f.Items.FirstOrDefault(q => q.Name == wplywNaRozliczenieVatCheck.Name); wplywNaRozliczenieVatCheck.Checked = item == null || (bool)item.Item;
            // With no stored transaction the default code "DK" is used; with no stored document
            // type the value 0 is used.
            item = f.Items.FirstOrDefault(q => q.Name == transakcjaEdit.Name); transakcjaEdit.EditValue = item != null ? item.Item : "DK";

            // An empty invoice register falls back to the entry with code "RS" from the sales
            // register list, so LoadDataSources must have run first.
            rejestrEdit.EditValue = string.IsNullOrEmpty(f.Rejestr) ? InsertNexo.RejestryVatSprzedazy.FirstOrDefault(a => a.Kod == "RS").Kod : f.Rejestr;
            item = f.Items.FirstOrDefault(q => q.Name == typDokumentuJpkEdit.Name); typDokumentuJpkEdit.EditValue = item != null ? item.Item : 0;

            item = f.Items.FirstOrDefault(q => q.Name == grupyAsortymentuJpkEdit.Name);
            if (item != null)
            {
                // Product groups are stored as one semicolon-joined code string, e.g. "A;B"
                // becomes ["A", "B"]; with no entry the current selection is left unchanged.
                var b = item.Item.ToString().Split(';').ToList();
                grupyAsortymentuJpkEdit.SelectItemsByKod(b);
            }

            // Procedures come from the invoice's KodyJpkVAT list rather than from Items.
            procedutyJpkInput.SelectItemsByKod(f.KodyJpkVAT.Select(a => a.Text).ToList());

            walutaControl1.SetScanSource(f);
            InitPozycje(f);
            ksiegowoscView1.SetScanSource(f);
        }

        public void NewFaktura(Faktura f)
        {
            // With no month chosen, OkresVAT is written as an empty string.
            f.OkresVAT = miesiacNaliczeniaEdit.EditValue != null ? Functions.Converters.DateToString(miesiacNaliczeniaEdit.DateTime) : "";

            // Items are appended, not replaced, so calling this twice on one invoice leaves
            // duplicates and SetScanSource reads the first.
            f.Items.Add(new ValuesItems { Name = naliczajVatPoZaplacieCheck.Name, Item = naliczajVatPoZaplacieCheck.Checked });
            f.Items.Add(new ValuesItems { Name = proporcjaBazowaCheck.Name, Item = proporcjaBazowaCheck.Checked });
            f.Items.Add(new ValuesItems { Name = wplywNaRozliczenieVatCheck.Name, Item = wplywNaRozliczenieVatCheck.Checked });

            f.RozliczajWDeklaracjiVAT = wplywNaRozliczenieVatCheck.Checked;

            f.Items.Add(new ValuesItems { Name = transakcjaEdit.Name, Item = transakcjaEdit.EditValue });
            // EditValue is dereferenced, so a register must be selected before this runs.
            f.Rejestr = rejestrEdit.EditValue.ToString();
            walutaControl1.NewFaktura(f);

            f.Items.Add(new ValuesItems { Name = typDokumentuJpkEdit.Name, Item = typDokumentuJpkEdit.EditValue });

            foreach (KodJPKVatItem s in procedutyJpkInput.SelectedKodyJpk)
            {
                f.KodyJpkVAT.Add(new KodJpkVatClass { Text = s.Kod });
            }

            // Groups are written only when at least one is selected, matching the missing-entry
            // branch in SetScanSource.
            if (grupyAsortymentuJpkEdit.SelectedKodyJpk.Count > 0)
            {
                f.Items.Add(new ValuesItems { Name = grupyAsortymentuJpkEdit.Name, Item = string.Join(";", grupyAsortymentuJpkEdit.SelectedKodyJpk.Select(s => s.Kod)) });
            }

            ksiegowoscView1.NewFaktura(f);
        }

        public override void SetReadOnly()
        {
            // Locks the header layout and the accounting tab before the base class locks its own
            // part.
            layoutControl3.SetReadOnly();
            ksiegowoscView1.SetReadOnly();
            base.SetReadOnly();
        }

        public void GetDataFromFK(RejestrVatInsertNexoItem r)
        {
            // The month is overwritten only when the record has one, so otherwise the date set
            // earlier stays.
            if (r.MiesiacOdliczenia.HasValue) miesiacNaliczeniaEdit.DateTime = r.MiesiacOdliczenia.Value;
            naliczajVatPoZaplacieCheck.Checked = r.OdliczajVatPoZaplacie;
            proporcjaBazowaCheck.Checked = r.ProporcjaBazowa;
            wplywNaRozliczenieVatCheck.Checked = r.WplywNaRozliczenieVat;
            transakcjaEdit.EditValue = r?.Transakcja.Kod;
            rejestrEdit.EditValue = r?.Rejestr.Kod;
            if (r.KodyJpkVat != null) procedutyJpkInput.SelectItemsByKod(r.KodyJpkVat.Select(x => x.Kod).ToList());
            grupyAsortymentuJpkEdit.SelectItemsByKod(r.GrupyAsortymentuJpk.Select(x => x.Kod).ToList());
            typDokumentuJpkEdit.EditValue = r?.TypDokumentuJpk.Id;
            walutaControl1.GetDataFromFK(r);

            // Binds the grid straight to the record's own list, so row edits change r.Pozycje in
            // place.
            pozycjaVatInsertNexoBindingSource.DataSource = r.Pozycje;
            ksiegowoscView1.GetDataFromFK(r);
        }

        public void AfterInit()
        {
            // In the compound view, detail rows start expanded.
            if (widokZlozony) ExpandAllDetails();
        }

        private void GridEditor_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the flat-rate editor's glyph button carries the "usun" tag; its combo button
            // has no tag and returns here, while the glyph clears the cell value, which that
            // editor allows to be null.
            if (e.Button.Tag == null) return;
            LookUpEdit grid = (LookUpEdit)sender;

            if (e.Button.Tag.ToString() == "usun")
            {
                grid.EditValue = null;
            }
        }

        #endregion Methods
    }
}

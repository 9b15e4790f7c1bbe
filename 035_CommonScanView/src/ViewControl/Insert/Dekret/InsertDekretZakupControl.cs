/*
 * Purchase-document form for cost posting. It builds on the base insert control and adds editors
 * for the purchase type, the deduction mode and the VAT and PIT special cases. LoadDataSources
 * fills the lookups. OnSetScanSource or OnGetDataFromFK restore values from a scanned invoice or
 * an FK record, and NewFaktura writes the same values back into a Faktura. Changing the type or
 * the VAT special case rewrites rows in the shared pozycjaVatBindingSource. OnNewDocument collects
 * the whole form into a RejestrVatInsertItem, validates it and creates it through
 * DekretInsertCretor, and for mapped registers it also creates a linked sales record.
 */
using Common.Enums;
using Common.Functions;
using Common.Insert;
using Common.Insert.Creators;
using Common.Insert.DB.V173;
using Common.Insert.Classes;
using DevExpress.XtraGrid.Views.Grid;
using DalreFen.DaneFaktury;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lang = Meltalix.Lang;

namespace Common.Scan.View.ViewControl.Insert.Dekret
{
    /// <summary>
    /// Miejsce prezentujące formularz dokumentu zakup w programie dekretacji kosztów
    /// </summary>
    public partial class InsertDekretZakupControl : BaseInsertDekretControl
    {
        /// <summary>
        /// Inicjuje nową instancję klasy <see cref="InsertDekretZakupControl"/>
        /// </summary>
        /// <param name="p">Parametry widoku przekazywane do kontrolki</param>
        public InsertDekretZakupControl(FkViewParams p) : base(p)
        {
            // Lays out the purchase-specific editors and hooks up RodzajEdit_EditValueChanged and
            // PrzypadekSzczEdit_EditValueChanged.
            InitializeComponent();
        }

        /// <summary>
        /// Metoda wywoływana w momencie gdy wszystkie podstawowe pola formularza są wypełnione .
        /// Na podstawie danych z formularza tworzony jest dokument zakupu.
        /// </summary>
        /// <param name="ewidencja">Równioważny obiekt ewidencji do przyjętego dokumentu</param>
        /// <returns>Wartość czy nowy dokument został poprawnie utworzony</returns>
        protected override bool OnNewDocument(EwidencjaItem ewidencja)
        {
            //sprawdzenie czy wprowadzono rodzaj zakupu.
            if (rodzajEdit.EditValue == null)
                throw new Exception(Lang.MainLang.select_type_transaction);

            // Empty or non-numeric year and month text is passed on as 0. The casts on the
            // special-case editors throw when their EditValue is null.
            int.TryParse(rokRozlEdit.Text, out int rokVat);
            int.TryParse(miesiacRozlEdit.Text, out int miesiacVat);
            // The deduction mode is the combo index cast straight to SposobOdliczenia, so the enum
            // values must follow the item order: 0 całkowite, 1 proporcjonalne, 2 bez odliczenia.
            RejestrVatInsertItem rVatItem = new RejestrVatInsertItem
            {
                EwidencjaID = ewidencja.ID,
                Typ = TypRejestru.Zakup,
                NumerDokumentu = fvatNrEdit.Text,
                Opis = opisEdit.Text,
                Uwagi = uwagiEdit.Text,
                DataWystawienia = dataWystawieniaEdit.DateTime,
                Podmiot = GetKontrahent(),
                Kategoria = kategoriaEdit.GetSelectedDataRow() as Meltalix.Data.Items.KategoriaKodOpisClass,
                OdliczajVatPoZaplaceniu = odliczajPoZaplaceniuEdit.Checked,
                DataOtrzymania = dataOtrzymaniaEdit.DateTime,
                RokVat = rokVat,
                MiesiacVat = miesiacVat,
                DataZakDostawy = dataZakupuEdit.DateTime,
                Termin = terminEdit.DateTime,
                TerminCheck = terminCheck.Checked,
                NiePodlegaKsiegowaniu = niePodlegaKsiegowaniuCheck.Checked,
                Rodzaj = rodzajEdit.GetSelectedDataRow() as Common.FK.Items.DaneClass,
                SposobOdliczenia = (SposobOdliczenia)odliczenieEdit.SelectedIndex,
                PrzypadekSzczegolny = (PrzypadekSzczegolny)(int)przypadekSzczEdit.EditValue,
                PrzypadekSzczegolnyPit = (PrzypadekSzczegolnyPit)(int)przypadekSzczPitEdit.EditValue,
                Waluta = walutaEdit.Text,
                DataKursu = dataKursyEdit.DateTime, //Przypisuje mu zawsze taką datę, żeby uniknąć błędu w Enova365
                KursWaluty = kurs,
                VatRozliczanyPrzezUslugobiorce = vatRozlPrzezUslugobiorceCheck.Checked,
                TransakcjaVat = ewidencja.TransakcjaVat,
                Pozycje = pozycjaVatBindingSource.List.Cast<PozycjaVat>().ToList(),
                KodyJpkVat = kodyJpkInput.SelectedKodyJpk,
                OznaczenieDokumentu = oznaczenieLookUpEdit.EditValue?.ToString(),
                Dekretuj = dekretCheckEdit.Checked
            };
            
            // Account postings, the posting type and the posting date are filled only when posting
            // is ticked; otherwise they stay at the item's defaults.
            if (rVatItem.Dekretuj)
            {
                rVatItem.PozycjeKontowe = kontoItemBindingSource.List.Cast<KontoItem>().ToList();
                // The selected combo item is one of the symbols loaded in OnSetScanSource; First
                // throws if no posting type has that symbol.
                rVatItem.DekretTyp = Insert.TypyDekretow.First(x => x.Symbol.Equals(typDekretuComboBoxEdit1.SelectedItem));
                rVatItem.KontrolaBilansowania = KontrolaBilansowania;
                rVatItem.DataDekretacji = dataDekretacjiEdit.DateTime;
            }

            // Validation runs before DataZaplaty is assigned below, so it sees the item without a
            // payment date.
            if (!DocumentValid(rVatItem))
                return false;

            // The payment date is copied only when VAT is deducted after payment; otherwise it
            // stays unset.
            if (odliczajPoZaplaceniuEdit.Checked)
                rVatItem.DataZaplaty = dataZaplatyEdit.DateTime;

            KorektaVoid(rVatItem);

            DekretInsertCretor dekretZakupCreator = new DekretInsertCretor(Insert);
            // On success the creator's ReturnObject holds the new entry's identifier; on failure
            // its Error and ErrorSource describe the problem.
            if (dekretZakupCreator.Create(rVatItem))
            {
                // Keeps the created entry's id and the issue date in base-class fields.
                id_wpis = dekretZakupCreator.ReturnObject.ToString();
                data_faktury = dataWystawieniaEdit.DateTime;


                // Keys are purchase register IDs and values are sales register IDs. For example, a
                // document entered in register 13 gets a twin in sales register 9, and one in
                // register 6 gets a twin in register 7.
                Dictionary<int, int> ewPowiazane = new Dictionary<int, int>()
                {
                    { 13, 9 },
                    { 6, 7 }
                    ///od zakupu: proporcjonalne odliczenie zakupu z art.86§20 ustawy vat => sprzedaż z art 86§20 ustawy vat
                    //Zakup
                    //Odliczenie 50
                    //Oznaczenie RZ
                    //Sprzedaż
                    //Odliczenie 16
                    //Oznaczenie RZ2
                    ///odsprzedaży: Proporcjonalne odliczenie zakupu 86§20 ustawy vat => sprzedaż 86§20 ustawy VAT
                    //Sprzedaż
                    //Odliczenie 16
                    //Oznaczenie RZ
                    //Zakup
                    //Odliczenie 50
                    //Oznaczenie RZ2
                };

                if(ewPowiazane.ContainsKey(ewidencja.ID))
                {
                    // The twin starts as a copy of the purchase item, so number, contractor, dates
                    // and positions carry over.
                    RejestrVatInsertItem rVatItem2 = (RejestrVatInsertItem)rVatItem.Clone();
                    var ewSprzedaz = Insert.EwidencjeSprzedaz.FirstOrDefault(q => q.ID == ewPowiazane[ewidencja.ID]);
                    // A mapped sales register missing from EwidencjeSprzedaz throws, even though
                    // the purchase document already exists.
                    if(ewSprzedaz == null)
                            throw new Exception(Lang.MainLang.error_no_get_sales_retrieve);

                    rVatItem2.EwidencjaID = ewSprzedaz.ID;
                    rVatItem2.TransakcjaVat = ewSprzedaz.TransakcjaVat;
                    rVatItem2.Typ = Enums.TypRejestru.Sprzedaz;
                    // The sales twin carries no payment date and no account postings.
                    rVatItem2.DataZaplaty = null;
                    rVatItem2.Dekretuj = false;

                    // The same creator is reused, so its ReturnObject is overwritten with the
                    // twin's id.
                    if (dekretZakupCreator.Create(rVatItem2))
                    {
                        var rv_id = dekretZakupCreator.ReturnObject.ToString();

                        //dodanie powiązania
                        dekretZakupCreator.DodajPowiazania(id_wpis, rv_id);
                        // The link is stored in both directions, purchase to sale and sale to
                        // purchase.
                        dekretZakupCreator.DodajPowiazania(rv_id, id_wpis);
                    }
                    else
                        Common.UI.CommonDialogs.MessageBoxError(dekretZakupCreator.Error);
                }

                // Returns true once the purchase document exists; a failed twin is only reported
                // in a message box.
                return true;
            }
            else
            {
                // With no ErrorSource only Error is shown; otherwise ErrorSource is wrapped in an
                // Exception and shown together with Error.
                if (string.IsNullOrEmpty(dekretZakupCreator.ErrorSource))
                    Common.UI.CommonDialogs.MessageBoxError(dekretZakupCreator.Error);
                else
                    Common.UI.CommonDialogs.MessageBoxError(new Exception(dekretZakupCreator.ErrorSource),
                        dekretZakupCreator.Error);

                return false;
            }
        }

        /// <summary>
        /// Metoda wywoływana w momencie ustawiania źródła danych 
        /// w automatycznej metodzie <see cref="BasePanelInsert.SetSource(Stream) "/>
        /// </summary>
        /// <param name="f">Faktura czytana ze strumienia</param>
        protected override void OnSetScanSource(Faktura f)
        {
            // Restores the header fields stored by NewFaktura. Each field is set only when the
            // invoice carries a value for it.
            if (f.RodzajId != null)
                rodzajEdit.EditValue = Convert.ToInt32(f.RodzajId);

            // The deduction mode is restored by its display text; when it is absent, index 0
            // (całkowite) is selected.
            if (f.Odliczenia != null)
                odliczenieEdit.Text = f.Odliczenia.ToString();
            else
                odliczenieEdit.SelectedIndex = 0;

            if (f.PrzypadekSzczegolny != null)
                przypadekSzczEdit.EditValue = Convert.ToInt32(f.PrzypadekSzczegolny);

            // The PIT special case travels in the invoice's Items list under this editor's Name,
            // which is the same key NewFaktura writes.
            var prsz = f.Items.FirstOrDefault(q => q.Name == przypadekSzczPitEdit.Name);

            if (prsz != null)
                przypadekSzczPitEdit.EditValue = (int)prsz.Item;

            // Refills the posting-type combo with only the symbols whose TypEwidencji is 2,
            // clearing earlier entries so repeated loads add no duplicates.
            typDekretuComboBoxEdit1.Properties.Items.Clear();
            foreach (var td in Insert.TypyDekretow.Where(x => x.TypEwidencji == 2))
            {
                typDekretuComboBoxEdit1.Properties.Items.Add(td.Symbol);
            }
        }
        /// <summary>
        /// Gives each position read from a scan the type selected in the header, when one is
        /// selected.
        /// </summary>
        protected override void OnSetScanSourcePoz(PozycjaVat poz)
        {
            var ev = rodzajEdit.GetSelectedDataRow() as Common.FK.Items.DaneClass;
            if (ev != null)
                poz.RodzajID = ev.Wartosc;
        }
        /// <summary>
        /// Gives a newly added position the header's type, when one is selected.
        /// </summary>
        protected override void OnAddPozycje(PozycjaVat p)
        {
            var item = rodzajEdit.GetSelectedDataRow() as Common.FK.Items.DaneClass;
            if (item != null)
                p.RodzajID = item.Wartosc;
        }

        /// <summary>
        /// Ładuje dane z źródeł
        /// </summary>
        public override void LoadDataSources()
        {
            base.LoadDataSources();

            //ewidencja
            this.ewidencjaEdit.Properties.DataSource = Insert.EwidencjeZakup;
            // ForceInitialize loads the lookup's data before EditValue is set, so the preset
            // values 2 and 0 below resolve to rows.
            this.ewidencjaEdit.Properties.ForceInitialize();
            this.ewidencjaEdit.EditValue = 2;

            //rodzaje pozycji
            SetRodzajItemSource(Insert.RodzajPozycjeZakup);

            //rodzaj
            this.rodzajEdit.Properties.DataSource = Insert.Rodzaj;
            this.rodzajEdit.Properties.ForceInitialize();

            //Przypadki szczególne VAT
            this.przypadekSzczEdit.Properties.DataSource = Insert.PrzypadkiSzczegiolne;
            this.przypadekSzczEdit.Properties.ForceInitialize();
            // The VAT and PIT special cases start at value 0, and the two casts in OnNewDocument
            // rely on these editors not being null.
            this.przypadekSzczEdit.EditValue = 0;

            //Przypadki szczególne PIT
            this.przypadekSzczPitEdit.Properties.DataSource = Insert.PrzypadkiSzczegolnePit;
            this.przypadekSzczPitEdit.Properties.ForceInitialize();
            this.przypadekSzczPitEdit.EditValue = 0;

            //Kody jpk vat
            var kody = Insert.GetKodyJpkByType(JpkKodRodzaj.Procedura, TypRejestru.Zakup);
            // Procedure codes and external subject codes for purchases are merged into one list
            // for the JPK code picker.
            kody.AddRange(Insert.GetKodyJpkByType(JpkKodRodzaj.PrzedmiotowyZewn, TypRejestru.Zakup));
            kodyJpkInput.SetKodyJpkSource(kody);
            
            // Document-type JPK codes feed the separate document marking lookup.
            oznaczenieLookUpEdit.Properties.DataSource = Insert.GetKodyJpkByType(JpkKodRodzaj.TypDokumentu, TypRejestru.Zakup);


        }

        /// <summary>
        /// Metoda wywoływana w momenie pobierania danych z istniejącego dokumentu FK i ustawiania ich jako źródło danych
        /// W metodzie <see cref="SetFromRVat(int)"/>
        /// </summary>
        /// <param name="rVat">Obiekt zmiennej rejestru VAT z FK</param>
        protected override void OnGetDataFromFK(vat__EwidVAT rVat)
        {
            // Requires ev_RodzajZakupu to have a value, because Value on an empty nullable throws.
            // Setting it fires RodzajEdit_EditValueChanged.
            rodzajEdit.EditValue = rVat.ev_RodzajZakupu.Value;
            // The stored deduction mode is used directly as the combo index.
            if (rVat.ev_SposobOdliczania.HasValue)
                odliczenieEdit.SelectedIndex = rVat.ev_SposobOdliczania.Value;
        }
        /// <summary>
        /// Metoda wywoływana w momencie kontrolowania wprowadzonych danych
        /// </summary>
        /// <param name="msg">Komunikat, który ma być wyświetlony gdy wprowadzone dane są niekomlpetne</param>
        /// <param name="check">Wartość decydująca o wyświetleniu komunikatu <see cref="msg"/></param>
        protected override void OnCheckForm(ref string msg, ref bool check)
        {
            if (string.IsNullOrEmpty(rodzajEdit.Text))
            {
                // Appends to msg so that messages from other checks accumulate, and clears check
                // to block saving.
                msg += Lang.MainLang.select_type_transaction;
                check = false;
            }
        }

        /// <summary>
        /// Obsługa zdarzenia zmiany wartości w polu <see cref="rodzajEdit"/>
        /// </summary>
        private void RodzajEdit_EditValueChanged(object sender, EventArgs e)
        {
            //pobranie wartośći "rodzaju" z pola rodzajEdit
            var selectedObject = rodzajEdit.GetSelectedDataRow() as Common.FK.Items.DaneClass;
            // Returns without changes when the type doesn't resolve to a row, for example while it
            // is null.
            if (selectedObject == null)
                return;

            // Type value 0 leaves the per-row type column editable. Any other value locks the
            // column and stamps that value on every position.
            if (selectedObject.Wartosc == 0)
            {
                SetRodzajColumnReadOnly(false);
            }
            else
            {
                SetRodzajColumnReadOnly(true);

                foreach (PozycjaVat poz in pozycjaVatBindingSource.List)
                {
                    poz.RodzajID = selectedObject.Wartosc;
                }
            }
            // The positions were changed directly in the list, so the grid view is refreshed to
            // show them.
            pozycjeView.RefreshData();
        }
        /// <summary>
        /// Obsługa zdarzenia zmiany wartości w polu <see cref="przypadekSzczEdit"/>.
        /// </summary>
        private void PrzypadekSzczEdit_EditValueChanged(object sender, EventArgs e)
        {
            var selectedObject = przypadekSzczEdit.GetSelectedDataRow() as Common.FK.Items.DaneClass;
            if (selectedObject == null)
                return;

            // Each case adjusts the positions grid for the chosen VAT special case; unlisted
            // values change nothing.
            switch ((PrzypadekSzczegolny)selectedObject.Wartosc)
            {
                case PrzypadekSzczegolny.brak:
                    return;
                case PrzypadekSzczegolny.branzaTurystyczna:
                case PrzypadekSzczegolny.samochod:
                    // For each of the rates 8 and 23, the first row with that rate is focused and
                    // split with DividePozycja; rates with no row are skipped.
                    List<string> stawki = new List<string>();
                    stawki.Add("8");
                    stawki.Add("23");
                    foreach(var s in stawki)
                    {
                        var row = GetRowFromDataSourceByStawka(s);
                        if(row >= 0)
                        {
                            pozycjeView.FocusedRowHandle = row;
                            DividePozycja();
                        }
                    }
                    break;
                case PrzypadekSzczegolny.zwolnione:
                    var idx = GetRowFromDataSourceByStawka("NPO");
                    // If an NPO row already exists, the method returns before any change,
                    // including the deduction mode.
                    if (idx > -1)
                        return;

                    AddPozycja();
                    // The new position is the last grid row. Its rate is set to the first VAT rate
                    // whose upper-cased name is NPO, and stays unset if none matches.
                    var p = pozycjeView.GetRow(pozycjeView.RowCount - 1) as PozycjaVat;
                    var stawka = Insert.NazwyStawekVat.FirstOrDefault(q => q.Nazwa.ToUpper() == "NPO");
                    if (stawka != null)
                        p.IdStawka = stawka.ID;

                    // Index 2 selects bez odliczenia.
                    odliczenieEdit.SelectedIndex = 2;
                    break;
                case PrzypadekSzczegolny.wewnatrzwspolnotowe:
                    var row2 = GetRowFromDataSourceByStawka("23");
                    // Only the first row with rate 23 is split, with DividePozycja(60); nothing
                    // happens without such a row.
                    if (row2 < 0)
                        return;

                    pozycjeView.FocusedRowHandle = row2;
                    DividePozycja(60);
                    break;
            }
        }

        /// <summary>
        /// Ustawia pola formularza w tryb tylko do odczytu <see cref="ReadOnly"/>.
        /// </summary>
        public override void SetReadOnly()
        {
            // Besides the base groups, the fields inside layoutControlGroup1 are made read-only
            // too.
            base.SetReadOnly();
            //dodatkowe grupy, w których pola edycji również mają być zablokowane w tym panelu
            var tempItems = new DevExpress.XtraLayout.LayoutControlGroup[]{   
                this.layoutControlGroup1
            };

            SetReadOnly2(tempItems, null, null, null, null);
        }

        protected override void OnData2Changed()
        {
        }

        /// <summary>
        /// Builds the base invoice and adds the purchase header values in the form that
        /// OnSetScanSource reads back.
        /// </summary>
        protected override Faktura NewFaktura()
        {
            var faktura = base.NewFaktura();

            var item = rodzajEdit.GetSelectedDataRow() as Common.FK.Items.DaneClass;
            if (item != null)
                faktura.RodzajId = item.Wartosc;

            // The deduction mode is stored as its display text, not its index.
            faktura.Odliczenia = odliczenieEdit.Text;

            var item2 = przypadekSzczEdit.GetSelectedDataRow() as Common.FK.Items.DaneClass;
            if (item2 != null)
                faktura.PrzypadekSzczegolny = item2.Wartosc;

            var item3 = przypadekSzczPitEdit.GetSelectedDataRow() as Common.FK.Items.DaneClass;
            // The PIT special case is added to Items under the editor's Name, only when one is
            // selected.
            if (item3 != null)
                faktura.Items.Add(new ValuesItems() { Name = przypadekSzczPitEdit.Name, Item = item3.Wartosc });

            return faktura;
        }

        protected override void OnKontrahentChange(KontrahentDaneInsert di)
        {
            // Base handling runs first. After it, the contractor's defaults replace the deduction
            // mode, the VAT special case and the type, but only where the contractor has a value.
            base.OnKontrahentChange(di);

            if(di.Odliczenie != null)
                odliczenieEdit.SelectedIndex = di.Odliczenie.Value;

            // Setting this EditValue fires PrzypadekSzczEdit_EditValueChanged, which may split or
            // add positions before the type below is applied.
            if (di.PrzypadekSzczegVAT != null)
                przypadekSzczEdit.EditValue = di.PrzypadekSzczegVAT.Value;

            // Setting the type fires RodzajEdit_EditValueChanged, which may overwrite the type on
            // every position.
            if (di.Rodzaj != null)
                rodzajEdit.EditValue = di.Rodzaj.Value;
        }
    }
}

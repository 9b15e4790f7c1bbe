/*
 * Builds a purchase VAT register entry from the control's editors and sends it to
 * RejestrVatInsertCretor; for two specific purchase registers it also creates a linked sales entry
 * and records the link both ways. LoadDataSources fills the lookup lists that the editors, and so
 * OnNewDocument, read from. The two EditValueChanged handlers push the chosen transaction type and
 * special VAT case into the positions grid. NewFaktura and OnSetScanSource carry the type,
 * deduction mode and special VAT and PIT cases through a Faktura scan record, so a saved scan
 * restores the same selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enums;
using Common.FK.Items;
using Common.Insert;
using Common.Insert.Classes;
using Common.Insert.Creators;
using Common.Insert.DB.V173;
using Common.UI;
using DevExpress.XtraLayout;
using Meltalix.Data.Items;
using Meltalix.Lang;
using DalreFen.DaneFaktury;

namespace Common.Scan.View.ViewControl.Insert
{
    public partial class InsertZakupControl : BaseInsertControl
    {
        public InsertZakupControl(FkViewParams p) : base(p)
        {
            InitializeComponent();
        }

        protected override bool OnNewDocument(EwidencjaItem ewidencja)
        {
            // A transaction type must be chosen before anything is built; the throw stops creation
            // before the creator is constructed.
            if (rodzajEdit.EditValue == null)
            {
                throw new Exception(MainLang.select_type_transaction);
            }

            RejestrVatInsertCretor creator = new RejestrVatInsertCretor(this.Insert);
            // TryParse leaves the year and month at 0 when the text does not parse, so empty
            // settlement fields reach the item as 0.
            int.TryParse(rokRozlEdit.Text, out int rokVat);
            int.TryParse(miesiacRozlEdit.Text, out int miesiacVat);
            // Reads every editor into one item. SposobOdliczenia takes the combo index: 0 is
            // "całkowite", 1 is "proporcjonalne" and 2 is "bez odliczenia", in the order the items
            // were added. Positions are taken from the grid's binding source as a new list.
            RejestrVatInsertItem item = new RejestrVatInsertItem
            {
                EwidencjaID = ewidencja.ID,
                Typ = TypRejestru.Zakup,
                NumerDokumentu = fvatNrEdit.Text,
                Opis = opisEdit.Text,
                Uwagi = uwagiEdit.Text,
                DataWystawienia = dataWystawieniaEdit.DateTime,
                Podmiot = GetKontrahent(),
                Kategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass,
                OdliczajVatPoZaplaceniu = odliczajPoZaplaceniuEdit.Checked,
                DataOtrzymania = dataOtrzymaniaEdit.DateTime,
                RokVat = rokVat,
                MiesiacVat = miesiacVat,
                DataZakDostawy = dataZakupuEdit.DateTime,
                Termin = terminEdit.DateTime,
                TerminCheck = terminCheck.Checked,
                NiePodlegaKsiegowaniu = niePodlegaKsiegowaniuCheck.Checked,
                Rodzaj = rodzajEdit.GetSelectedDataRow() as DaneClass,
                SposobOdliczenia = (SposobOdliczenia)odliczenieEdit.SelectedIndex,
                PrzypadekSzczegolny = (PrzypadekSzczegolny)przypadekSzczEdit.EditValue,
                PrzypadekSzczegolnyPit = (PrzypadekSzczegolnyPit)przypadekSzczPitEdit.EditValue,
                Waluta = walutaEdit.Text,
                VatRozliczanyPrzezUslugobiorce = vatRozlPrzezUslugobiorceCheck.Checked,
                TransakcjaVat = ewidencja.TransakcjaVat,
                Pozycje = pozycjaVatBindingSource.List.Cast<PozycjaVat>().ToList(),
                KodyJpkVat = kodyJpkInput.SelectedKodyJpk,
                OznaczenieDokumentu = oznaczenieLookUpEdit.EditValue?.ToString()
            };

            // Validation runs on the item before the payment date is attached, so DataZaplaty is
            // still unset when it is checked.
            if (!DocumentValid(item))
            {
                return false;
            }

            // The payment date is kept only when VAT is deducted after payment; otherwise
            // DataZaplaty stays at the item's default.
            if (odliczajPoZaplaceniuEdit.Checked)
            {
                item.DataZaplaty = dataZaplatyEdit.DateTime;
            }

            KorektaVoid(item);

            // On success, ReturnObject holds the new entry's id. It is stored in id_wpis, and the
            // issue date is kept in data_faktury for later use by the base class.
            if (creator.Create(item))
            {
                id_wpis = creator.ReturnObject.ToString();
                data_faktury = dataWystawieniaEdit.DateTime;

                // Maps a purchase register ID to the ID of the sales register that receives a
                // mirrored entry. For example, a purchase in register 13 also creates a sales
                // entry in the sales register with ID 9. Any other register creates no mirror.
                Dictionary<int, int> ewPowiazane = new Dictionary<int, int>
                {
                    { 13, 9 },
                    { 6, 7 }
                };

                if (ewPowiazane.ContainsKey(ewidencja.ID))
                {
                    // The mirror starts as a clone of the purchase item. It is then switched to
                    // the sales register and its VAT transaction, with no payment date, no type,
                    // and RodzajID 0 on every position.
                    RejestrVatInsertItem sprzedaz = (RejestrVatInsertItem)item.Clone();
                    EwidencjaItem ewidencjaSprzedaz = ((InsertClass)program).EwidencjeSprzedaz
                        .FirstOrDefault(q => q.ID == ewPowiazane[ewidencja.ID]);
                    if (ewidencjaSprzedaz == null)
                    {
                        throw new Exception(MainLang.error_no_get_sales_retrieve);
                    }

                    sprzedaz.EwidencjaID = ewidencjaSprzedaz.ID;
                    sprzedaz.TransakcjaVat = ewidencjaSprzedaz.TransakcjaVat;
                    sprzedaz.Typ = TypRejestru.Sprzedaz;
                    sprzedaz.DataZaplaty = null;
                    sprzedaz.Rodzaj = null;
                    sprzedaz.Pozycje.ForEach(x => x.RodzajID = 0);

                    // A failure here throws, although the purchase entry has already been created
                    // and true has not yet been returned.
                    if (!creator.Create(sprzedaz))
                    {
                        throw new Exception(creator.Error);
                    }
                    string idSprzedaz = creator.ReturnObject.ToString();
                    // The link is written in both directions, purchase to sales and sales to
                    // purchase.
                    creator.DodajPowiazania(id_wpis, idSprzedaz);
                    creator.DodajPowiazania(idSprzedaz, id_wpis);
                }

                return true;
            }

            // When the creator gives no error source, only its message is shown. Otherwise the
            // source is wrapped in an exception and shown together with the message.
            if (string.IsNullOrEmpty(creator.ErrorSource))
            {
                CommonDialogs.MessageBoxError(creator.Error);
            }
            else
            {
                CommonDialogs.MessageBoxError(new Exception(creator.ErrorSource), creator.Error);
            }

            return false;
        }

        protected override void OnSetScanSource(Faktura f)
        {
            // Restores the selections that NewFaktura stored; a null field leaves that editor
            // unchanged, except the deduction mode, which falls back to index 0.
            if (f.RodzajId != null)
            {
                rodzajEdit.EditValue = Convert.ToInt32(f.RodzajId);
            }

            if (f.Odliczenia != null)
            {
                // Sets the deduction mode by its index in the combo's item list.
                odliczenieEdit.SelectedIndex = Convert.ToInt32(f.Odliczenia);
            }
            else
            {
                odliczenieEdit.SelectedIndex = 0;
            }

            if (f.PrzypadekSzczegolny != null)
            {
                przypadekSzczEdit.EditValue = Convert.ToInt32(f.PrzypadekSzczegolny);
            }

            // The PIT special case has no own Faktura field and is read back from Items under the
            // editor's Name, the same key NewFaktura writes.
            ValuesItems pitItem = f.Items.FirstOrDefault(q => q.Name == przypadekSzczPitEdit.Name);
            if (pitItem != null)
            {
                przypadekSzczPitEdit.EditValue = (int)pitItem.Item;
            }
        }

        protected override void OnSetScanSourcePoz(PozycjaVat poz)
        {
            // A scanned position takes the currently selected type's value; with no type selected,
            // its RodzajID is left as it came.
            DaneClass rodzaj = rodzajEdit.GetSelectedDataRow() as DaneClass;
            if (rodzaj != null)
            {
                poz.RodzajID = rodzaj.Wartosc;
            }
        }

        protected override void OnAddPozycje(PozycjaVat p)
        {
            // Positions added by hand take the selected type the same way scanned ones do.
            DaneClass rodzaj = rodzajEdit.GetSelectedDataRow() as DaneClass;
            if (rodzaj != null)
            {
                p.RodzajID = rodzaj.Wartosc;
            }
        }

        public override void LoadDataSources()
        {
            base.LoadDataSources();

            // ForceInitialize is called after each DataSource assignment and before the preset
            // EditValue, so the preset values are set on editors that already hold their lists.
            // The register editor is preset to value 2, and both special-case editors to 0.
            ewidencjaEdit.Properties.DataSource = this.Insert.EwidencjeZakup;
            ewidencjaEdit.Properties.ForceInitialize();
            ewidencjaEdit.EditValue = 2;

            SetRodzajItemSource(this.Insert.RodzajPozycjeZakup);

            rodzajEdit.Properties.DataSource = this.Insert.Rodzaj;
            rodzajEdit.Properties.ForceInitialize();

            przypadekSzczEdit.Properties.DataSource = this.Insert.PrzypadkiSzczegiolne;
            przypadekSzczEdit.Properties.ForceInitialize();
            przypadekSzczEdit.EditValue = 0;

            przypadekSzczPitEdit.Properties.DataSource = this.Insert.PrzypadkiSzczegolnePit;
            przypadekSzczPitEdit.Properties.ForceInitialize();
            przypadekSzczPitEdit.EditValue = 0;

            // Commodity and procedure JPK codes for purchases are merged into one list for
            // kodyJpkInput; document-type codes feed the designation lookup separately.
            List<KodJPKVatItem> kody = this.Insert.GetKodyJpkByType(JpkKodRodzaj.KodTowarowy, TypRejestru.Zakup);
            kody.AddRange(this.Insert.GetKodyJpkByType(JpkKodRodzaj.Procedura, TypRejestru.Zakup));
            kodyJpkInput.SetKodyJpkSource(kody);

            oznaczenieLookUpEdit.Properties.DataSource = this.Insert.GetKodyJpkByType(JpkKodRodzaj.TypDokumentu, TypRejestru.Zakup);
        }

        /// <summary>
        /// Copies the type, deduction mode and special case from an existing FK VAT record. The
        /// deduction mode is applied only when the record has one, so the current selection stays
        /// otherwise.
        /// </summary>
        protected override void OnGetDataFromFK(vat__EwidVAT rVat)
        {
            rodzajEdit.EditValue = rVat.ev_RodzajZakupu.Value;
            if (rVat.ev_SposobOdliczania.HasValue)
            {
                odliczenieEdit.SelectedIndex = rVat.ev_SposobOdliczania.Value;
            }
            przypadekSzczEdit.EditValue = rVat.ev_MalyPojazd;
        }

        /// <summary>
        /// Adds the missing-type message to msg and clears check, without resetting either, so
        /// results from other checks are kept.
        /// </summary>
        protected override void OnCheckForm(ref string msg, ref bool check)
        {
            if (string.IsNullOrEmpty(rodzajEdit.Text))
            {
                msg = msg + MainLang.select_type_transaction;
                check = false;
            }
        }

        /// <summary>
        /// Type value 0 unlocks the per-position type column. Any other value locks it and stamps
        /// every position with that value. For example, choosing a type with Wartosc 3 sets
        /// RodzajID 3 on all rows. RefreshData redraws the grid because the row objects are changed
        /// directly.
        /// </summary>
        private void RodzajEdit_EditValueChanged(object sender, EventArgs e)
        {
            DaneClass rodzaj = rodzajEdit.GetSelectedDataRow() as DaneClass;
            if (rodzaj == null)
            {
                return;
            }

            if (rodzaj.Wartosc == 0)
            {
                SetRodzajColumnReadOnly(false);
            }
            else
            {
                SetRodzajColumnReadOnly(true);
                foreach (object pozycja in pozycjaVatBindingSource.List)
                {
                    ((PozycjaVat)pozycja).RodzajID = rodzaj.Wartosc;
                }
            }

            pozycjeView.RefreshData();
        }

        private void PrzypadekSzczEdit_EditValueChanged(object sender, EventArgs e)
        {
            DaneClass przypadek = przypadekSzczEdit.GetSelectedDataRow() as DaneClass;
            if (przypadek == null)
            {
                return;
            }

            // Each case edits the grid through row handles. GetRowFromDataSourceByStawka returns a
            // negative handle when no row has the given rate, and such rates are skipped.
            switch ((PrzypadekSzczegolny)przypadek.Wartosc)
            {
                // For both car cases, the rows with rate 8 and then rate 23 are each focused and
                // split with DividePozycja.
                case PrzypadekSzczegolny.SamochodOsobowy:
                case PrzypadekSzczegolny.PaliwoSamochodOsobowy:
                    List<string> stawki = new List<string>();
                    stawki.Add("8");
                    stawki.Add("23");
                    foreach (string stawka in stawki)
                    {
                        int row = GetRowFromDataSourceByStawka(stawka);
                        if (row >= 0)
                        {
                            pozycjeView.FocusedRowHandle = row;
                            DividePozycja();
                        }
                    }
                    break;
                case PrzypadekSzczegolny.BezOdliczenia:
                    // An existing NPO row makes this case a no-op. Otherwise a row is added and
                    // taken as the grid's last row, and its rate is set to the NPO rate, matched
                    // by upper-cased name. The deduction combo is then set to index 2, "bez
                    // odliczenia".
                    if (GetRowFromDataSourceByStawka("NPO") > -1)
                    {
                        return;
                    }
                    AddPozycja();
                    PozycjaVat nowaPozycja = pozycjeView.GetRow(pozycjeView.RowCount - 1) as PozycjaVat;
                    StawkaVat stawkaNpo = this.Insert.NazwyStawekVat.FirstOrDefault(p => p.Nazwa.ToUpper() == "NPO");
                    if (stawkaNpo != null)
                    {
                        nowaPozycja.IdStawka = stawkaNpo.ID;
                    }
                    odliczenieEdit.SelectedIndex = 2;
                    return;
                case PrzypadekSzczegolny.Odliczenie60:
                    // Only the rate-23 row is split, with 60m passed to DividePozycja; without
                    // such a row nothing changes.
                    int row23 = GetRowFromDataSourceByStawka("23");
                    if (row23 < 0)
                    {
                        return;
                    }
                    pozycjeView.FocusedRowHandle = row23;
                    DividePozycja(60m);
                    break;
                default:
                    return;
            }
        }

        public override void SetReadOnly()
        {
            base.SetReadOnly();
            // Adds the group holding the type, deduction and both special-case editors to the
            // read-only handling done by the base class.
            LayoutControlGroup[] groups = new LayoutControlGroup[] { layoutControlGroup5 };
            SetReadOnly2(groups, null, null, null, null);
        }

        /// <summary>
        /// Neither data-change notification triggers anything in the purchase control.
        /// </summary>
        protected override void OnData1Changed()
        {
        }

        protected override void OnData2Changed()
        {
        }

        protected override Faktura NewFaktura()
        {
            Faktura faktura = base.NewFaktura();

            // Only the type, the deduction index, the VAT special case and the PIT special case
            // are added on top of the base record. The PIT case goes into Items keyed by the
            // editor's Name, since OnSetScanSource reads it from there.
            DaneClass rodzaj = rodzajEdit.GetSelectedDataRow() as DaneClass;
            if (rodzaj != null)
            {
                faktura.RodzajId = rodzaj.Wartosc;
            }

            // The deduction mode is stored as the combo's index. OnSetScanSource selects it back
            // by that index.
            faktura.Odliczenia = odliczenieEdit.SelectedIndex;

            DaneClass przypadek = przypadekSzczEdit.GetSelectedDataRow() as DaneClass;
            if (przypadek != null)
            {
                faktura.PrzypadekSzczegolny = przypadek.Wartosc;
            }

            DaneClass przypadekPit = przypadekSzczPitEdit.GetSelectedDataRow() as DaneClass;
            if (przypadekPit != null)
            {
                faktura.Items.Add(new ValuesItems { Name = przypadekSzczPitEdit.Name, Item = przypadekPit.Wartosc });
            }

            return faktura;
        }

        protected override void OnKontrahentChange(KontrahentDaneInsert di)
        {
            // The base handler runs first. Each contractor default then overrides its editor only
            // when present, so missing defaults keep the user's current choices.
            base.OnKontrahentChange(di);

            if (di.Odliczenie.HasValue)
            {
                odliczenieEdit.SelectedIndex = di.Odliczenie.Value;
            }

            if (di.PrzypadekSzczegVAT.HasValue)
            {
                przypadekSzczEdit.EditValue = di.PrzypadekSzczegVAT.Value;
            }

            if (di.Rodzaj.HasValue)
            {
                rodzajEdit.EditValue = di.Rodzaj.Value;
            }
        }
    }
}

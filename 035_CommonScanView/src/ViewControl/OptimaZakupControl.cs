/*
 * Shows a scanned purchase invoice as editable grid rows and books it into an Optima VAT register
 * through the session passed to AddRejestr. LoadDataSources fills the header editors and the
 * per-row lookups from the Optima dictionaries. SetScanSource turns each invoice position into a
 * PozycjaClass in pozycjaClassBindingSource. The grid, RazemBrutto, the reverse-charge toggle and
 * AddRejestr all read that binding source. AddRejestr writes either one document or, for reverse
 * charge, a chain of three linked documents, saving the session after each one.
 */
using Common.Enums;
using Common.FK.Items;
using Common.Optima;
using Common.Optima.Classes;
using Common.Scan.View.Dialogs;
using Common.UI;
using DevExpress.XtraGrid.Columns;
using Meltalix.Data.Items;
using Meltalix.Lang;
using DalreFen.DaneFaktury;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Common.Scan.View.ViewControl
{
    /// <summary>
    /// Purchase-side variant of BaseOptimaControl: it supplies the purchase registers, categories,
    /// deduction, kind and KPR lookups and the reverse-charge booking flow, while the header
    /// editors, binding source and grid it configures are inherited.
    /// </summary>
    public class OptimaZakupControl : BaseOptimaControl
    {
        /// <summary>
        /// Only Dispose reads this container, and it skips disposal while the field is null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Grid columns bound by FieldName to PozycjaClass properties; ChangeGridCol compares
        /// colKategoria and colKategoria2 by reference to route cell edits.
        /// </summary>
        private GridColumn colOdliczenia;
        private GridColumn colRodzaj;
        private GridColumn colKategoria;
        private GridColumn colKategoriaOpis;
        private GridColumn colKolumna;
        private GridColumn colOdwrotneObciazenie;
        private GridColumn colKwotaNetto;
        private GridColumn colKwotaVat;
        private GridColumn colKwotaBrutto;
        private GridColumn colStawkaVat;
        private GridColumn gridColumn1;
        private GridColumn colKategoria2;
        private GridColumn colKategoriaOpis2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit kategoria2Item;

        /// <summary>
        /// Reads the footer Sum of the KwotaBrutto column, so the total follows the grid's current
        /// rows; for example rows of 123.00 and 77.50 give 200.50. The value goes through its
        /// string form, and any parse failure yields zero.
        /// </summary>
        public override decimal RazemBrutto
        {
            get
            {
                decimal _tmp;
                if (Functions.Converters.DecimalTryParse(colKwotaBrutto.SummaryItem.SummaryValue.ToString(), out _tmp)) return _tmp;
                return decimal.Zero;
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because colKolumna is created there; only
        /// KsiegaPodatkowa firms get the column hidden.
        /// </summary>
        public OptimaZakupControl(Common.Scan.FkViewParams p) : base(p)
        {
            InitializeComponent();
            if (p.ProgramFk.Firma.RodzajKsiegowosci == Common.Enums.RodzajKsiegowosci.KsiegaPodatkowa)
            {
                //Jeżeli KPiRD to nie pokazuj kolumny do wyboru kolumny KPR bo to jest na sztywno
                colKolumna.Visible = false;
            }
        }

        /// <summary>
        /// Ładowanie źródeł danych dla wszystkich kontrolek z Optima
        /// </summary>
        public override void LoadDataSources()
        {
            // The base sources load first; every line below sets only purchase-specific lists.
            base.LoadDataSources();
            // Only JPK codes of the Zakup register type are offered.
            kodyJpkInput.SetKodyJpkSource(Optima.GetKodyJpkByType(Common.Enums.TypRejestru.Zakup));
            rodzajTransEdit.Properties.DataSource = Optima.StatusyDostawcy;
            // ForceInitialize makes the lookup pick up the new DataSource immediately, so an
            // EditValue set before display resolves against it.
            rodzajTransEdit.Properties.ForceInitialize();
            // AddRange appends to the items already present rather than replacing them.
            rejestrEdit.Properties.Items.AddRange(Optima.RejestryZakup);
            kategoriaEdit.Properties.DataSource = Optima.KategorieListZakup;
            kategoriaEdit.Properties.ForceInitialize();
            // The row-level category editor receives only the codes, while the header editor above
            // gets the whole code/description objects.
            kategoriaItem.Items.AddRange(Optima.KategorieListZakup.Select(k => k.Kod).ToList());

            odliczeniaItem.DataSource = Optima.OdliczeniaVAT;
            odliczeniaItem.ForceInitialize();

            rodzajItem.DataSource = Optima.RodzajZakup;
            rodzajItem.ForceInitialize();

            kolumnaItem.DataSource = Optima.KolumnyKPRZakup;
            kolumnaItem.ForceInitialize();

            // Preselects the register literally named "ZAKUP" when the list contains it; otherwise
            // the first register is selected.
            if (Optima.RejestryZakup.Where(b => b == "ZAKUP").Count() > 0)
            {
                rejestrEdit.SelectedItem = "ZAKUP";
            }
            else
            {
                if (Optima.RejestryZakup.Count >= 0)
                {
                    rejestrEdit.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Metoda uzupełnia grid o pozycje na fakturze
        /// </summary>
        /// <param name="faktura">Źródloa danych z faktury z skanu</param>
        public override void SetScanSource(DalreFen.DaneFaktury.Faktura faktura)
        {
            // A null position list leaves the grid untouched and also skips base.SetScanSource
            // below.
            if (faktura.PozycjeFvat.PozycjaNr == null)
            {
                return;
            }
            foreach (var pozycja in faktura.PozycjeFvat.PozycjaNr)
            {
                // Each scanned position becomes one row; the branch below decides whether the
                // stored accounting fields are copied or only the amounts, the rate and the header
                // category are used.
                PozycjaClass _tmp = new PozycjaClass(Optima) { PositionItem = pozycja.GetPositionItem()};
                // Full copy happens when the invoice is marked correct or the scan status is
                // Zakonczony or ZakonczonyZPalety.
                if (faktura.IsCorrect || StatusDaneFaktury == DaneFakturyStatus.Zakonczony || StatusDaneFaktury == DaneFakturyStatus.ZakonczonyZPalety)
                {
                    _tmp.Kategoria = pozycja.Kategoria;
                    _tmp.KategoriaOpis = pozycja.KategoriaOpis;
                    _tmp.KwotaNetto = pozycja.KwotaNetto;
                    //Sprawdzam czy ktoś w międzyczasie nie zmienił rodzajów VAT w plikach ustawień optimy
                    //Aby akceptować skany, w plikach ustawień optimy nie można ruszać id w sekcji Vat
                    if (StatusDaneFaktury == DaneFakturyStatus.Zakonczony)
                    {
                        int val;                        

                        // For Zakonczony the stored rate id is used directly; a non-numeric id
                        // leaves IdStawka untouched.
                        if (int.TryParse(pozycja.StawkaVatId, out val))
                        {
                            _tmp.IdStawka = val;
                        }
                    }
                    else
                    {
                        // Other statuses resolve the rate by name instead; if no rate matches,
                        // IdStawka stays untouched.
                        StawkaVat _stawka = GetStawkaVatByName(pozycja);
                        if(_stawka != null)
                        {
                            _tmp.IdStawka = _stawka.ID;
                        }
                    }
                    _tmp.KwotaVat = pozycja.KwotaVat;
                    _tmp.OdliczeniaID = pozycja.OdlcizeniaVatId;
                    _tmp.KolumnaID = pozycja.KolumnaKPR;
                    _tmp.RodzajID = pozycja.RodzajZakupId;
                    _tmp.Podzielono = pozycja.Podzielono;
                }
                else
                {
                    //Jeżeli kategoria w optimie jest ustawiona na domyślną
                    //To ustaw kategorie z pierwszego nie rozpoznanego wiersza, na resztę wierszy
                    if (kategoriaEdit.EditValue != null)
                    {
                        _tmp.Kategoria = kategoriaEdit.Text;
                        _tmp.KategoriaOpis = kategoriaOpisEdit.Text;
                    }
                    StawkaVat _stawka = GetStawkaVatByName(pozycja);
                    _tmp.KwotaNetto = pozycja.KwotaNetto;
                    if (_stawka != null)
                    {
                        _tmp.IdStawka = _stawka.ID;

                    }
                    _tmp.KwotaVat = pozycja.KwotaVat;
                }
                // Rows are appended, so the source keeps any rows it already held.
                pozycjaClassBindingSource.Add(_tmp);
            }

            // The base handling runs only after all rows have been added.
            base.SetScanSource(faktura);
        }

        /// <summary>
        /// Dodawanie rejestru
        /// </summary>
        /// <param name="Sesja">Sesja</param>
        /// <returns>CDNRVAT.VAT</returns>
        public override CDNRVAT.VAT AddRejestr(MelnoRio.AdoSession Sesja)
        {
            // Without a selected transaction type nothing is created, and null is returned.
            var RodzajTransakcjiWartosc = rodzajTransEdit.GetSelectedDataRow() as DaneClass;


            if (RodzajTransakcjiWartosc == null)
            {
                return null;
            }
            CDNRVAT.VAT _tmp = null;
            // A new list holding the same row objects as the grid; edits made to these objects
            // later show in the grid too.
            List<PozycjaClass> _tmpSource = pozycjaClassBindingSource.List.Cast<PozycjaClass>().ToList();

            #region Kategorie

            KategoriaKodOpisClass _wybranaKategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
            KategoriaKodOpisClass _kategoria = null;
            string _opis = string.Empty;
            List<PozycjaClass> _pozycje = null;

            string _rejestr = string.Empty;

            #endregion

            // Rows whose rate is named "NP" are the first reverse-charge candidates;
            // CheckIsOdwrotneObciazenie may replace this list through ref with zero-rate rows.
            List<PozycjaClass> _pozycjeNP = _tmpSource.Where(a => a.StawkaVat.Nazwa.Equals("NP")).ToList();

            if (CheckIsOdwrotneObciazenie(ref _pozycjeNP, RodzajTransakcjiWartosc))
            {
                List<PozycjaClass> _odwrotneObciazenie = new List<PozycjaClass>();
                // The dialog receives Clone() results rather than the grid's own row objects.
                foreach (var item in _pozycjeNP)
                {
                    _odwrotneObciazenie.Add((PozycjaClass)item.Clone());
                }

                OOOptimaDialog _form = new OOOptimaDialog(Optima, _odwrotneObciazenie, _wybranaKategoria);
                // Cancelling aborts with null before any document has been written.
                if (_form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }
                // The dialog's register, rows, category and description feed the second and third
                // documents below.
                odwrotne_obciazenie = _form.OdwrotneObciazenie;
                _rejestr = _form.Rejestr;
                _pozycje = _form.Pozycje;
                _kategoria = _form.Kategoria;
                _opis = _form.Opis;
            }

            if (_tmpSource == null)
            {
                throw new Exception(MainLang.InvoiceNoItems);
            }
            // Plain case: with reverse charge off and a type other than WNT, one document is built
            // in the header register from all grid rows.
            if (!OdwrotneObciazenie && RodzajTransakcjiWartosc.Wartosc != (int)RodzajTransakcjiVAT.WNT)
            {
                _tmp = NewDocument(Sesja, 0, null, rejestrEdit.Text, Convert.ToInt32(RozliczajVAT), JPK, 1, Export, 0, Waluta, _wybranaKategoria, kategoriaOpisEdit.Text);
                DodajElementyDoRejestru(_tmp, _tmpSource);
                Sesja.Save();
            }
            else if (OdwrotneObciazenie)
            {
                bool _wnt = false;
                var _currency = Waluta;
                // WNT always books the linked documents in the default currency. If the header
                // currency already equals that default, the user must confirm, and answering "No"
                // aborts.
                if (RodzajTransakcjiWartosc.Wartosc == (int)RodzajTransakcjiVAT.WNT)
                {
                    if (Waluta == this.Optima.WalutaDomyslna)
                    {
                        //Wybrana waluta jest domyślna więc wpytaj użytkownika, czy na pewno ma ustawioną walutę
                        //Inną niż domyślna
                        if (CommonDialogs.MessageBoxYesNo(string.Format(Meltalix.Lang.MainLang.SelectDefaultCurrencySaveDifferent, this.Optima.WalutaDomyslna.Nazwa)) == System.Windows.Forms.DialogResult.No)
                        {
                            return null;
                        }
                    }
                    _wnt = true;
                    _currency = this.Optima.WalutaDomyslna;
                }
                // Outside WNT the linked documents need the rows chosen in the dialog; if there
                // are none, booking stops before anything is written.
                if (!_wnt && _pozycje == null)
                {
                    CommonDialogs.MessageBoxInfo("Brak pozycji dla odwrotnego obciążenia, nie można zaksięgować faktury");
                    return null;
                }

                // Chain: this purchase document is saved first. A second document is then built
                // from it with GenerujFSW in the dialog's register, and a third from the second
                // with GenerujFZW back in the header register.
                _tmp = NewDocument(Sesja, 0, null, rejestrEdit.Text, 0, JPK, 1, RodzajTransakcjiWartosc.Wartosc, 1, Waluta, _wybranaKategoria, kategoriaOpisEdit.Text);
                DodajElementyDoRejestru(_tmp, _tmpSource);
                Sesja.Save();
                CDNRVAT.VAT _vat = NewDocument(Sesja, 1, _tmp, _rejestr, 1, false, 2, RodzajTransakcjiWartosc.Wartosc, 0, _currency, _kategoria, _opis);

                _vat.GenerujFSW(_tmp, _rejestr, NumerFaktury, 0);

                if (_wnt)
                {
                    // For WNT the linked documents take their positions from the first document
                    // rather than from dialog rows.
                    ZmienPozycjeWNT(_vat, _tmp);
                }
                else
                {
                    DodajElementyDoRejestru(_vat, _pozycje);
                }
                // Currency and the rate date are applied to the second document only after its
                // positions exist.
                UstawWalute(_vat, _currency, DataKursu);
                Sesja.Save();

                CDNRVAT.VAT _vat2 = NewDocument(Sesja, 1, _vat, rejestrEdit.Text, 1, false, 1, RodzajTransakcjiWartosc.Wartosc, 0, _currency, _wybranaKategoria, kategoriaOpisEdit.Text);
                _vat2.GenerujFZW(_vat, rejestrEdit.Text, NumerFaktury);

                if (_wnt)
                {
                    ZmienPozycjeWNT(_vat2, _tmp);
                }
                else
                {
                    //Zaczysczanie pól dla faktury VAT Zwrotnej
                    foreach (var _poz in _pozycje)
                    {
                        if (_wybranaKategoria != null)
                        {
                            _poz.Kategoria = _wybranaKategoria.Kod;
                            _poz.KategoriaOpis = kategoriaOpisEdit.Text;
                        }
                        _poz.KolumnaID = 0;
                        _poz.OdliczeniaID = 1;
                    }
                    DodajElementyDoRejestru(_vat2, _pozycje);
                }
                Sesja.Save();
            }
            else
            {
                // This branch is reached only with reverse charge off and WNT selected.
                if (RodzajTransakcjiWartosc.Wartosc == (int)RodzajTransakcjiVAT.WNT && !OdwrotneObciazenie)
                {
                    CommonDialogs.MessageBoxInfo("Zaznacz opcję odwrotne obciążenie, aby móc zaksięgować fakturę z wybranym rodzajem transakcji");
                }
                return null;
            }
            // Returns the first document, even when the linked documents were also created.
            return _tmp;
        }

        /// <summary>
        /// Akcja wykonywana podczas zmiany odwróconego obciążenia
        /// </summary>
        protected override void OdwrotneOdciazenieChange()
        {
            // Switching on forces the transaction type to ImportSprzedazy, shows the flag column
            // at index 9 and marks every current row. Switching off only hides the column and
            // leaves the row flags as they are.
            if (OdwrotneObciazenie == true)
            {
                rodzajTransEdit.EditValue = (int)RodzajTransakcjiVAT.ImportSprzedazy;
                colOdwrotneObciazenie.VisibleIndex = 9;
                foreach (PozycjaClass item in pozycjaClassBindingSource.List)
                {
                    item.OdwrotneObciazenie = true;
                }
                // The flags change on the objects, not through the grid, so the view must re-read
                // them.
                pozycjeView.RefreshData();
            }
            else
            {
                colOdwrotneObciazenie.VisibleIndex = -1;
            }
        }

        /// <summary>
        /// Zmiana wartości dla wiersza
        /// </summary>
        /// <param name="col">Kolumna która uległa zmianie</param>
        protected override void ChangeGridCol(GridColumn col, int row_handle)
        {
            // A handle without a PozycjaClass behind it is ignored.
            PozycjaClass _tmp = pozycjeView.GetRow(row_handle) as PozycjaClass;
            if (_tmp == null)
            {
                return;
            }
            // Only the two category columns react; edits in other columns do nothing here.
            if (col == colKategoria)
            {
                KategoriaGridChange(_tmp, false);
            }

            if (col == colKategoria2)
            {
                Kategoria2GridChange(_tmp);
            }
        }

        /// <summary>
        /// Sprawdza, czy pokazać okno odwrotnego odciążenia
        /// </summary>
        /// <param name="tmp_source"></param>
        /// <param name="rodzaj_transakacji"></param>
        private bool CheckIsOdwrotneObciazenie(ref List<PozycjaClass> tmp_source, DaneClass rodzaj_transakacji)
        {
            // Returns true in two ways. First, NP rows exist and the type is ImportSprzedazy or
            // WNT. Second, the counterparty is known with Export 3 and some row's rate value is 0.
            // Whenever a counterparty is known, tmp_source is replaced by the zero-rate rows even
            // if false is returned. Example: two zero-rate rows with Export 3 give true and a list
            // of those two rows, even if neither is NP.
            if (rodzaj_transakacji == null)
            {
                return false;
            }
            if(tmp_source.Count > 0)
            {
                //Jeszcze jest sprawdzenie czy rodzaj transakcji to nie jest Import Usług lub WNT
                if(rodzaj_transakacji.Wartosc == (int)RodzajTransakcjiVAT.ImportSprzedazy || rodzaj_transakacji.Wartosc == (int)RodzajTransakcjiVAT.WNT)
                {
                    return true;
                }
            }

            if (kontrahentOptima == null)
            {
                return false;
            }
            tmp_source = pozycjaClassBindingSource.List.Cast<PozycjaClass>().Where(a => a.StawkaVat.Wartosc == 0).ToList();
            if (tmp_source.Count > 0)
            {
                if (kontrahentOptima.Export == 3)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Disposes the designer container first, then calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates this class's columns and restyles inherited editors between BeginInit and
        /// EndInit, so the settings apply as one batch. FieldName values tie the columns to
        /// PozycjaClass properties. The three amount columns show footer Sums, and the brutto one
        /// feeds RazemBrutto. colKategoria2 and colKategoriaOpis2 are added without Visible, so
        /// they start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.colOdliczenia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRodzaj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKategoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKategoriaOpis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKolumna = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOdwrotneObciazenie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKwotaNetto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKwotaVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKwotaBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStawkaVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.kategoria2Item = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colKategoria2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKategoriaOpis2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaNettoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaVatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaBruttoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit1)).BeginInit();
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
            this.mainLayout.Size = new System.Drawing.Size(743, 509);
            // 
            // groupControl5
            // 
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.pozycje_szczegółowe;
            this.groupControl5.Location = new System.Drawing.Point(5, 546);
            this.groupControl5.Size = new System.Drawing.Size(745, 315);
            // 
            // stawkaVatItem
            // 
            this.stawkaVatItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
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
            // pozycjeGrid
            // 
            this.pozycjeGrid.Location = new System.Drawing.Point(2, 23);
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEdit1.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            repositoryItemLookUpEdit1.AppearanceDropDown.Options.UseFont = true;
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            repositoryItemLookUpEdit1.Name = "kategoria2Item";
            // 
            // pozycjeGrid.RepositoryItems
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
            repositoryItemLookUpEdit1,
            this.kategoria2Item});
            this.pozycjeGrid.Size = new System.Drawing.Size(741, 290);
            // 
            // pozycjeView
            // 
            this.pozycjeView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.FooterPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.HeaderPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.Row.Options.UseFont = true;
            this.pozycjeView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKategoria,
            this.colKategoriaOpis,
            this.colKwotaNetto,
            this.colStawkaVat,
            this.colKwotaVat,
            this.colKwotaBrutto,
            this.colRodzaj,
            this.colOdliczenia,
            this.colKolumna,
            this.colKategoria2,
            this.colKategoriaOpis2});
            this.pozycjeView.OptionsBehavior.FocusLeaveOnTab = true;
            this.pozycjeView.OptionsView.ShowFooter = true;
            this.pozycjeView.OptionsView.ShowGroupPanel = false;
            // 
            // kategoriaEdit
            // 
            this.kategoriaEdit.Location = new System.Drawing.Point(126, 40);
            this.kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaEdit.Size = new System.Drawing.Size(199, 26);
            // 
            // rejestrEdit
            // 
            this.rejestrEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.rejestrEdit.Properties.Appearance.Options.UseFont = true;
            this.rejestrEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.rejestrEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            // 
            // kategoriaItem
            // 
            this.kategoriaItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kategoriaItem.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.kategoriaItem.AppearanceFocused.Options.UseBackColor = true;
            this.kategoriaItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.kategoriaItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // odliczeniaItem
            // 
            this.odliczeniaItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.odliczeniaItem.AppearanceDropDown.Options.UseFont = true;
            this.odliczeniaItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.odliczeniaItem.AppearanceFocused.Options.UseBackColor = true;
            this.odliczeniaItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.odliczeniaItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // rodzajItem
            // 
            this.rodzajItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.rodzajItem.AppearanceDropDown.Options.UseFont = true;
            this.rodzajItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.rodzajItem.AppearanceFocused.Options.UseBackColor = true;
            this.rodzajItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rodzajItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // kolumnaItem
            // 
            this.kolumnaItem.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.kolumnaItem.AppearanceDropDown.Options.UseFont = true;
            this.kolumnaItem.AppearanceFocused.BackColor = System.Drawing.Color.SkyBlue;
            this.kolumnaItem.AppearanceFocused.Options.UseBackColor = true;
            this.kolumnaItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.kolumnaItem.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // kategoriaOpisEdit
            // 
            this.kategoriaOpisEdit.Location = new System.Drawing.Point(329, 40);
            this.kategoriaOpisEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.kategoriaOpisEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaOpisEdit.Size = new System.Drawing.Size(195, 26);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup2.Size = new System.Drawing.Size(735, 107);
            // 
            // kontrahentLayout
            // 
            this.kontrahentLayout.Location = new System.Drawing.Point(2, 23);
            this.kontrahentLayout.Size = new System.Drawing.Size(735, 107);
            this.kontrahentLayout.Controls.SetChildIndex(this.kategoriaPodpowiedzEdit, 0);
            this.kontrahentLayout.Controls.SetChildIndex(this.rodzajTransEdit, 0);
            this.kontrahentLayout.Controls.SetChildIndex(this.kategoriaEdit, 0);
            this.kontrahentLayout.Controls.SetChildIndex(this.kategoriaOpisEdit, 0);
            // 
            // dataWplywuItem
            // 
            this.dataWplywuItem.Size = new System.Drawing.Size(224, 30);
            // 
            // dataZakSprzedItem
            // 
            this.dataZakSprzedItem.Location = new System.Drawing.Point(224, 0);
            this.dataZakSprzedItem.Size = new System.Drawing.Size(224, 30);
            // 
            // dataWystawieniaItem
            // 
            this.dataWystawieniaItem.Location = new System.Drawing.Point(448, 0);
            this.dataWystawieniaItem.Size = new System.Drawing.Size(279, 30);
            // 
            // obowPodatItem
            // 
            this.obowPodatItem.Size = new System.Drawing.Size(224, 33);
            // 
            // prawoDoOdlItem
            // 
            this.prawoDoOdlItem.Location = new System.Drawing.Point(224, 30);
            this.prawoDoOdlItem.Size = new System.Drawing.Size(224, 33);
            // 
            // rodzajTransEdit
            // 
            this.rodzajTransEdit.Location = new System.Drawing.Point(450, 70);
            this.rodzajTransEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.rodzajTransEdit.Properties.Appearance.Options.UseFont = true;
            this.rodzajTransEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.rodzajTransEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rodzajTransEdit.Size = new System.Drawing.Size(280, 26);
            // 
            // walutaEdit
            // 
            this.walutaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.walutaEdit.Properties.Appearance.Options.UseFont = true;
            this.walutaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.walutaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            // 
            // layoutControlItemOO
            // 
            this.layoutControlItemOO.Size = new System.Drawing.Size(98, 27);
            // 
            // kategoriaPodpowiedzEdit
            // 
            this.kategoriaPodpowiedzEdit.Location = new System.Drawing.Point(612, 40);
            this.kategoriaPodpowiedzEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.kategoriaPodpowiedzEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaPodpowiedzEdit.Size = new System.Drawing.Size(118, 26);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Size = new System.Drawing.Size(745, 537);
            // 
            // pozycjeLayoutControl
            // 
            this.pozycjeLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1041, 229, 692, 637);
            this.pozycjeLayoutControl.Size = new System.Drawing.Size(743, 509);
            this.pozycjeLayoutControl.Controls.SetChildIndex(this.pozycjeFakturyControl1, 0);
            // 
            // pozycjeFakturyControl1
            // 
            this.pozycjeFakturyControl1.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeFakturyControl1.Appearance.Options.UseFont = true;
            this.pozycjeFakturyControl1.Size = new System.Drawing.Size(719, 485);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Location = new System.Drawing.Point(5, 865);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(826, 470, 650, 400);
            this.layoutControl1.Size = new System.Drawing.Size(745, 49);
            // 
            // kodyJpkInput
            // 
            this.kodyJpkInput.Size = new System.Drawing.Size(190, 30);
            // 
            // colOdliczenia
            // 
            this.colOdliczenia.Caption = "Odliczenia";
            this.colOdliczenia.ColumnEdit = this.odliczeniaItem;
            this.colOdliczenia.FieldName = "OdliczeniaID";
            this.colOdliczenia.Name = "colOdliczenia";
            this.colOdliczenia.Visible = true;
            this.colOdliczenia.VisibleIndex = 7;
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
            // colKategoria
            // 
            this.colKategoria.ColumnEdit = this.kategoriaItem;
            this.colKategoria.FieldName = "Kategoria";
            this.colKategoria.Name = "colKategoria";
            this.colKategoria.Visible = true;
            this.colKategoria.VisibleIndex = 0;
            // 
            // colKategoriaOpis
            // 
            this.colKategoriaOpis.Caption = "Opis";
            this.colKategoriaOpis.FieldName = "KategoriaOpis";
            this.colKategoriaOpis.Name = "colKategoriaOpis";
            this.colKategoriaOpis.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "KategoriaOpis", "RAZEM:")});
            this.colKategoriaOpis.Visible = true;
            this.colKategoriaOpis.VisibleIndex = 1;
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
            // colOdwrotneObciazenie
            // 
            this.colOdwrotneObciazenie.FieldName = "OdwrotneObciazenie";
            this.colOdwrotneObciazenie.Name = "colOdwrotneObciazenie";
            // 
            // colKwotaNetto
            // 
            this.colKwotaNetto.ColumnEdit = this.cenaNettoItem;
            this.colKwotaNetto.FieldName = "KwotaNetto";
            this.colKwotaNetto.Name = "colKwotaNetto";
            this.colKwotaNetto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaNetto", "{0:n2}")});
            this.colKwotaNetto.Visible = true;
            this.colKwotaNetto.VisibleIndex = 2;
            // 
            // colKwotaVat
            // 
            this.colKwotaVat.ColumnEdit = this.cenaVatItem;
            this.colKwotaVat.FieldName = "KwotaVat";
            this.colKwotaVat.Name = "colKwotaVat";
            this.colKwotaVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaVat", "{0:n2}")});
            this.colKwotaVat.Visible = true;
            this.colKwotaVat.VisibleIndex = 4;
            // 
            // colKwotaBrutto
            // 
            this.colKwotaBrutto.ColumnEdit = this.cenaBruttoEdit;
            this.colKwotaBrutto.FieldName = "KwotaBrutto";
            this.colKwotaBrutto.Name = "colKwotaBrutto";
            this.colKwotaBrutto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaBrutto", "{0:n2}")});
            this.colKwotaBrutto.Visible = true;
            this.colKwotaBrutto.VisibleIndex = 5;
            // 
            // colStawkaVat
            // 
            this.colStawkaVat.Caption = "Stawka VAT";
            this.colStawkaVat.ColumnEdit = this.stawkaVatItem;
            this.colStawkaVat.FieldName = "IdStawka";
            this.colStawkaVat.Name = "colStawkaVat";
            this.colStawkaVat.Visible = true;
            this.colStawkaVat.VisibleIndex = 3;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // colKategoria2
            // 
            this.colKategoria2.Caption = "Kategoria 2";
            this.colKategoria2.ColumnEdit = this.kategoriaItem;
            this.colKategoria2.FieldName = "Kategoria2";
            this.colKategoria2.Name = "colKategoria2";
            // 
            // colKategoriaOpis2
            // 
            this.colKategoriaOpis2.Caption = "Opis 2";
            this.colKategoriaOpis2.FieldName = "KategoriaOpis2";
            this.colKategoriaOpis2.Name = "colKategoriaOpis2";
            // 
            // kategoria2Item
            // 
            this.kategoria2Item.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
            this.kategoria2Item.AppearanceDropDown.Options.UseFont = true;
            this.kategoria2Item.AutoHeight = false;
            this.kategoria2Item.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.kategoria2Item.Name = "kategoria2Item";
            // 
            // OptimaZakupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OptimaZakupControl";
            this.Size = new System.Drawing.Size(755, 919);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaNettoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaVatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cenaBruttoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit1)).EndInit();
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
    }
}

/*
 * Provides a form for entering a VAT register entry: the user picks a contractor, a document
 * definition and dates, and fills a grid of VAT positions and a grid of payments. CheckForm
 * validates the input, and then NewDocument asks for confirmation when the period is unusual or
 * the number is a duplicate. OnNewDocument then uses RejestrVAT to gather the form into a
 * RejestrVatEnovaItem and passes it to RejestrVatEnovaCretor, storing the returned ids and numbers
 * in base-class fields. GetDataFromFK instead loads an existing entry and makes the view
 * read-only. The kontrahent field is set by the contractor-change handler and is read by
 * validation, duplicate checking and entry building, so CheckForm must succeed before NewDocument
 * runs.
 */
using Common.Core;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.Enums;
using Common.FK.Items;
using Common.Scan.Classes;
using Common.Scan.Events;
using Common.UI;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Scan.View.ViewControl.Enova {
    public partial class BaseEnovaControl : CoreView, ICoreControl {
        /// <summary>
        /// Contractor record looked up by the contractor-change handler. It is null when nothing is
        /// selected or the lookup failed. CheckForm reports null as an error, and NewDocument reads
        /// its ID.
        /// </summary>
        protected KontrahentEnovaItem kontrahent;
        /// <summary>
        /// Passed unchanged into the KorektaDo property of the entry built by RejestrVAT; it stays
        /// null unless it is assigned elsewhere.
        /// </summary>
        protected RejestrVatEnovaItem korekta_doc;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TextEdit numerDodatkowyEdit;
        private DevExpress.XtraEditors.TextEdit numerEdit;
        private DevExpress.XtraEditors.DateEdit dataEwidencjiEdit;
        private DevExpress.XtraEditors.DateEdit dataWplywuEdit;
        private DevExpress.XtraEditors.LookUpEdit seriaEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.ComboBoxEdit opisEdit;
        private DevExpress.XtraEditors.DateEdit dataOperacjiEdit;
        private DevExpress.XtraEditors.DateEdit dataWystawieniaEdit;
        private DevExpress.XtraEditors.TextEdit nrFvatEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.TextEdit nrKorygowanegoEdit;
        private DevExpress.XtraEditors.DateEdit dataZaewidencjonowaniaEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        /// <summary>
        /// Holds the PozycjaVatEnova rows shown in the positions grid. AddPozycja, PodzielPozycje
        /// and GetDataFromFK add rows, DeletePozycja removes them, and RejestrVAT reads them all.
        /// </summary>
        private System.Windows.Forms.BindingSource pozycjaVatEnovaBindingSource;
        protected DevExpress.XtraEditors.LookUpEdit definicjaEdit;
        protected DevExpress.XtraGrid.GridControl pozycjeGrid;
        protected DevExpress.XtraGrid.Views.Grid.GridView pozycjeView;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit centtoItem;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit vatItem;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit bruttoItem;
        protected DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit stawkaVatItem;
        private DevExpress.XtraGrid.Columns.GridColumn colStawka;
        private DevExpress.XtraGrid.Columns.GridColumn colNetto;
        private DevExpress.XtraGrid.Columns.GridColumn colVat;
        private DevExpress.XtraGrid.Columns.GridColumn colBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colOdliczenia;
        private DevExpress.XtraGrid.Columns.GridColumn colRodzaj;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit odliczeniaItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rodzajItem;
        private DevExpress.XtraGrid.Columns.GridColumn colNss;
        private DevExpress.XtraGrid.Columns.GridColumn colPsd;
        private DevExpress.XtraEditors.LookUpEdit rodzajPodmiotuEdit;
        private DevExpress.XtraEditors.LookUpEdit statusPomiotuEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.CheckEdit podlegaVatCheck;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.LookUpEdit powstanieObowEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraGrid.GridControl platnosciGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView platnosciView;
        private DevExpress.XtraEditors.DropDownButton newPlatnoscBtn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        /// <summary>
        /// Holds the PlatnoscItem rows of the payments grid. CheckForm requires at least one row
        /// and a non-zero total, and RejestrVAT copies the rows into the entry.
        /// </summary>
        private System.Windows.Forms.BindingSource platnoscItemBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSposobZaplaty;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit sposobZaplatyItem;
        private DevExpress.XtraGrid.Columns.GridColumn colEwidencjaSP;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ewidencjaSpItem;
        private DevExpress.XtraGrid.Columns.GridColumn colTerminDni;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit terminDniItem;
        private DevExpress.XtraGrid.Columns.GridColumn colTermin;
        private DevExpress.XtraGrid.Columns.GridColumn colKwota;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit kwotaItem;
        private DevExpress.XtraGrid.Columns.GridColumn colDoRozliczenia;
        private DevExpress.XtraEditors.SimpleButton deletePlanoscBtn;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem zobowiazanieBtn;
        private DevExpress.XtraBars.BarButtonItem naleznoscBtn;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.SimpleButton deleteButton;
        private DevExpress.XtraEditors.SimpleButton addButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraEditors.ButtonEdit korekdaDoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        /// <summary>
        /// Free-text gross total. RazemBrutto parses it leniently, while RejestrVAT throws when it
        /// cannot be parsed.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit wartoscEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton podzielButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraGrid.Columns.GridColumn colGrupa;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit grupaItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        protected Common.Scan.View.Inputs.KodyJpkInput kodyJpkInput;
        private Common.Scan.View.Inputs.KontrahentInput kontrahentInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        /// <summary>
        /// InitializeComponent must run before Init, because Init subscribes to the controls that
        /// the designer code creates.
        /// </summary>
        public BaseEnovaControl(Common.Scan.FkViewParams p) : base(p) {
            InitializeComponent();
            Init();
        }

        public BaseEnovaControl() { InitializeComponent(); Init(); }

        /// <summary>
        /// Wires the contractor-change event and the base Enter/Leave handlers for six inputs.
        /// Calling Init more than once would attach every handler again, so each event would fire
        /// its handler more than once.
        /// </summary>
        protected void Init() {
            kontrahentInput.KontrahentChangeEventHandler += KontrahentInput_KontrahentChangeEventHandler;
            foreach (var c in new System.Windows.Forms.Control[] { definicjaEdit, dataWplywuEdit, nrFvatEdit, dataWystawieniaEdit, kontrahentInput, kodyJpkInput }) {
                c.Enter += ControlEnter;
                c.Leave += ControlLeave;
            }
        }

        /// <summary>
        /// A null contractor only clears the field. Otherwise the JPK codes are selected before the
        /// lookup, so they stay applied even when the lookup below fails.
        /// </summary>
        private void KontrahentInput_KontrahentChangeEventHandler(KontrahentChangeEvent e) {
            if (e.Kontrahent == null) {
                kontrahent = null; return;
            }
            kodyJpkInput.SelectItem(e.Kontrahent.KodyJPKVat);
            try {
                // Resolves the full record by Akronim. A missing record is turned into an
                // exception so that the catch clears kontrahent and shows the message next to the
                // contractor input.
                kontrahent = Enova.GetKontrahentByAkronim(e.Kontrahent.Akronim);
                if (kontrahent == null) throw new Exception(MainLang.customer_no_database);
                // The entity kind written into the editor depends on the register type: a Zakup
                // register uses RodzajPodmiotuZakup, and any other type uses RodzajPodmiotu. The
                // enum is cast to int to match the editor's value type.
                if (typ_rejestru == TypRejestru.Zakup)
                    rodzajPodmiotuEdit.EditValue = (int)kontrahent.RodzajPodmiotuZakup;
                else
                    rodzajPodmiotuEdit.EditValue = (int)kontrahent.RodzajPodmiotu;
            } catch (Exception ex) {
                kontrahent = null;
                errorProvider.SetError(kontrahentInput, ex.Message);
            }
        }

        public DateTime DataFaktury => dataWystawieniaEdit.DateTime;

        /// <summary>
        /// Always returns an empty string, and the setter discards any value it is given.
        /// </summary>
        public string DefaultRejestr { get => string.Empty; set { } }

        /// <summary>
        /// Reads the NIP from the input's current selection, not from the kontrahent field, so it
        /// can differ when the lookup failed.
        /// </summary>
        public string KontrahentNIP => kontrahentInput.SelectedKnt.NIP;

        /// <summary>
        /// Returns the number assigned by OnNewDocument after a successful create, not the text
        /// typed into nrFvatEdit.
        /// </summary>
        public string NumerFaktury => numer_fvat_unique;

        /// <summary>
        /// Always the current date, whatever dates are entered in the form.
        /// </summary>
        public DateTime OkresVat => DateTime.Today;

        /// <summary>
        /// Casts the base program object, so it throws an invalid-cast exception if that object is
        /// not an EnovaClass.
        /// </summary>
        protected EnovaClass Enova => (EnovaClass)program;

        public string FormaPlatnosci => "";

        /// <summary>
        /// Lenient parse: text that cannot be converted, such as "abc", gives 0 instead of an
        /// error.
        /// </summary>
        public decimal RazemBrutto {
            get {
                if (Common.Functions.Converters.DecimalTryParse(wartoscEdit.Text, out decimal brutto)) {
                    return brutto;
                } else {
                    return decimal.Zero;
                }
            }
        }

        public void AddAttributes() { }

        /// <summary>
        /// Each new row receives the current list of VAT rate names from the program object.
        /// </summary>
        public void AddPozycja() {
            var pozycja = new PozycjaVatEnova(Enova.NazwyStawekVat);
            pozycjaVatEnovaBindingSource.Add(pozycja);
        }

        /// <summary>
        /// Clears old errors and then runs every check without stopping at the first, so the user
        /// sees all problems in one message. Returns true only when no control holds an error.
        /// </summary>
        public bool CheckForm() {
            errorProvider.ClearErrors();
            if (kontrahent == null) errorProvider.SetError(kontrahentInput, MainLang.customer_check);
            if (string.IsNullOrEmpty(nrFvatEdit.Text)) errorProvider.SetError(nrFvatEdit, MainLang.invoice_number_empty);
            if (definicjaEdit.EditValue == null) errorProvider.SetError(definicjaEdit, MainLang.select_doc_definition);
            else if (string.IsNullOrEmpty((definicjaEdit.GetSelectedDataRow() as DaneIdKodClass).Kod)) errorProvider.SetError(definicjaEdit, MainLang.select_doc_definition);
            if (rodzajPodmiotuEdit.EditValue == null) errorProvider.SetError(rodzajPodmiotuEdit, MainLang.select_typ_entity);
            if (statusPomiotuEdit.EditValue == null) errorProvider.SetError(statusPomiotuEdit, MainLang.select_status_entity);
            if (platnoscItemBindingSource.List.Count == 0) errorProvider.SetError(platnosciGrid, MainLang.enter_payment);
            // Payments are summed with their signs, so payments of 100 and -100 total 0 and fail
            // the check. With no rows the sum is also 0, so an empty grid triggers both payment
            // checks on the same grid.
            var sum_platnosc = (from PlatnoscItem m in platnoscItemBindingSource.List select m.Kwota).Sum();
            if (sum_platnosc == decimal.Zero) errorProvider.SetError(platnosciGrid, MainLang.amount_gt_0);

            if (errorProvider.HasErrors) {
                // Builds one message by joining every control's error with newlines, then trims
                // the final newline.
                var err_list = errorProvider.GetControlsWithError();
                string err = string.Empty;
                foreach (var c in err_list) {
                    err += errorProvider.GetError(c) + "\n";
                }
                CommonDialogs.MessageBoxError(MainLang.error + ":\n" + err.TrimEnd('\n'));
            }
            return !errorProvider.HasErrors;
        }

        public void CreateKategoria() { }

        /// <summary>
        /// Asks the input to create a contractor only when none has been resolved yet.
        /// </summary>
        public void CreateKontrahent() {
            if (kontrahent != null) return;
            kontrahentInput.CreateKontrahent();
        }

        /// <summary>
        /// Works on the focused row only and deletes it only after the user answers Yes.
        /// </summary>
        public void DeletePozycja() {
            var vat = pozycjeView.GetFocusedRow() as PozycjaVatEnova;
            if (vat == null) return;
            if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest) == System.Windows.Forms.DialogResult.Yes) {
                pozycjaVatEnovaBindingSource.Remove(vat);
            }
        }

        /// <summary>
        /// Requires a selection, then splits the focused row in half and shows messages.
        /// </summary>
        public void DividePozycja() {
            if (pozycjeView.SelectedRowsCount <= 0) {
                CommonDialogs.MessageBoxInfo(MainLang.select_position_to_divide);
                return;
            }
            PodzielPozycje(pozycjeView.GetFocusedRow() as PozycjaVatEnova, 50, true);
        }

        /// <summary>
        /// Splits a position into two rows whose amounts still add up to the original. With net
        /// 100.01, VAT 23.01 and 50 percent, the VAT is rounded away from zero to 11.51, while the
        /// net uses the default to-even rounding: 50.005 becomes 50.00. The clone keeps VAT 11.51
        /// and gets net 100.01 - 50.00 = 50.01, and the original's VAT becomes 23.01 - 11.51 =
        /// 11.50.
        /// </summary>
        protected void PodzielPozycje(PozycjaVatEnova poz, decimal percent, bool show_mgs) {
            if (poz == null) return;
            // A row already marked Podzielono is never split again; the message appears only when
            // show_mgs is true.
            if (poz.Podzielono) {
                if (show_mgs) CommonDialogs.MessageBoxInfo(MainLang.position_divided);
                return;
            }
            var cf = poz.KwotaNetto;
            var vat = poz.KwotaVat;
            decimal percent_decimal = percent / 100;
            poz.KwotaVat = Math.Round(poz.KwotaVat * percent_decimal, 2, MidpointRounding.AwayFromZero);
            poz.KwotaNetto = Math.Round(poz.KwotaNetto * percent_decimal, 2);
            // The row is marked before cloning, so the clone also carries Podzielono and cannot be
            // split again.
            poz.Podzielono = true;
            // The two halves get different OdliczenieID values: 0 for the original and 1 for the
            // clone.
            poz.OdliczenieID = 0;
            var poz2 = (PozycjaVatEnova)poz.Clone();
            poz2.KwotaNetto = cf - poz.KwotaNetto;
            poz2.OdliczenieID = 1;
            // Computing the original's VAT as the remainder, after the clone has taken the rounded
            // half, keeps the two VAT amounts summing exactly to the starting amount.
            poz.KwotaVat = vat - poz2.KwotaVat;
            pozycjaVatEnovaBindingSource.Add(poz2);
        }

        /// <summary>
        /// Switches the view to read-only before loading. If no entry exists for IdDokProgramFK, it
        /// returns with the form still read-only and unfilled.
        /// </summary>
        public void GetDataFromFK(DaneFaktury dane_fvat) {
            SetReadOnly();
            var rvat = Enova.GetRVatByID<RejestrVatEnovaItem>(dane_fvat.IdDokProgramFK);
            if (rvat == null) return;
            kontrahentInput.SetSelectedKontahent(rvat.Podmiot.ID);
            kontrahentInput.ReadOnly();
            definicjaEdit.EditValue = rvat.DefDokumentu.Symbol;
            dataWplywuEdit.DateTime = rvat.DataWplywu;
            dataEwidencjiEdit.DateTime = rvat.DataEwidencji;
            numerEdit.Text = rvat.Dokument;
            numerDodatkowyEdit.Text = rvat.NumerDodatkowy;
            nrFvatEdit.Text = rvat.NumerDokumentu;
            dataWystawieniaEdit.DateTime = rvat.DataWystawienia;
            dataOperacjiEdit.DateTime = rvat.DataOperacji;
            opisEdit.Text = rvat.Opis;
            dataZaewidencjonowaniaEdit.DateTime = rvat.DataZaewidencjonowania;
            statusPomiotuEdit.EditValue = rvat.StatusPodmiotu.Wartosc;
            rodzajPodmiotuEdit.EditValue = rvat.RodzajPodmiotu;
            podlegaVatCheck.Checked = rvat.PodlegaVAT;
            powstanieObowEdit.EditValue = rvat.DefinicjaPowstaniaObowiazku.ID;
            // Loaded positions and payments are appended to the rows already in the binding
            // sources.
            foreach (var poz in rvat.Pozycje) {
                pozycjaVatEnovaBindingSource.Add(poz);
            }
            foreach (var pl in rvat.Platnosci) {
                platnoscItemBindingSource.Add(pl);
            }
        }

        /// <summary>
        /// Shows a wait cursor during the checks and the create. Any exception, including one from
        /// OnNewDocument or RejestrVAT, is logged, shown to the user and turned into a false
        /// result.
        /// </summary>
        public bool NewDocument() {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try {
                // The warning appears when either the year or the month of the issue date
                // differs from the working period.
                if (dataWystawieniaEdit.DateTime.Year != okres_roboczy.Year || dataWystawieniaEdit.DateTime.Month != okres_roboczy.Month) {
                    // For example, an issue date in month 3 while the working period is month 2 of
                    // the same year prompts the user, and answering No cancels the create.
                    if (CommonDialogs.MessageBoxYesNo(MainLang.doc_date_no_period_quest) == System.Windows.Forms.DialogResult.No) return false;
                }

                // Reads kontrahent.ID, so a null contractor throws and ends in the catch below;
                // CheckForm should pass before this call. A duplicate number for this contractor
                // only prompts, and the user can continue.
                if (Enova.DocumentExist(nrFvatEdit.Text, kontrahent.ID)) {
                    if (CommonDialogs.MessageBoxYesNo(MainLang.doc_name_exist_fk_quest) == System.Windows.Forms.DialogResult.No) return false;
                }
                return OnNewDocument();
            } catch (Exception ex) {
                Common.Core.ErrorsLog.AddErrorLog(ex);
                CommonDialogs.MessageBoxError(ex);
                return false;
            }
        }

        /// <summary>
        /// Virtual create step. A missing definition throws, and NewDocument catches it. On success
        /// it stores the id and the unique and ledger numbers in base fields, which NumerFaktury
        /// then returns; on failure it shows the creator's error and returns false.
        /// </summary>
        protected virtual bool OnNewDocument() {
            if (definicjaEdit.EditValue == null) throw new Exception(MainLang.select_doc_definition);
            RejestrVatEnovaCretor reg_creator = new RejestrVatEnovaCretor(Enova as IProgramFKClass);
            var rvat = RejestrVAT();
            if (reg_creator.Create(rvat)) {
                var created_obj = reg_creator.ReturnObject as CreateResultItem;
                id_wpis = reg_creator.IdFk;
                numer_fvat_unique = created_obj.NrDokumentu;
                numer_ksiegowy = created_obj.NrKsiegowy;
                return true;
            } else {
                CommonDialogs.MessageBoxError(reg_creator.Error);
                return false;
            }
        }

        /// <summary>
        /// Gathers the current form state into a new entry. Lookup values come from
        /// GetSelectedDataRow with as-casts, so an editor with no selected row gives null. The
        /// positions and payments are copied into new lists.
        /// </summary>
        protected RejestrVatEnovaItem RejestrVAT() {
            var rvat = new RejestrVatEnovaItem {
                Typ = typ_rejestru,
                DefinicjaDokumentu = definicjaEdit.GetSelectedDataRow() as DaneIdKodClass,
                DataWplywu = dataWplywuEdit.DateTime,
                DataEwidencji = dataEwidencjiEdit.DateTime,
                NumerDokumentu = numerEdit.Text,
                NumerDodatkowy = numerDodatkowyEdit.Text,
                Dokument = nrFvatEdit.Text,
                DataWystawienia = dataWystawieniaEdit.DateTime,
                DataOperacji = dataOperacjiEdit.DateTime,
                Podmiot = kontrahent,
                Opis = opisEdit.Text,
                DataZaewidencjonowania = dataZaewidencjonowaniaEdit.DateTime,
                KorektaDo = korekta_doc,
                RodzajPodmiotu = rodzajPodmiotuEdit.GetSelectedDataRow() as DaneClass,
                StatusPodmiotu = statusPomiotuEdit.GetSelectedDataRow() as DaneClass,
                PodlegaVAT = podlegaVatCheck.Checked,
                DefinicjaPowstaniaObowiazku = powstanieObowEdit.GetSelectedDataRow() as DaneIdKodClass,
                Pozycje = (from PozycjaVatEnova m in pozycjaVatEnovaBindingSource.List select m).ToList(),
                Platnosci = (from PlatnoscItem m in platnoscItemBindingSource.List select m).ToList(),
                KodyJpkVat = kodyJpkInput.SelectedKodyJpk
            };
            // Unlike RazemBrutto, an amount that cannot be parsed here throws with the offending
            // text, which cancels the create through NewDocument's catch.
            if (Common.Functions.Converters.DecimalTryParse(wartoscEdit.Text, out decimal w)) {
                rvat.Wartosc = w;
            } else {
                throw new Exception(string.Format(MainLang.error_convert_amount, wartoscEdit.Text));
            }
            return rvat;
        }

        public void OnClose() { }

        /// <summary>
        /// Collects the layout groups, the add, delete and payment-delete buttons, two group
        /// controls, an empty lookup list and both grid views, then passes them to the base
        /// SetReadOnly2 to be locked.
        /// </summary>
        public void SetReadOnly() {
            var layout = new LayoutControlGroup[] { layoutControlGroup1, layoutControlGroup2, layoutControlGroup3, layoutControlGroup4, layoutControlGroup5, layoutControlGroup6 };
            var btn = new List<DevExpress.XtraEditors.SimpleButton>() { addButton, deleteButton, deletePlanoscBtn };
            var gb = new List<DevExpress.XtraEditors.GroupControl> { groupControl1, groupControl2 };
            var lk = new List<DevExpress.XtraEditors.LookUpEdit>();
            var gr = new List<DevExpress.XtraGrid.Views.Grid.GridView> { pozycjeView, platnosciView };
            SetReadOnly2(layout, btn, gb, lk, gr);
        }
    }
}

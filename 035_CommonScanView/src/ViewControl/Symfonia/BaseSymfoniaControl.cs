/*
 * Edits one VAT register entry for the Sage/Symfonia accounting program, for either a purchase or
 * a sale. The form is filled in one of two ways. SetScanSource fills it from a scanned invoice, or
 * GetDataFromFK loads a stored document and locks the form. The user edits two grids. One holds
 * VAT positions in pozycjaVatFiKBindingSource. The other is a master-detail grid of postings
 * (KontoItem rows with their elements) in kontoItemBindingSource. AddKontoItem rebuilds the
 * postings from the position totals whenever the document type or the contractor changes, and
 * Poz_PozycjaValueEventHandler keeps the first posting's amounts in step with the positions.
 * CheckForm validates, then NewDocument confirms the date and duplicates and hands a
 * RejestrVatSymfoniaItem built by RejestrVAT to a creator. LoadDataSources fills the document-type
 * list that SetScanSource looks up, so it has to run first for the type to be selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;
using Common.Core;
using Common.Functions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Common.Scan.View.Inputs;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Filtering;
using Common.Symfonia;
using Common.Symfonia.Classes;
using Meltalix.Data.Events;
using Common.Scan.Events;
using Common.Scan.View.Dialogs;
using Common.Scan.View.ViewControl;
using Common.UI;
using Meltalix.DB.Model;

namespace Common.Scan.View.ViewControl.Symfonia
{
    public partial class BaseSymfoniaControl : CoreView, Common.Scan.Classes.ICoreControl
    {
        /// <summary>
        /// ID of the first register in rejestry, or 0 when the list is empty. New positions start
        /// in this register.
        /// </summary>
        protected int default_rejestr_id;

        /// <summary>
        /// Purchase or sale registers, picked in the constructor. They feed the lookup in the Nazwa
        /// column, which edits RejestrID.
        /// </summary>
        protected List<Rejestr> rejestry;
        /// <summary>
        /// Document type abbreviations shown in the type combo. Each one is also a key into
        /// Sage.DictDefDocument and Sage.TresciTyp.
        /// </summary>
        protected List<string> defDok;
        protected List<string> waluty;
        /// <summary>
        /// Filled as an out value by Sage.GetKurs when a currency is chosen, and copied into the
        /// saved entry's TabelaKursu.
        /// </summary>
        protected int? tabelaKursu;


        protected SageFiKClass Sage => (SageFiKClass)program;


        /// <summary>
        /// "FVZ" or "FVS". SetScanSource preselects this abbreviation in the type combo.
        /// </summary>
        protected string rejestr_skrot = string.Empty;

        /// <summary>
        /// Row handle in the detail view where the context menu was last opened. The value -1 means
        /// no row, and the delete menu item then does nothing.
        /// </summary>
        private int selectedRow = -1;
        /// <summary>
        /// Element under the mouse when the context menu opened. It is the one removed by the
        /// delete menu item.
        /// </summary>
        private ElementKonta selectedElement;

        public BaseSymfoniaControl(FkViewParams p) : base(p)
        {
            InitializeComponent();
            // The view stands for purchases and sales alike: its registers and document types follow the register type.
            bool zakup = typ_rejestru == Common.Enums.TypRejestru.Zakup;
            rejestry = zakup ? Sage.RejestryZakupu : Sage.RejestrySprzedaz;
            defDok = zakup ? Sage.DefDokZakupu : Sage.DefDokSprzedazy;
            rejestr_skrot = zakup ? "FVZ" : "FVS";
            // FirstOrDefault over int IDs yields 0 when no register exists.
            default_rejestr_id = rejestry.Select(r => r.ID).FirstOrDefault();
            SetControlsEnter(kontrahentInput1, nrFvatEdit, dataDokumentuEdit);
        }

        /// <summary>
        /// Only builds the controls. rejestry, defDok and default_rejestr_id stay unset, so the
        /// members that read them need the parameterised constructor.
        /// </summary>
        public BaseSymfoniaControl()
        {
            InitializeComponent();
        }

        public string NumerFaktury => nrFvatEdit.Text;

        public DateTime DataFaktury => dataDokumentuEdit.DateTime;

        /// <summary>
        /// Always reads as empty, and assignments are ignored.
        /// </summary>
        public string DefaultRejestr {
            get {
                return string.Empty;
            }
            set {
            }
        }

        public string KontrahentNIP => kontrahentInput1.SelectedKnt.NIP;

        /// <summary>
        /// Returns the current clock time, not the working period okres_roboczy.
        /// </summary>
        public DateTime OkresVat => DateTime.Now;

        public string FormaPlatnosci => "";

        /// <summary>
        /// Parses the footer sum of the Brutto column from its text. When parsing fails the result
        /// is 0. Example: a footer sum of 1230.00 gives 1230m.
        /// </summary>
        public decimal RazemBrutto {
            get {
                decimal val;
                if (Converters.DecimalTryParse(colKwotaBrutto.SummaryItem.SummaryValue.ToString(), out val))
                    return val;
                return 0m;
            }
        }

        public void AddAttributes()
        {
        }

        /// <summary>
        /// The position starts in the default register with the working period. Subscribing to its
        /// value event lets later amount edits flow into the first posting row.
        /// </summary>
        public void AddPozycja()
        {
            var p = new PozycjaVatFiK(Sage.NazwyStawekVat, default_rejestr_id, rejestry) { Okres = okres_roboczy };
            p.PozycjaValueEventHandler += Poz_PozycjaValueEventHandler;
            pozycjaVatFiKBindingSource.Add(p);
        }

        /// <summary>
        /// Returns true only when no error-provider error is set and every position has a register.
        /// With no contractor, only the provider error is set, which still fails the check without
        /// a message box. Example: two positions with RejestrID 0 add two lines to one error box
        /// and return false.
        /// </summary>
        public bool CheckForm()
        {
            m_ErrorProvider.ClearErrors();

            if (kontrahentInput1.SelectedKnt == null)
                m_ErrorProvider.SetError(kontrahentInput1, MainLang.select_customer);

            var check = true;
            var msg = string.Empty;
            foreach (PozycjaVatFiK pos in pozycjaVatFiKBindingSource.List) {
                if (pos.RejestrID <= 0) {
                    msg += string.Format("Pozycja [stawka:{0}, kwota:{1}] nie ma wybranego rejestru \n", pos.StawkaVat.Nazwa, pos.KwotaNetto);
                    check = false;
                }
            }

            // Subclasses may append to msg or clear check. Any non-empty msg is shown, even when
            // check stays true.
            OnCheckForm(ref msg, ref check);

            if (!string.IsNullOrEmpty(msg))
                CommonDialogs.MessageBoxError(MainLang.error + ":\n" + msg);

            return !m_ErrorProvider.HasErrors && check;
        }

        /// <summary>
        /// Hook for extra validation in derived controls. The base version adds nothing.
        /// </summary>
        protected virtual void OnCheckForm(ref string msg, ref bool check)
        {
        }

        public void CreateKategoria()
        {
        }

        /// <summary>
        /// After the contractor is created, the account list is read again from the program and
        /// rebound. This lets the Konto lookup offer the refreshed set.
        /// </summary>
        public void CreateKontrahent()
        {
            kontrahentInput1.CreateKontrahent();
            Sage.GetKontaKsiegowe();
            kontaListBindingSource.DataSource = Sage.Konta;
        }

        /// <summary>
        /// Works on the focused position and removes it only after the user answers Yes.
        /// </summary>
        public void DeletePozycja()
        {
            var poz = pozycjeView.GetFocusedRow() as PozycjaVatFiK;
            if (poz == null)
                return;
            if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest) == DialogResult.Yes) {
                pozycjaVatFiKBindingSource.Remove(poz);
            }
        }

        public void DividePozycja()
        {
        }

        /// <summary>
        /// Binds the lookup editors and calls ForceInitialize so their lists are ready before the
        /// grids show values. The combo repository item gets only leaf account strings, while the
        /// Konto lookup gets every account.
        /// </summary>
        public override void LoadDataSources()
        {
            nazwyPozycjiItem.DataSource = rejestry;
            nazwyPozycjiItem.ForceInitialize();
            stawkaVatItem.DataSource = Sage.NazwyStawekVat;
            stawkaVatItem.ForceInitialize();
            abcdItem.DataSource = Sage.ABCList;
            abcdItem.ForceInitialize();

            kontrahentItemBindingSource.DataSource = Sage.KontrahenciList;
            kontrahentInput1.SetKontrahentSource(Sage.KontrahenciList);
            kontrahentInput1.Init(program, gus);

            atrJpkInput.Init(program);

            kontoListItem.Items.AddRange(Sage.Konta.Where(q => q.Listek).Select(q => q.KontoStr).ToList());
            kontaListBindingSource.DataSource = Sage.Konta;

            // Adding to the items list does not select a type, so no type-change handler runs
            // here.
            typDokComboBoxEdit.Properties.Items.AddRange(defDok);

            walutaComboBoxEdit1.Properties.Items.AddRange(Sage.ListaWalut);
        }

        /// <summary>
        /// Shows a stored document. SetReadOnly runs first, and an entry with no contractor throws.
        /// The type and currency combos are cut to the single stored value before it is selected,
        /// so the change handlers see exactly that value.
        /// </summary>
        public void GetDataFromFK(DaneFaktury dane_fvat)
        {
            SetReadOnly();
            var dok = Sage.GetDocumentById(dane_fvat.IdDokProgramFK, dane_fvat.Notatka) as RejestrVatSymfoniaItem;
            if (dok.Podmiot == null)
                throw new Exception(MainLang.doc_no_fk);

            typDokComboBoxEdit.Properties.Items.Clear();
            typDokComboBoxEdit.Properties.Items.Add(dok.RejestrSkrot);
            // Selecting the type fires the type handler, which rebuilds postings from the form.
            // That is why the posting list is cleared before the stored postings are read.
            typDokComboBoxEdit.SelectedIndex = 0;

            kontrahentInput1.SetSelectedKontahentByNip(dok.Podmiot.NIP);
            nrFvatEdit.Text = dok.NumerDokumentu;
            nrEwidencyjnyEdit.Text = dok.NrEwidencji.ToString();
            dataDokumentuEdit.DateTime = dok.DataDokumentu;
            dataWprowadzeniaEdit.DateTime = dok.DataWprowadzenia;
            terminPlatnosciDateEdit2.DateTime = dok.TerminPlatnosci;
            dataWplywuEdit.DateTime = dok.DataWplywu;
            dataOperacjiGospEdit.DateTime = dok.DataOperacjiGosp;
            trescEdit.Text = dok.Tresc;
            walutaComboBoxEdit1.Properties.Items.Clear();
            // A null currency shows as PLN, the reverse of RejestrVAT, which saves PLN as null.
            walutaComboBoxEdit1.Properties.Items.Add((dok.Waluta ?? "PLN"));
            walutaComboBoxEdit1.SelectedIndex = 0;

            // The rate and rate date are written after the currency is selected. At index 0 the
            // currency handler blanks both, so this order keeps the stored values.
            kursTextEdit.Text = dok.Kurs.ToString();
            // DateTime.MinValue marks a stored entry without a rate date, and it shows as an empty
            // editor.
            if (dok.DataKursu == DateTime.MinValue)
                dataKursuDateEdit1.EditValue = null;
            else
                dataKursuDateEdit1.EditValue = dok.DataKursu;

            kursTextEdit.Enabled = false;
            dataKursuDateEdit1.Enabled = false;

            atrJpkInput.SelectItem(dok.KodyJpkVat);

            // Stored positions are added as they are, without a subscription to their value event.
            foreach (var poz in dok.Pozycje)
            {
                pozycjaVatFiKBindingSource.Add(poz);
            }

            // Postings built while the form was filled are cleared, and the stored postings are
            // shown.
            kontoItemBindingSource.Clear();
            // Notatka is passed as the only params value. ReadKontoItem reads it from index 0.
            ReadKontoItem(dane_fvat.IdDokProgramFK, dane_fvat.Notatka);
        }

        /// <summary>
        /// Runs the confirmations and then OnNewDocument. Any exception is logged, shown, and
        /// turned into false.
        /// </summary>
        public bool NewDocument()
        {
            Cursor.Current = Cursors.WaitCursor;
            try {
                // The prompt appears when the year or the month differs from the working period.
                if (dataDokumentuEdit.DateTime.Year != okres_roboczy.Year || dataDokumentuEdit.DateTime.Month != okres_roboczy.Month) {
                    if (CommonDialogs.MessageBoxYesNo(MainLang.doc_date_no_period_quest) == System.Windows.Forms.DialogResult.No)
                        return false;
                }
                // A number that already exists for the same contractor ID only stops the save when
                // the user answers No.
                if (Sage.DocumentExist(nrFvatEdit.Text, kontrahentInput1.SelectedKnt.ID) && CommonDialogs.MessageBoxYesNo(MainLang.doc_name_exist_fk_quest) == System.Windows.Forms.DialogResult.No)
                    return false;
                return OnNewDocument();
            } catch (Exception ex) {
                Common.Core.ErrorsLog.AddErrorLog(ex);
                CommonDialogs.MessageBoxError(ex);
                return false;
            }
        }

        /// <summary>
        /// On success, the creator's ReturnObject becomes id_wpis, the unique number is reset, and
        /// numer_ksiegowy takes the fiscal year. On failure the creator's Error text is shown.
        /// </summary>
        protected virtual bool OnNewDocument()
        {
            ICreatorItem item = Common.FK.Core.MainRejestrVatCreator.GetRvatCreator(Sage);
            var rejestr = RejestrVAT();
            if (item.Create(rejestr)) {
                this.id_wpis = item.ReturnObject.ToString();
                numer_fvat_unique = "";
                numer_ksiegowy = Sage.RokObrachunkowy;
                return true;
            }
            CommonDialogs.MessageBoxError(item.Error);
            return false;
        }

        /// <summary>
        /// Builds the entry from the controls. An unparsable rate or register number becomes 0,
        /// parsed in the current culture. Example: rate text "1" gives Kurs 1.
        /// </summary>
        private RejestrVatSymfoniaItem RejestrVAT()
        {
            decimal kurs;
            decimal.TryParse(kursTextEdit.Text, out kurs);
            int nrew;
            int.TryParse(nrEwidencyjnyEdit.Text, out nrew);
            var rejSkrot = typDokComboBoxEdit.SelectedItem.ToString();
            // The template comes from the document definition stored under the selected type
            // abbreviation.
            var wzor = Sage.DictDefDocument.TryGetValue(rejSkrot, out DokDane d) ? d : null;
            var w = walutaComboBoxEdit1.SelectedItem.ToString();
            // PLN is saved as a null currency.
            if (w.Equals("PLN"))
                w = null;

            var dok = new RejestrVatSymfoniaItem
            {
                DataDokumentu = dataDokumentuEdit.DateTime,
                DataOperacjiGosp = dataOperacjiGospEdit.DateTime,
                DataWplywu = dataWplywuEdit.DateTime,
                TerminPlatnosci = terminPlatnosciDateEdit2.DateTime,
                DataWprowadzenia = dataWprowadzeniaEdit.DateTime,
                Edit = false,
                Konta = kontoItemBindingSource.List.Cast<KontoItem>().ToList(),
                NumerDokumentu = nrFvatEdit.Text,
                Podmiot = (KontrahentItem)kontrahentInput1.SelectedKnt,
                Tresc = trescEdit.Text,
                Typ = typ_rejestru,
                NrEwidencji = nrew,
                Waluta = w,
                Kurs = kurs,
                TabelaKursu = tabelaKursu,
                RejestrSkrot = rejSkrot,
                Wzorzec = wzor.Wzor,
                Pozycje = pozycjaVatFiKBindingSource.List.Cast<PozycjaVatFiK>().ToList(),
                KodyJpkVat = atrJpkInput.SelectedKodyJpk
            };
            return dok;
        }

        public void OnClose()
        {
        }

        /// <summary>
        /// Gathers every layout group, action button, group box and grid view, and lets
        /// SetReadOnly2 lock them. The LookUpEdit list is passed empty.
        /// </summary>
        public void SetReadOnly()
        {
            LayoutControlGroup[] group = new LayoutControlGroup[] { layoutControlGroup1, layoutControlGroup2, layoutControlGroup3, layoutControlGroup4, layoutControlGroup5, layoutControlGroup6 };
            var btns = new List<SimpleButton> { addPozButton, deletePozButton, addKontoButton, deleteElemButton, deleteKontoButton };
            var groupContorls = new List<GroupControl> { groupControl1, groupControl2, groupControl4, groupControl5 };
            var controls = new List<LookUpEdit>();
            var gridView = new List<DevExpress.XtraGrid.Views.Grid.GridView> { pozycjeView, kontaView, kontoDetailsView };
            SetReadOnly2(group, btns, groupContorls, controls, gridView);
        }

        /// <summary>
        /// Fills the form from a scanned invoice. Controls get a red background when the scan flags
        /// the number as uncertain or when the date fails to parse.
        /// </summary>
        public override void SetScanSource(DalreFen.DaneFaktury.Faktura faktura)
        {
            nr_faktury_old = faktura.NrFaktury.NrFaktury;
            nrFvatEdit.Text = faktura.NrFaktury.NrFaktury;
            if (!faktura.NrFaktury.FlagaNrFaktury)
                nrFvatEdit.BackColor = System.Drawing.Color.Red;
            dataWprowadzeniaEdit.DateTime = DateTime.Today;            
            DateTime d;
            if (!Converters.ParseDateFirstMonthDay(faktura.Data.Data, out d))
                dataDokumentuEdit.BackColor = System.Drawing.Color.Red;
            // The parsed value is applied even when parsing failed. The document, operation,
            // receipt and payment dates all start equal.
            dataDokumentuEdit.DateTime = d;
            dataOperacjiGospEdit.DateTime = d;
            dataWplywuEdit.DateTime = d;
            terminPlatnosciDateEdit2.DateTime = d;
            // Each scanned line becomes one position. The rate text is lower-cased and matched to
            // a named program rate. Example: "ZW" becomes "zw" and matches a rate named zw in any
            // case. Unknown rates leave IdStawka unset.
            for (var i = 0; i < faktura.PozycjeFvat.PozycjaNr.Length; i++) {
                var pos = new PozycjaVatFiK(Sage.NazwyStawekVat, default_rejestr_id, rejestry);
                pos.PozycjaValueEventHandler += Poz_PozycjaValueEventHandler;
                StawkaVat stawka_vat = null;
                switch (faktura.PozycjeFvat.PozycjaNr[i].StawkaVat.ToLower()) {
                    case "23":
                        stawka_vat = Sage.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "23 %");
                        break;
                    case "8":
                        stawka_vat = Sage.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "8 %");
                        break;
                    case "5":
                        stawka_vat = Sage.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "5 %");
                        break;
                    case "0":
                        stawka_vat = Sage.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "0 %");
                        break;
                    case "zw":
                        stawka_vat = Sage.NazwyStawekVat.FirstOrDefault(t => t.Nazwa.ToLower() == "zw");
                        break;
                    case "np":
                        stawka_vat = Sage.NazwyStawekVat.FirstOrDefault(t => t.Nazwa.ToLower() == "np");
                        break;
                }

                pos.KwotaNetto = faktura.PozycjeFvat.PozycjaNr[i].KwotaNetto;
                if (stawka_vat != null)
                    pos.IdStawka = stawka_vat.ID;
                pos.KwotaVat = faktura.PozycjeFvat.PozycjaNr[i].KwotaVat;
                // The VAT period of each scanned position follows the document date.
                pos.Okres = dataDokumentuEdit.DateTime;
                pozycjaVatFiKBindingSource.Add(pos);
            }
            // IndexOf returns -1 when the abbreviation is not listed, which leaves no type
            // selected. A real change fires the type handler, which rebuilds the postings.
            typDokComboBoxEdit.SelectedIndex = typDokComboBoxEdit.Properties.Items.IndexOf(rejestr_skrot);
            // Index 0 picks the first listed currency. The currency handler treats index 0 as
            // needing no rate and clears the rate fields.
            walutaComboBoxEdit1.SelectedIndex = 0;

            // With no type selected, an empty abbreviation is passed for the register number.
            var rejId = typDokComboBoxEdit.SelectedItem == null ? "" : typDokComboBoxEdit.SelectedItem.ToString();
            nrEwidencyjnyEdit.Text = Sage.GetNumerDokumentu(rejId).ToString();
            kontrahentInput1.SetSelectedKontahentByNip(faktura.Kontrahent.NIP);
        }

        /// <summary>
        /// Replaces all postings with one row built from the position totals and the account mask
        /// for the type. An empty type leaves the postings untouched. Example, purchase with net
        /// 100, VAT 23, gross 123: contractor Ma 123, net Winien 100, VAT Winien 23. For a sale the
        /// sides are swapped.
        /// </summary>
        void AddKontoItem(string typ)
        {            
            if (string.IsNullOrEmpty(typ)) return;
            kontoItemBindingSource.Clear();
            var pozList = pozycjaVatFiKBindingSource.List.Cast<PozycjaVatFiK>();
            decimal razem_netto, razem_vat, razem_brutto;
            razem_netto = razem_vat = razem_brutto = 0;
            foreach (PozycjaVatFiK p in pozList) {
                razem_netto += p.KwotaNetto;
                razem_vat += p.KwotaVat;
                razem_brutto += p.KwotaBrutto;
            }

            var konto = new KontoItem
            {
                Opis = trescEdit.Text
            };
            MaskaKonta m = null;
            try {
                // A failing mask lookup is reported, and the code falls back to new MaskaKonta(1).
                m = Sage.GetMaskaKonta(typ);
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
            if (m == null)
                m = new MaskaKonta(1);
            if (typ_rejestru == Enums.TypRejestru.Zakup) {
                // Without a contractor the id is the letter x, so the later Replace leaves the
                // mask's placeholder in place.
                var kntId = kontrahentInput1.SelectedKnt != null ? kontrahentInput1.SelectedKnt.ID.ToString() : "x";
                if (m.Default == true) {
                    // With the default mask, the contractor account is the first 202 account whose
                    // string ends with a dash and the contractor id, and the VAT account is the first
                    // leaf 330 account. When either is not found, the mask value stays.
                    var kontoKontrahent = Sage.Konta.FirstOrDefault(x => x.Konto == 202 && x.KontoStr.EndsWith("-" + kntId));
                    if (kontoKontrahent != null)
                        m.kontoKontrahent = kontoKontrahent.KontoStr;
                    var kontoVat = Sage.Konta.FirstOrDefault(x => x.Konto == 330 && x.Listek);
                    if (kontoVat != null)
                        m.KontoVat = kontoVat.KontoStr;
                }
                // Every x in the contractor account mask becomes the contractor id. Example:
                // "202-x" with id 57 gives "202-57".
                m.kontoKontrahent = m.kontoKontrahent.Replace("x", kntId);
                konto.AddElements(m.kontoKontrahent, razem_brutto, StronaKonta.Ma, KontoItemType.Kontrahent);
                konto.AddElements(m.KontoNetto, razem_netto, StronaKonta.Winien, KontoItemType.Netto);
                konto.AddElements(m.KontoVat, razem_vat, StronaKonta.Winien, KontoItemType.Vat);
            } else {
                var kntId = kontrahentInput1.SelectedKnt != null ? kontrahentInput1.SelectedKnt.ID.ToString() : "x";
                if (m.Default == true) {
                    // With the default mask, the contractor account is the first 201 account
                    // ending with a dash and the id. The net account is the first leaf account
                    // under the first account whose name contains "sprzedaż", compared in the
                    // current culture and ignoring case.
                    var kontoKontrahent = Sage.Konta.Where(x => x.Konto == 201 && x.KontoStr.EndsWith("-" + kntId)).FirstOrDefault();
                    if (kontoKontrahent != null)
                        m.kontoKontrahent = kontoKontrahent.KontoStr;
                    var kontoSprzedGlw = Sage.Konta.FirstOrDefault(x => !string.IsNullOrEmpty(x.Nazwa) && x.Nazwa.IndexOf("sprzedaż", StringComparison.CurrentCultureIgnoreCase) >= 0);
                    if (kontoSprzedGlw != null) {
                        var kontoNetto = Sage.Konta.FirstOrDefault(x => x.Listek && x.Konto == kontoSprzedGlw.Konto);
                        if (kontoNetto != null)
                            m.KontoNetto = kontoNetto.KontoStr;
                    }
                }
                // Same placeholder substitution as the purchase branch. The sale side then posts
                // gross as Winien and net and VAT as Ma.
                m.kontoKontrahent = m.kontoKontrahent.Replace("x", kntId);
                konto.AddElements(m.kontoKontrahent, razem_brutto, StronaKonta.Winien, KontoItemType.Kontrahent);
                konto.AddElements(m.KontoNetto, razem_netto, StronaKonta.Ma, KontoItemType.Netto);
                konto.AddElements(m.KontoVat, razem_vat, StronaKonta.Ma, KontoItemType.Vat);
            }

            // ForceInitialize and expansion make the new row's elements visible right away.
            kontoItemBindingSource.Add(konto);
            kontaGrid.ForceInitialize();
            ExpandAllRows(kontaView, true);
        }

        /// <summary>
        /// Appends the postings stored for the document, using the first params value as the note.
        /// Collapsing and then expanding rebuilds the detail views.
        /// </summary>
        void ReadKontoItem(string id, params string[] p)
        {
            var notatka = p[0];
            foreach (KontoItem item in Sage.GetKontaDocumentById(id, notatka)) {
                kontoItemBindingSource.Add(item);
            }
            kontaGrid.ForceInitialize();
            ExpandAllRows(kontaView, false);
            ExpandAllRows(kontaView, true);
        }

        /// <summary>
        /// Resyncs only the first posting row with the current position totals. A zero VAT total
        /// drops its VAT element. A non-zero total adds one on the fixed account when missing:
        /// 221-2 Winien for purchases, 221-1 Ma for sales. Example: positions 100/23 and 50/0 give
        /// net 150, VAT 23, contractor 173.
        /// </summary>
        void Poz_PozycjaValueEventHandler(PozycjaValueChange e)
        {
            // When no posting exists yet, there is nothing to update.
            if (kontoItemBindingSource.Count == 0)
                return;
            var item = kontoItemBindingSource.List[0] as KontoItem;
            decimal value_n, value_v, value_b;
            value_n = value_v = value_b = 0;
            foreach (PozycjaVatFiK pos in pozycjaVatFiKBindingSource.List) {
                value_n = value_n + pos.KwotaNetto;
                value_v = value_v + pos.KwotaVat;
                value_b = value_b + pos.KwotaBrutto;
            }
            if (value_v == 0) {
                if (item.IsVatElement())
                    item.RemoveVatElement();
            } else {
                if (!item.IsVatElement()) {
                    if (typ_rejestru == Enums.TypRejestru.Zakup)
                        item.AddElements("221-2", value_v, StronaKonta.Winien, KontoItemType.Vat);
                    else
                        item.AddElements("221-1", value_v, StronaKonta.Ma, KontoItemType.Vat);
                }
            }
            item.UpdateByType(KontoItemType.Netto, value_n);
            item.UpdateByType(KontoItemType.Vat, value_v);
            item.UpdateByType(KontoItemType.Kontrahent, value_b);

            // Collapsing and then expanding forces the detail rows to show the new amounts.
            ExpandAllRows(kontaView, false);
            ExpandAllRows(kontaView, true);
        }

        /// <summary>
        /// Shared by both master views. Data rows show 1-based numbers, and negative handles such
        /// as group rows are left alone.
        /// </summary>
        void PozycjeView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle > -1)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        void AddPozButton_Click(object sender, EventArgs e)
        {
            AddPozycja();
        }

        void DeletePozButton_Click(object sender, EventArgs e)
        {
            DeletePozycja();
        }

        /// <summary>
        /// Only the header button tagged "KntList" acts. It opens the contractor list and selects
        /// the chosen contractor by ID when the dialog returns OK.
        /// </summary>
        void GroupControl1_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            if (e.Button.Properties.Tag == null)
                return;
            if (e.Button.Properties.Tag.ToString() == "KntList") {
                var form = new ListaKntDialog(Sage.KontrahenciList);
                if (form.ShowDialog() == DialogResult.OK)
                    kontrahentInput1.SetSelectedKontahent(form.WybranyKnt.ID);
            }
        }

        /// <summary>
        /// Replaces the default search with an OR of Contains tests over every property of the
        /// lookup's data source. Example: "Kow" matches a row where any property contains it. An
        /// empty search keeps the default filter.
        /// </summary>
        void KontrahentEdit_Properties_PopupFilter(object sender, PopupFilterEventArgs e)
        {
            if (string.IsNullOrEmpty(e.SearchText)) {
                return;
            }
            var propDescStr = ListBindingHelper.GetListItemProperties((sender as LookUpEdit).Properties.DataSource).OfType<System.ComponentModel.PropertyDescriptor>();
            var singleFiltersStr = propDescStr.Select(t => new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty(t.Name), new OperandValue(e.SearchText)));

            e.Criteria = new GroupOperator(GroupOperatorType.Or, singleFiltersStr);
            e.SuppressSearchCriteria = true;
        }

        /// <summary>
        /// Builds the base invoice record from the form. The NIP loses dashes and spaces (e.g.
        /// "123-456-78-90" becomes "1234567890"), and the date is written as dd-MM-yyyy. Positions
        /// are numbered from 1, and a rate value is written only when the position has one.
        /// </summary>
        protected override DalreFen.DaneFaktury.Faktura NewFaktura()
        {
            DalreFen.DaneFaktury.Faktura faktura = new DalreFen.DaneFaktury.Faktura();

            if (kontrahentInput1.SelectedKnt != null) {
                faktura.Kontrahent.NIP = kontrahentInput1.SelectedKnt.NIP.Replace("-", "").Replace(" ", "");
            }
            faktura.Kontrahent.FlagaNip = true;
            faktura.Data.Data = this.dataDokumentuEdit.DateTime.ToString("dd-MM-yyyy");
            faktura.NrFaktury.NrFaktury = this.nrFvatEdit.Text;
            faktura.Platnosc.Platnosc = "";
            faktura.Platnosc.FlagaPlatnosc = true;
            faktura.PozycjeFvat = null;
            faktura.PozycjeFvat = new DalreFen.DaneFaktury.PozycjeFvat();
            faktura.IsKorekta = false;
            faktura.Termin = new DalreFen.DaneFaktury.TerminClass() { Name = string.Empty };
            faktura.PozycjeFvat.PozycjaNr = new DalreFen.DaneFaktury.NrPozycjiClass[this.pozycjaVatFiKBindingSource.List.Count];
            int i = 0;
            foreach (PozycjaVatFiK pozycja in this.pozycjaVatFiKBindingSource.List) {
                faktura.PozycjeFvat.PozycjaNr[i] = new DalreFen.DaneFaktury.NrPozycjiClass() { LpPozycji = i + 1 };
                faktura.PozycjeFvat.PozycjaNr[i].KwotaNetto = pozycja.KwotaNetto;
                if (pozycja.StawkaVat != null)
                    faktura.PozycjeFvat.PozycjaNr[i].StawkaVat = pozycja.StawkaVat.Wartosc.ToString();

                i++;
            }
            return faktura;
        }

        /// <summary>
        /// Copies the new Treść text into every posting's description and redraws the grid.
        /// </summary>
        void TrescEdit_EditValueChanged(object sender, EventArgs e)
        {
            foreach (KontoItem konto in kontoItemBindingSource.List) {
                konto.Opis = trescEdit.Text;
            }
            kontaGrid.RefreshDataSource();
        }

        /// <summary>
        /// Treats the indices 0 to DataRowCount-1 as row handles and sets each master row's
        /// expanded state.
        /// </summary>
        public void ExpandAllRows(DevExpress.XtraGrid.Views.Grid.GridView view, bool expand)
        {
            int numRows = view.DataRowCount;
            for (int rowHandle = 0; rowHandle < numRows; rowHandle++)
                view.SetMasterRowExpanded(rowHandle, expand);
        }

        /// <summary>
        /// A posting with no elements reports an empty detail, so it gets no expand button.
        /// </summary>
        void KontaView_MasterRowEmpty(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventArgs e)
        {
            var konto = (KontoItem)kontaView.GetRow(e.RowHandle);
            e.IsEmpty = konto.Elements.Count == 0;
        }

        /// <summary>
        /// Rebinding collapses details, so all rows are expanded again.
        /// </summary>
        void KontaView_DataSourceChanged(object sender, EventArgs e)
        {
            ExpandAllRows(kontaView, true);
        }

        /// <summary>
        /// Adds a hand-made posting with two empty zero-amount elements: net on Ma and contractor
        /// on Winien. Position edits only resync the first row, so this one is not kept in step.
        /// </summary>
        void AddKontoButton_Click(object sender, EventArgs e)
        {
            var konto = new KontoItem
            {
                Opis = trescEdit.Text
            };
            konto.AddElements("", 0, StronaKonta.Ma, KontoItemType.Netto);
            konto.AddElements("", 0, StronaKonta.Winien, KontoItemType.Kontrahent);
            kontoItemBindingSource.Add(konto);
        }

        /// <summary>
        /// The last remaining posting cannot be deleted. Otherwise the focused master row is
        /// removed.
        /// </summary>
        void DeleteKontoButton_Click(object sender, EventArgs e)
        {
            if (kontoItemBindingSource.Count == 1) {
                CommonDialogs.MessageBoxInfo(MainLang.error_last_row);
                return;
            }
            var konto = kontaView.GetFocusedRow() as KontoItem;
            kontoItemBindingSource.Remove(konto);
        }

        /// <summary>
        /// Moves every position's VAT period to the first day of the receipt date's month. Example:
        /// 15 March gives 1 March.
        /// </summary>
        private void DataWplywuEdit_EditValueChanged(object sender, EventArgs e)
        {
            foreach (PozycjaVatFiK pozycja in pozycjaVatFiKBindingSource.List) {
                pozycja.Okres = new DateTime(dataWplywuEdit.DateTime.Year, dataWplywuEdit.DateTime.Month, 1);
            }
            pozycjeGrid.RefreshDataSource();
        }

        /// <summary>
        /// Replaces the grid's menu with add and delete items. It remembers the row and element
        /// under the mouse for the delete item.
        /// </summary>
        private void KontoDetailsView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            e.Menu.Items.Clear();
            e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Dodaj wiersz", DodajWierszStripMenuItem1_Click));
            e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Usuń wiersz", UsunWierszStripMenuItem1_Click));
            selectedRow = e.HitInfo.RowHandle;
            selectedElement = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetRow(selectedRow) as ElementKonta;
        }

        /// <summary>
        /// Adds an empty contractor-side element to the posting at the first selected master row.
        /// The row handle is used as the list index.
        /// </summary>
        private void DodajWierszStripMenuItem1_Click(object sender, EventArgs e)
        {
            int[] drRows = kontaView.GetSelectedRows();
            var parentRow = kontoItemBindingSource.List[drRows[0]] as KontoItem;
            parentRow.AddElements("", 0, StronaKonta.Winien, KontoItemType.Kontrahent);
            kontaGrid.RefreshDataSource();
            ExpandAllRows(kontaView, false);
            ExpandAllRows(kontaView, true);
        }

        private void UsunWierszStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (selectedRow < 0)
                return;
            // The remembered element is looked up in every posting to find its owner.
            var parentRow = kontoItemBindingSource.List.Cast<KontoItem>().FirstOrDefault(k => k.Elements.Contains(selectedElement));

            // The remembered element is removed from the posting row that holds it.
            parentRow.Elements.Remove(selectedElement);

            kontaGrid.RefreshDataSource();
            ExpandAllRows(kontaView, false);
            ExpandAllRows(kontaView, true);
        }

        /// <summary>
        /// A new type sets the next register number and the type's Treść list, and selects the
        /// first Treść, which fires the description handler. It also moves all positions to the
        /// type's register and rebuilds the postings.
        /// </summary>
        private void TypDokComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var rejSkrot = typDokComboBoxEdit.SelectedItem.ToString();
            nrEwidencyjnyEdit.Text = Sage.GetNumerDokumentu(rejSkrot).ToString();
            var tresci = Sage.TresciTyp.TryGetValue(rejSkrot, out List<string> t) ? t : new List<string>();
            trescEdit.Properties.Items.Clear();
            trescEdit.Properties.Items.AddRange(tresci);
            trescEdit.SelectedIndex = 0;
            DokDane daneDok = Sage.DictDefDocument.TryGetValue(rejSkrot, out DokDane d) ? d : null;
            foreach (var p in pozycjaVatFiKBindingSource.List.Cast<PozycjaVatFiK>())
                p.RejestrID = daneDok.Rejestr;
            pozycjeView.RefreshData();
            AddKontoItem(rejSkrot);
        }

        /// <summary>
        /// Any currency after index 0 fetches a rate. Index 0 clears the rate and its date.
        /// </summary>
        private void WalutaComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(walutaComboBoxEdit1.SelectedIndex>0) {

                try {
                    string waluta = walutaComboBoxEdit1.SelectedItem.ToString();
                    DateTime data = dataKursuDateEdit1.DateTime;
                    // An empty rate date, or one later than the document date, falls back to the
                    // document date. Example: document date 10 May with rate date 12 May uses 10
                    // May.
                    if (dataKursuDateEdit1.DateTime == DateTime.MinValue || dataKursuDateEdit1.DateTime > dataDokumentuEdit.DateTime)
                        data = dataDokumentuEdit.DateTime;
                    else
                        data = dataKursuDateEdit1.DateTime;

                    // GetKurs may change data (ref) and sets tabelaKursu (out). The date it returns is
                    // shown, and the table goes into the saved entry.
                    var kurs = Sage.GetKurs( waluta, ref data ,out tabelaKursu);
                    // A zero rate is reported, but it is still written to the rate field.
                    if(kurs==0)
                    {
                        MessageBox.Show(string.Format(MainLang.error_course_for_date, data.ToString()));
                    }
                    kursTextEdit.Text = kurs.ToString();
                    dataKursuDateEdit1.DateTime = data;

                }catch(Exception)
                {
                    kursTextEdit.Text = "";
                    dataKursuDateEdit1.EditValue = null;
                }
            }
            else
            {
                kursTextEdit.Text = "";
                dataKursuDateEdit1.EditValue = null;
            }
        }

        public void DivideKategoria()
        {
        }

        /// <summary>
        /// A new contractor rebuilds the postings for the current type. With no type selected,
        /// AddKontoItem gets null and returns without change.
        /// </summary>
        private void KontrahentInput1_KontrahentChangeEventHandler(KontrahentChangeEvent e)
        {
            var rejSkrot = typDokComboBoxEdit.SelectedItem?.ToString();
            AddKontoItem(rejSkrot);
        }
    }
}

/*
 * Builds and maintains the accounting rows (KontoItem) shown in kontaGrid, on top of the invoice
 * fields of BaseInsertControl. When an invoice arrives from a scan, or the contractor, category or
 * register changes, AddKontoItem takes a decree template from Insert or generates default accounts
 * into kontoItemBindingSource. RefreshKwotyKont then copies totals from the VAT positions into
 * those rows, and LiczSumeKont writes the Wn and Ma sums into the grid footer. The "Odblokuj
 * dekretacje" check box controls editing: while it is unchecked the grid and its buttons are
 * disabled and ReloadKonta may rebuild the rows; once it is checked the rows stay as the user or
 * the FK import left them. DocumentValid checks the rows before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.Functions;
using Common.Insert;
using Common.Insert.Classes;
using Common.Insert.DB.V173;
using Common.Scan.Events;
using Common.Scan.View.Properties;
using Common.Symfonia;
using Common.UI;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Lang;
using Meltalix.Utils;
using DalreFen.DaneFaktury;

namespace Common.Scan.View.ViewControl.Insert
{
    /// <summary>
    /// Formularz dodawania faktur zakupowych.
    /// </summary>
    public partial class BaseInsertDekretControl : BaseInsertControl
    {
        /// <summary>
        /// Copied from the template in OdczytKontZeSchematu; generating default accounts leaves the
        /// previous value in place, which is 0 if no template was ever read.
        /// </summary>
        protected int KontrolaBilansowania;

        /// <summary>
        /// Builds only the designer controls; unlike the FkViewParams constructor, it attaches no
        /// contractor event handlers.
        /// </summary>
        public BaseInsertDekretControl()
        {
            InitializeComponent();
        }

        public BaseInsertDekretControl(FkViewParams p): base(p)
        {
            // The controls must exist before the handlers below are attached to kontrahentInput.
            InitializeComponent();

            // Contractor changes and creations drive the analytic accounts and the account lookup
            // list.
            kontrahentInput.KontrahentChangeEventHandler += KontrahentInput_KontrahentChangeEventHandler;
            kontrahentInput.KontrahentCreateEventHandler += KontrahentInput_KontrahentCreateEventHandler;
        }

        protected override void OnContextSet()
        {
            base.OnContextSet();
        }

        /// <summary>
        /// Pobranie danych z Meltalix Scan
        /// </summary>
        /// <param name="faktura"></param>
        public override void SetScanSource(Faktura faktura)
        {
            // The base call fills the invoice fields first; the decree date below copies the
            // receipt date set there, so this order must be kept.
            base.SetScanSource(faktura);

            dataDekretacjiEdit.DateTime = dataOtrzymaniaEdit.DateTime;

            // No akronim is passed, so the first contractor with this NIP supplies the analytic
            // accounts.
            AddKontoItem(faktura.Kontrahent.NIP);
        }

        /// <summary>
        /// Dodanie nowego konta do widoku. Typ pobierany z okna.
        /// </summary>
        /// <param name="nip">NIP kontrahenta.</param>
        /// <param name="akronim">Akronim kontrahenta.</param>
        private void AddKontoItem(string nip, string akronim = null)
        {
            KontrahentItem kontr = null;
            // A null or empty NIP leaves kontr null, so no analytic accounts are applied and the
            // synthetic accounts are used as they are.
            if (!string.IsNullOrEmpty(nip))
                kontr = (KontrahentItem) Insert.KontrahenciList.FirstOrDefault(x => x.NIP == nip);

            // With an akronim, NIP and akronim must both match; if nothing matches, kontr becomes
            // null even where a match on NIP alone existed.
            if (!string.IsNullOrEmpty(akronim) && !string.IsNullOrEmpty(akronim))
            {
                kontr = (KontrahentItem) Insert.KontrahenciList.FirstOrDefault(x => x.NIP == nip && x.Akronim.Equals(akronim));
            }

            Tuple<string, string> kontaAnal = null;

            // The pair is keyed by contractor ID; the code below uses Item1 for sales registers
            // and Item2 for purchase registers.
            if (kontr != null)
                Insert.KontaAnalityczne.TryGetValue(kontr.ID, out kontaAnal);

            SzablonDekretu schemat = null;

            // Either selection may be empty; kategoria?.ID then passes null to the template
            // lookup.
            KategoriaKodOpisClass kategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;

            var ewidencja = ewidencjaEdit.GetSelectedDataRow() as EwidencjaItem;

            // Purchase registers ask for template 53 and sales registers for 52; any other
            // register type leaves schemat null and gets default accounts.
            if (typ_rejestru == TypRejestru.Zakup)
            {
                schemat = Insert.GetShematDekret(53, kategoria?.ID, ewidencja);
            }
            else if (typ_rejestru == TypRejestru.Sprzedaz)
            {
                schemat = Insert.GetShematDekret(52, kategoria?.ID, ewidencja);
            }

            if (schemat == null)
                GenerujDomyslneKonta(kontaAnal);
            else
                OdczytKontZeSchematu(schemat, kontaAnal);

            // Amounts can only be filled once the rows exist, and the sums need those amounts, so
            // these calls must follow the row creation in this order.
            RefreshKwotyKont();
            LiczSumeKont();

            // Makes the grid complete its initialisation so the new rows are available at once.
            kontaGrid.ForceInitialize();
        }

        /// <summary>
        /// Funkcja generująca podstawowe konta w zależności do typu fakrury (księgowanie).
        /// </summary>
        /// <param name="kontaAnal">Konta analityczne kontrahenta.</param>
        private void GenerujDomyslneKonta(Tuple<string, string> kontaAnal)
        {
            // Stays null for register types other than purchase and sales, which picks the single
            // Vat row branch further down.
            IEnumerable<KontoKsiegowe> listaKont = null;
            // For purchases the gross row goes on Ma and the other rows on Winien; the sales
            // branch swaps both sides.
            StronaKonta datasourceItem = StronaKonta.Ma;
            StronaKonta vatItem = StronaKonta.Winien;

            KontoKsiegowe kontoSyntetyczne = new KontoKsiegowe();

            if (typ_rejestru == TypRejestru.Zakup)
            {
                var idKart = Insert.GetIdKartoteki("Dostawcy");

                var listaKontDostawcy = Insert.KontaKsiegowe.Where(x => x.IdKartoteki == idKart);

                // The first supplier account that is not card-linked is the fallback; when there
                // is none the gross row gets an empty account.
                kontoSyntetyczne = listaKontDostawcy.FirstOrDefault(x => !x.Kartotekowe);

                if (kontaAnal != null)
                {
                    if (!string.IsNullOrEmpty(kontaAnal.Item2))
                    {
                        // Prefers a card-linked supplier account ending with the contractor's
                        // Item2 suffix, e.g. suffix "015" matches an account ending in "-015"; the
                        // first such match wins.
                        var kontaSyntetyczneAnal = listaKontDostawcy.Where(x => x.Konto.EndsWith(kontaAnal.Item2) && x.Kartotekowe);

                        if (kontaSyntetyczneAnal.Count() > 0)
                            kontoSyntetyczne = kontaSyntetyczneAnal.First();
                    }
                }


                // Purchase VAT rows draw on leaf accounts under synthetic 221, matched to each VAT
                // rate below.
                listaKont = Insert.KontaKsiegowe.Where(x => x.Syntetyka.Equals("221") && x.Listek);
            }
            else if (typ_rejestru == TypRejestru.Sprzedaz)
            {
                var idKart = Insert.GetIdKartoteki("Odbiorcy");
                var listaKontOdbiorcy = Insert.KontaKsiegowe.Where(x => x.IdKartoteki == idKart);
                kontoSyntetyczne = listaKontOdbiorcy.FirstOrDefault(x => !x.Kartotekowe);

                if (kontaAnal != null)
                {
                    if (!string.IsNullOrEmpty(kontaAnal.Item1))
                    {
                        var kontaSyntetyczneAnal = listaKontOdbiorcy.Where(x => x.Konto.EndsWith(kontaAnal.Item1) && x.Kartotekowe);

                        if (kontaSyntetyczneAnal.Count() > 0)
                            kontoSyntetyczne = kontaSyntetyczneAnal.First();
                    }
                }


                // Sales VAT rows draw on leaf accounts under synthetic 222.
                listaKont = Insert.KontaKsiegowe.Where(x => x.Syntetyka.Equals("222") && x.Listek);

                datasourceItem = StronaKonta.Winien;

                vatItem = StronaKonta.Ma;
            }



            //KWOTA

            KontoItem kontoKwoty = new KontoItem(kontoSyntetyczne == null ? "" : kontoSyntetyczne.Konto, 0.00m, datasourceItem, 100.00m)
            {
                KwotaWaluta = 0.00m,
                Typ = KontoItemType.Naleznosci
            };

            //TOWARY/USLUGI

            KontoItem kontoVat = new KontoItem("", 0.00m, vatItem, 100.00m)
            {
                KwotaWaluta = 0.00m,
                Typ = KontoItemType.Towary
            };

            // Every generated set starts with the gross row (Naleznosci) and the net row (Towary),
            // both created with zero amounts; RefreshKwotyKont fills them in.
            kontoItemBindingSource.Add(kontoKwoty);
            kontoItemBindingSource.Add(kontoVat);

            //VAT

            if (listaKont == null)
            {
                // Reached only for register types other than purchase and sales: one Vat row with
                // no account.
                KontoItem kontoTowaryUslugi = new KontoItem("", 0.00m, vatItem, 100.00m)
                {
                    Typ = KontoItemType.Vat
                };

                kontoItemBindingSource.Add(kontoTowaryUslugi);
            }
            else
            {
                // One DodatkowyTowary row per VAT position, using the leaf account whose
                // IdSTawkiVat equals the position's rate, or an empty account; two positions with
                // the same rate give two rows.
                foreach (PozycjaVat poz in pozycjaVatBindingSource.List.Cast<PozycjaVat>().ToList())
                {
                    var konto = listaKont.FirstOrDefault(x => x.IdSTawkiVat.HasValue && x.IdSTawkiVat.Value == (int) poz.IdStawka);

                    KontoItem kontoTowaryUslugi = new KontoItem(konto == null ? "" : konto.Konto, 0.00m, vatItem, 100.00m)
                    {
                        Typ = KontoItemType.DodatkowyTowary,
                        IdStawkaVat = (int) poz.IdStawka
                    };

                    kontoItemBindingSource.Add(kontoTowaryUslugi);
                }
            }

            // Selecting the first register fires EditValueChanged when the selection actually
            // changes, which refreshes the decree number.
            typDekretuComboBoxEdit1.SelectedIndex = 0;
        }


        private void OdczytKontZeSchematu(SzablonDekretu schemat, Tuple<string, string> kontaAnal)
        {
            // Template rows are added as they are, except that an account may be swapped for the
            // contractor's analytic one.
            foreach (KontoItem konto in schemat.Konta)
            {
                var kontaPlan = Insert.KontaKsiegowe.Where(x => x.Syntetyka.Equals(konto.Konto)).ToList();

                // The swap is tried only when the template code matches more than one plan account
                // by Syntetyka and the contractor has analytic accounts; a single match keeps the
                // template account.
                if (kontaPlan.Count > 1 && kontaAnal != null)
                {
                    // Sales registers use Item1 as the suffix and every other register type uses
                    // Item2.
                    string kontoAnalityczne = typ_rejestru == TypRejestru.Sprzedaz ? kontaAnal.Item1 : kontaAnal.Item2;

                    var kontoAnal = kontaPlan.FirstOrDefault(x => x.Konto.EndsWith(kontoAnalityczne));

                    if (kontoAnal != null)
                    { 
                        konto.Konto = kontoAnal.Konto;
                    }
                }

                kontoItemBindingSource.Add(konto);
            }

            // Setting the symbol fires EditValueChanged, which looks up the next number for that
            // register.
            typDekretuComboBoxEdit1.SelectedItem = schemat.Symbol;
            this.KontrolaBilansowania = schemat.KontrolaBilansowania;
        }


        /// <summary>
        /// Odświeżenie kwot w kontach na podstawie powiązanych pozycji vat. Wymywane tak ręcznie dodane konta.
        /// </summary>
        private void RefreshKwotyKont()
        {
            // Builds PLN and currency totals from the VAT positions, then writes them into the
            // rows by Typ.
            List<PozycjaVat> pozycjeVat = pozycjaVatBindingSource.List.Cast<PozycjaVat>().ToList();

            if (pozycjeVat == null)
                pozycjeVat = new List<PozycjaVat>();

            decimal netto = 0;
            decimal brutto = 0;
            decimal vat = 0;

            decimal nettoWaluta = 0;
            decimal bruttoWaluta = 0;
            decimal vatWaluta = 0;

            foreach (PozycjaVat poz in pozycjeVat)
            {
                // Positions without currency rows add to the PLN totals; positions with them add
                // their own amounts to the currency totals and their first currency row to the PLN
                // totals, e.g. netto 10 with PozycjeWaluta[0].Netto 45 gives nettoWaluta 10 and
                // netto 45.
                if (poz.PozycjeWaluta == null || poz.PozycjeWaluta.Count == 0)
                {
                    netto += poz.KwotaNetto;
                    vat += poz.KwotaVat;
                    brutto += poz.KwotaBrutto;
                }
                else
                {
                    nettoWaluta += poz.KwotaNetto;
                    vatWaluta += poz.KwotaVat;
                    bruttoWaluta += poz.KwotaBrutto;

                    netto += poz.PozycjeWaluta[0].Netto;
                    vat += poz.PozycjeWaluta[0].Vat;
                    brutto += poz.PozycjeWaluta[0].Brutto;
                }

            }

            foreach (KontoItem konto in kontoItemBindingSource.List)
            {

                // Rows of any other Typ, such as rows added by hand, keep their amounts but still
                // pass through the percentage scaling below.
                switch (konto.Typ)
                {
                    case KontoItemType.Naleznosci:

                        konto.Kwota = brutto;
                        konto.KwotaWaluta = bruttoWaluta;

                        break;
                    case KontoItemType.Towary:


                        konto.Kwota = netto;
                        konto.KwotaWaluta = nettoWaluta;

                        break;
                    case KontoItemType.Vat:
                        konto.Kwota = vat;
                        konto.KwotaWaluta = vatWaluta;
                        break;
                    case KontoItemType.DodatkowyTowary:

                        // Rows from a template that carry an account but no rate take the rate
                        // from the plan account.
                        if (!konto.IdStawkaVat.HasValue)
                            konto.IdStawkaVat = GetStawka(konto.Konto);

                        // A rate with no VAT position skips the rest of the loop body, scaling
                        // included, so the row keeps its earlier amounts; a null rate never
                        // matches.
                        if (pozycjeVat.Where(x => (int) x.IdStawka == konto.IdStawkaVat).Count() == 0)
                            continue;


                        // The VAT of all positions with this rate goes into both amount fields
                        // first.
                        decimal vatKonto = pozycjeVat.Where(x => (int) x.IdStawka == konto.IdStawkaVat).Sum(x => x.KwotaVat);
                        konto.Kwota = vatKonto;
                        konto.KwotaWaluta = vatKonto;

                        // Currency VAT for the rate comes from the first currency row of each
                        // matching position; positions without currency rows add nothing.
                        decimal vatWalutaKonto = pozycjeVat.Where(x => (int) x.IdStawka == konto.IdStawkaVat && x.PozycjeWaluta != null && x.PozycjeWaluta.Count > 0).Sum(x => x.PozycjeWaluta.FirstOrDefault().Vat);

                        if (vatWalutaKonto  > 0)
                            konto.Kwota = vatWalutaKonto;
                        else
                            konto.KwotaWaluta = vatWalutaKonto;
                        break;
                }

                // Applies the row's percentage, e.g. ProcentKwoty 50 on brutto 123.00 gives 61.50;
                // the four typed cases reassign the total before this step.
                konto.Kwota = konto.Kwota * (konto.ProcentKwoty / 100);
                konto.KwotaWaluta = konto.KwotaWaluta * (konto.ProcentKwoty / 100);
            }

            // Amounts were set on the row objects directly, so the view is told to reread them.
            kontaView.RefreshData();
        }

        // Pobranie stawki do tabeli vat gdy brak w sygnaturach - bezpośrednie wpisanie konta w szablonie
        private int? GetStawka(string konto)
        {
            // Returns null when no plan account has exactly this number or that account has no
            // rate.
            return Insert.KontaKsiegowe.FirstOrDefault(x => x.Konto.Equals(konto))?.IdSTawkiVat;
        }

        /// <summary>
        /// Zliczenie sumy wn i ma. Wyświetla je pod Grid View kont księgowych.
        /// </summary>
        private void LiczSumeKont()
        {
            decimal sumaMa = 0;
            decimal sumaWn = 0;

            // A row adds its Kwota to Wn when its side is Winien and to Ma when its side is Ma.
            foreach (KontoItem konto in kontoItemBindingSource.List)
            {
                if (konto.Strona == StronaKonta.Winien)
                    sumaWn += konto.Kwota;

                if (konto.Strona == StronaKonta.Ma)
                    sumaMa += konto.Kwota;
            }

            // The sums replace the footer format strings: Ma goes under the PLN amount column and
            // Wn under the Strona column. Having no placeholder, the text shows as it is, in the
            // current culture's format, e.g. "123,00" under a Polish culture.
            kwotaPlnColumn.Summary.First().DisplayFormat = sumaMa.ToString();
            stronaColumn.Summary.First().DisplayFormat = sumaWn.ToString();
        }

        #region KONTRAHENT

        private void KontrahentInput_KontrahentCreateEventHandler(KontrahentCreateEvent e)
        {
            // Reloads the account lookup list for the working period after a contractor is
            // created.
            planyKontBindingSource.DataSource = Insert.GetKontaKsiegowe(okres_roboczy, true);
        }

        private void KontrahentInput_KontrahentChangeEventHandler(KontrahentChangeEvent e)
        {
            // Clearing the contractor only drops insertKnt; the account rows are left as they are.
            if (e.Kontrahent == null)
            {
                insertKnt = null;
                return; // Fast Return
            }

            // Matches by akronim; when no match is found nothing on the form is changed.
            insertKnt = Insert.GetKontrahentBySymbol(e.Kontrahent.Akronim);

            if (insertKnt == null)
                return;

            KontrahentDaneInsert dane = Insert.GetKontrhentDane(insertKnt.adr_IdObiektu);

            // Setting EditValue fires the register and category handlers, which call ReloadKonta,
            // so the rows may be rebuilt here while the decree is locked.
            if (typ_rejestru == TypRejestru.Zakup)
            {
                if (dane.EwidencjaZakupID != null)
                    ewidencjaEdit.EditValue = dane.EwidencjaZakupID.Value;

                if (dane.KategoriaZakupID != null)
                    kategoriaEdit.EditValue = dane.KategoriaZakupID.Value;
            }
            else if (typ_rejestru == TypRejestru.Sprzedaz)
            {
                if (dane.EwidencjaSprzedazID != null)
                    ewidencjaEdit.EditValue = dane.EwidencjaSprzedazID.Value;

                if (dane.KategoriaSprzedazID != null)
                    kategoriaEdit.EditValue = dane.KategoriaSprzedazID.Value;
            }

            if (!string.IsNullOrEmpty(dane.Opis))
                opisEdit.Text = dane.Opis;


            OnKontrahentChange(dane);
            // Runs last so the analytic accounts are applied to whatever rows the handlers above
            // produced.
            ChangePlanKont((KontrahentItem) e.Kontrahent);
        }

        #endregion

        protected override bool DocumentValid(RejestrVatInsertItem rvat)
        {
            // Returns false only when the number already exists for this contractor and the user
            // answers No; account errors below are reported by throwing.
            if (Insert.DocumentExist(rvat.NumerDokumentu, rvat.Podmiot.ID) &&
                CommonDialogs.MessageBoxYesNo(MainLang.doc_name_exist_fk_quest) == DialogResult.No)
                return false;

            // The row checks run only when the document is to be posted with a decree.
            if (rvat.Dekretuj)  //TESTY KONT!!!
            {
                decimal sumaMa = 0;
                decimal sumaWn = 0;

                foreach (KontoItem konto in rvat.PozycjeKontowe)
                {
                    // Any side other than Winien counts as Ma here.
                    if (konto.Strona == StronaKonta.Winien)
                        sumaWn += konto.Kwota;
                    else
                        sumaMa += konto.Kwota;

                    // The first row with an empty account throws, so later rows are not checked.
                    if (string.IsNullOrEmpty(konto.Konto))
                        throw new Exception(MainLang.doc_accounting_empty);

                    // Each account must exist in the account plan and be a leaf account.
                    var kontoPapierowe = Insert.Get_PlanKont(konto.Konto);
                    if (kontoPapierowe == null)
                    {
                        throw new Exception(string.Format(MainLang.DocAccountingNotExist, konto.Konto));
                    }

                    if (!kontoPapierowe.ko_JestLisciem)
                    {
                        throw new Exception(string.Format(MainLang.DocAccountingNotEnd, konto.Konto));
                    }
                }

                // Balance uses exact decimal equality: Wn 100.00 against Ma 99.99 throws.
                if (sumaMa != sumaWn)
                {
                    throw new Exception(MainLang.DocAccountingNotBilans);
                    
                }
                   
            }
           
            return true;
        }

        public override void LoadDataSources()
        {
            base.LoadDataSources();
            // The account lookup list is loaded after the base data sources.
            planyKontBindingSource.DataSource = Insert.GetKontaKsiegowe(okres_roboczy, false);
        }

        #region IMPORT Z FK

        /// <summary>
        /// Funkcja ustawiająca wartości w kontrkach z GUID będącym parametrem.
        /// </summary>
        /// <param name="dane_fvat">Dane faktury z programu FK, z którego wartości są pobierane.</param>
        public override void GetDataFromFK(Meltalix.DB.Model.DaneFaktury dane_fvat)
        {
            base.GetDataFromFK(dane_fvat);

            // The imported document is shown read-only.
            SetReadOnly();

            using (var pq = new Entities(Insert.ConnectionString))
            {
                int ev_Id;
                // A non-numeric IdDokProgramFK or an unknown document ends the import without
                // adding any rows.
                if (!int.TryParse(dane_fvat.IdDokProgramFK, out ev_Id)) return;

                var dok = pq.dkr__Dokument.FirstOrDefault(x => x.dkr_IdObiektu == ev_Id);

                if (dok == null)
                    return;

                walutaEdit.EditValue = dok.dkr_Waluta;
                dataKursyEdit.EditValue = dok.dkr_DataKursu;

                // Checking the box enables the grid and buttons through CheckedChanged and keeps
                // ReloadKonta from replacing the imported rows.
                dekretCheckEdit.Checked = true;
                dataDekretacjiEdit.EditValue = dok.dkr_DataDekretacji;
                dataDekretacjiEdit.Enabled = true;
                dataDekretacjiEdit.Visible = true;
                kursLabel.Text = dok.dkr_KursDokumentu.ToString();

                // The stored register may not be in the list, so it is added before being
                // selected. Selecting it fires the number lookup, and the stored number then
                // overwrites that result, so this order matters.
                typDekretuComboBoxEdit1.Properties.Items.Add(dok.dkr_Rejestr);
                typDekretuComboBoxEdit1.SelectedItem = dok.dkr_Rejestr;
                nrDekretuTextEdit1.Text = dok.dkr_Numer.ToString();

                foreach (dkr_Pozycja pozycja in dok.dkr_Pozycja)
                {
                    // A position is Wn with dko_KwotaWn unless dko_KwotaMa is set, in which case
                    // it becomes Ma; .Value throws if both amounts are null.
                    StronaKonta str = StronaKonta.Winien;
                    decimal? kwota = pozycja.dko_KwotaWn;

                    if (pozycja.dko_KwotaMa != null)
                    {
                        str = StronaKonta.Ma;
                        kwota = pozycja.dko_KwotaMa.Value;
                    }


                    KontoItem konto = new KontoItem
                    {
                        Konto = pozycja.dko_Konto,
                        Strona = str,
                        Kwota = kwota.Value,
                        Opis = pozycja.dko_Opis
                    };

                    kontoItemBindingSource.Add(konto);
                }
            }
        }

        #endregion

        #region Dekretacja

        protected override void SetKontaWaluty()
        {
            // The currency column is shown only when the rate differs from 1.
            if (kurs != 1)
                kwotaWalutaColumn.Visible = true;
            else
                kwotaWalutaColumn.Visible = false;

            foreach (KontoItem konto in kontoItemBindingSource.List)
            {
                // PLN amounts are recomputed from the currency amounts and rounded to 2 places,
                // e.g. 12.50 at rate 4.3211 gives 54.01.
                konto.Kwota = Math.Round(konto.KwotaWaluta * kurs, 2);
            }

            kontaView.RefreshData();
        }

        void AddKontoButton_Click(object sender, EventArgs e)
        {
            // Added with an empty account on the Winien side and no Typ, so RefreshKwotyKont
            // leaves its amounts alone apart from the percentage scaling.
            KontoItem nowyKonto = new KontoItem("", 0.00m, StronaKonta.Winien, 100.00m);

            kontoItemBindingSource.Add(nowyKonto);
        }

        void DeleteKontoButton_Click(object sender, EventArgs e)
        {
            // At least one row always remains; with one row left the user is told and nothing is
            // removed.
            if (kontoItemBindingSource.Count == 1)
            {
                CommonDialogs.MessageBoxInfo(MainLang.error_last_row);
                return;
            }

            KontoItem konto = kontaView.GetFocusedRow() as KontoItem;
            kontoItemBindingSource.Remove(konto);
        }

        private void KontaView_DataSourceChanged(object sender, EventArgs e)
        {
            // Expands the master rows for every data row of the view.
            ExpandAllRows(kontaView, true);
        }

        public void ExpandAllRows(GridView view, bool expand)
        {
            var count = view.DataRowCount;
            for (int i = 0; i < count; i++)
            {
                view.SetMasterRowExpanded(i, expand);
            }
        }

        private void DekretCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // All decree controls follow the check box together, and the decree date item is
            // included.
            if (dekretCheckEdit.Checked)
            {
                kontaGrid.Enabled = true;
                addKontoButton.Enabled = true;
                deleteKontoButton.Enabled = true;
                typDekretuComboBoxEdit1.Enabled = true;
                pobierzKwotyButton2.Enabled = true;
                dataDekretacjiLayoutControlItem.Enabled = true;
            }
            else
            {
                kontaGrid.Enabled = false;
                addKontoButton.Enabled = false;
                deleteKontoButton.Enabled = false;
                typDekretuComboBoxEdit1.Enabled = false;
                pobierzKwotyButton2.Enabled = false;
                dataDekretacjiLayoutControlItem.Enabled = false;
            }
        }

        private void CreateDekret()
        {
            // Unlocks the decree and switches to the tab holding the accounts grid.
            dekretCheckEdit.Checked = true;
            xtraTabControl2.SelectedTabPage = xtraTabPage2;
        }

        private void KwotaWalutaRepositoryItemTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Reads the text being typed in the editor, because the row value is not yet
            // committed.
            decimal waluta = ((TextEdit)sender).Text.StringToDecimal();

            KontoItem konto = kontaView.GetFocusedRow() as KontoItem;
            konto.KwotaWaluta = waluta;
            // A rate of 0 copies the amount unchanged; otherwise PLN = round(currency × rate, 2),
            // e.g. 100 at 4.25 gives 425.00.
            konto.Kwota = kurs == 0 ? konto.KwotaWaluta : Math.Round(konto.KwotaWaluta * kurs, 2);
        }

        private void KwotaPlnTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            decimal pln = ((TextEdit)sender).Text.StringToDecimal();

            KontoItem konto = kontaView.GetFocusedRow() as KontoItem;
            konto.Kwota = pln;
            // The inverse of the currency handler, e.g. 425 at rate 4.3 gives 98.84.
            konto.KwotaWaluta = kurs == 0 ? konto.Kwota : Math.Round(konto.Kwota / kurs, 2);
        }

        private void KontaView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Recomputes the footer sums after any cell edit.
            LiczSumeKont();
        }

        #endregion

        #region Obsługa przebudowy widoków tabel

        void PozycjeView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // After a VAT position is edited, the row amounts are recomputed from the positions.
            RefreshKwotyKont();
            kontaGrid.ForceInitialize();
        }

        #endregion

        private void EwidencjaEdit_EditValueChanged(object sender, EventArgs e)
        {
            var ewidencja = ewidencjaEdit.GetSelectedDataRow() as EwidencjaItem;

            // Only register IDs 13 and 9 show layoutControlItem32; any other register, or none,
            // hides it.
            if (ewidencja?.ID == 13 || ewidencja?.ID == 9)
            {
                layoutControlItem32.Visibility = LayoutVisibility.Always;
            }
            else
            {
                layoutControlItem32.Visibility = LayoutVisibility.Never;
            }

            // A register change can select a different template, so the rows are rebuilt.
            ReloadKonta();
        }

        private void KategoriaEdit_EditValueChanged(object sender, EventArgs e)
        {
            ReloadKonta();
        }

        private void TypDekretuComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fiscal year comes from the issue date; when there is none, the number is left
            // unchanged.
            pd_RokObrotowy okres = Insert.GetRokObrotowy(dataWystawieniaEdit.DateTime);

            if (okres != null)
            {
                nrDekretuTextEdit1.Text = (Insert.GetNrRejestr(typDekretuComboBoxEdit1.SelectedItem.ToString(), okres.robr_Id)).ToString();
            }
        }

        private void PobierzKwotyButton2_Click(object sender, EventArgs e)
        {
            // Manual refresh of the amounts, for use while the decree is unlocked.
            RefreshKwotyKont();
            kontaGrid.ForceInitialize();
        }

        /// <summary>
        /// Odśwież konta księgowe na podstawie zmiany nabywcy, kategorii lub rodzaju. Aliasy. Domyślne lub zdefiniowane dla Nabywcy.
        /// </summary>
        private void ReloadKonta()
        {
            // Rebuilds only while the decree is locked and rows already exist, so a form with no
            // rows is not filled by a register or category change.
            if (!dekretCheckEdit.Checked && kontoItemBindingSource.List.Count > 0)
            {
                kontoItemBindingSource.Clear();
                // Passes both NIP and akronim so the contractor match is exact.
                AddKontoItem(kontrahentInput.SelectedKnt?.NIP, kontrahentInput.SelectedKnt?.Akronim);
            }
        }

        /// <summary>
        /// Zmiana planu kont (księgowa analityczna) na podstawie kontrahenta
        /// </summary>
        /// <param name="kontrahent">Kontrahent</param>
        private void ChangePlanKont(KontrahentItem kontrahent)
        {
            if (kontoItemBindingSource == null || kontoItemBindingSource.List == null)
            {
                if (kontoItemBindingSource == null)
                    CommonDialogs.MessageBoxError("kontoItemBindingSource is null");
                if (kontoItemBindingSource.List == null)
                    CommonDialogs.MessageBoxError("kontoItemBindingSource.List is null");

                return;
            }

            // Without an account plan there is nothing to match against, so the rows stay as they
            // are.
            if (Insert.KontaKsiegowe == null || Insert.KontaKsiegowe.Count == 0)
                return;

            var kontr = Insert.KontrahenciList.FirstOrDefault(x => x.NIP == kontrahent.NIP && x.Akronim == kontrahent.Akronim);

            Tuple<string, string> kontaAnal = null;

            if (kontr != null)
                Insert.KontaAnalityczne.TryGetValue(kontr.ID, out kontaAnal);

            // A contractor with no analytic accounts leaves the rows as they are, with no expand
            // or refresh.
            if (kontaAnal == null)
                return;

            KontoKsiegowe kontoSyntetyczne = new KontoKsiegowe();


            if (typ_rejestru == TypRejestru.Zakup)
            {
                var idKart = Insert.GetIdKartoteki("Dostawcy");


                kontoSyntetyczne = Insert.KontaKsiegowe.FirstOrDefault(x => x.IdKartoteki == idKart && !x.Kartotekowe);


                // When the suffix is set, only a card-linked match counts; if there is none,
                // kontoSyntetyczne becomes null and no row changes.
                if (!string.IsNullOrEmpty(kontaAnal.Item2))
                {
                    kontoSyntetyczne = Insert.KontaKsiegowe.FirstOrDefault(x => x.IdKartoteki == idKart &&
                                                                                        x.Konto.EndsWith(kontaAnal.Item2) && x.Kartotekowe);

                }




            }
            else if (typ_rejestru == TypRejestru.Sprzedaz)
            {
                var idKart = Insert.GetIdKartoteki("Odbiorcy");
                kontoSyntetyczne = Insert.KontaKsiegowe.FirstOrDefault(x => x.IdKartoteki == idKart && !x.Kartotekowe);

                if (!string.IsNullOrEmpty(kontaAnal.Item1))
                {
                    kontoSyntetyczne = Insert.KontaKsiegowe.FirstOrDefault(x => x.IdKartoteki == idKart &&
                                                                                        x.Konto.EndsWith(kontaAnal.Item1) && x.Kartotekowe);

                }
            }

            if (kontoSyntetyczne != null)
            {
                foreach (KontoItem konto in kontoItemBindingSource.List)
                {
                    // Every row whose account starts with the synthetic code is replaced, e.g.
                    // with code "X" both "X" and "X-1" become the analytic account.
                    if (konto.Konto.StartsWith(kontoSyntetyczne.Syntetyka))
                    {
                        konto.Konto = kontoSyntetyczne.Konto;
                    }
                }
            }

            ExpandAllRows(kontaView, true);
            kontaGrid.RefreshDataSource();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+K unlocks the decree and opens its tab; returning true stops further handling
            // of the key.
            if (keyData == (Keys.Control | Keys.K))
            {
                CreateDekret();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

    }
}

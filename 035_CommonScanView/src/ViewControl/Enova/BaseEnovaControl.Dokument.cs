/*
 * Loads a scanned invoice (Faktura) into an invoice-entry form and builds a Faktura back from what
 * the form holds. SetScanSource fills the counterparty, number and dates, and turns each scanned
 * VAT line into a PozycjaVatEnova row in pozycjaVatEnovaBindingSource. It then adds one payment
 * row for the gross total to platnoscItemBindingSource. Later grid edits recompute totals in two
 * places: the position value event rewrites the total editor, and the cell-changed handler
 * rewrites the first payment's amount. LoadDataSources binds the lookup lists taken from the Enova
 * object, and NewFaktura reads the editors and position rows back into a new invoice.
 */
using Common.Enova.Dialogs;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.Enums;
using Common.FK.Items;
using Common.Functions;
using Common.Scan.Classes;
using Common.Scan.View.Inputs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DalreFen.DaneFaktury;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Meltalix.Data.Events;
using Meltalix.Data;
using Common.Scan.View.Dialogs;

namespace Common.Scan.View.ViewControl.Enova
{
    public partial class BaseEnovaControl : CoreView, ICoreControl
    {
        public override void SetScanSource(Faktura faktura)
        {
            // Keeps the invoice number exactly as scanned, before the user can change it in
            // nrFvatEdit.
            nr_faktury_old = faktura.NrFaktury.NrFaktury;

            // The NIP wins when both are present; Kod is tried only when the NIP is empty, and
            // with neither value no counterparty is selected.
            if (!string.IsNullOrEmpty(faktura.Kontrahent.NIP))
            {
                kontrahentInput.SetSelectedKontahentByNip(faktura.Kontrahent.NIP);
            }
            else if (!string.IsNullOrEmpty(faktura.Kontrahent.Kod))
            {
                kontrahentInput.SetSelectedKontahentByKod(faktura.Kontrahent.Kod);
            }


            nrFvatEdit.Text = faktura.NrFaktury.NrFaktury;

            // A false flag marks a number the scan could not read reliably, so the editor is
            // painted red. Nothing here sets the colour back.
            if (!faktura.NrFaktury.FlagaNrFaktury)
            {
                nrFvatEdit.BackColor = Color.Red;
            }

            DateTime tmpData;
            // On a failed parse the editor is only marked red; tmpData is still written into the
            // editor, whatever value the parse left in it.
            if (!faktura.Data.Data.ParseDateFirstMonthDay(out tmpData))
            {
                dataWplywuEdit.BackColor = Color.Red;
            }
            dataWplywuEdit.DateTime = tmpData;

            // The hook runs after the header fields are filled and before any position is added.
            OnSetScanSource();

            // For inverted invoices every scanned rate is replaced with "np" before the rate
            // mapping below, so each position resolves to the "np" rate.
            if (faktura.IsInverted)
            {
                faktura.PozycjeFvat.PozycjaNr.ToList().ForEach(q => q.StawkaVat = "np");
            }


            for (int i = 0; i < faktura.PozycjeFvat.PozycjaNr.Length; i++)
            {
                var poz = new PozycjaVatEnova(Enova.NazwyStawekVat);

                StawkaVat sv = null;
                // Maps the scanned rate text to an Enova rate by name, for example "23" to "23%"
                // and "ZW" (after lowercasing) to "zw". Any other text, such as "7", leaves sv
                // null, so IdStawka keeps whatever the PozycjaVatEnova constructor set.
                switch (faktura.PozycjeFvat.PozycjaNr[i].StawkaVat.ToLower())
                {
                    case "23":
                        sv = Enova.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "23%");
                        break;
                    case "8":
                        sv = Enova.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "8%");
                        break;
                    case "5":
                        sv = Enova.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "5%");
                        break;
                    case "0":
                        sv = Enova.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "0%");
                        break;
                    case "zw":
                        sv = Enova.NazwyStawekVat.FirstOrDefault(t => t.Nazwa.ToLower() == "zw");
                        break;
                    case "np":
                        sv = Enova.NazwyStawekVat.FirstOrDefault(t => t.Nazwa.ToLower() == "np");
                        break;
                }

                poz.KwotaNetto = faktura.PozycjeFvat.PozycjaNr[i].KwotaNetto;

                // Correction invoices store negative amounts, so a scanned net of 100.00 becomes
                // -100.00.
                if (faktura.IsKorekta)
                {
                    poz.KwotaNetto *= -1;
                }

                if (sv != null)
                {
                    poz.IdStawka = sv.ID;
                }

                // KwotaVat is assigned only after this hook, so the position ends up with the
                // scanned (and possibly negated) VAT amount, whatever the hook set.
                OnSetScanSourcePoz(poz);

                poz.KwotaVat = faktura.PozycjeFvat.PozycjaNr[i].KwotaVat;

                if (faktura.IsKorekta)
                {
                    poz.KwotaVat *= -1;
                }

                pozycjaVatEnovaBindingSource.Add(poz);

                // The handler is attached after Add, so adding the row does not go through
                // Poz_PozycjaValueEventHandler; only later value changes on the position do.
                poz.PozycjaValueEventHandler += Poz_PozycjaValueEventHandler;
            }

            // "F" formats with the culture's default number of decimal digits, for example 1230
            // becomes "1230.00" under a two-digit culture.
            wartoscEdit.Text = faktura.PozycjeFvat.BruttoRazem.ToString("F");


            var platnoscItem = new PlatnoscItem
            {
                Kwota = faktura.PozycjeFvat.BruttoRazem
            };

            // A purchase register gets a liability and a sales register a receivable; any other
            // register type leaves Rodzaj at its default.
            if (TypRejestru == TypRejestru.Zakup)
            {
                platnoscItem.Rodzaj = PlatnoscRodzaj.Zobowiazanie;
            }
            else if (TypRejestru == TypRejestru.Sprzedaz)
            {
                platnoscItem.Rodzaj = PlatnoscRodzaj.Naleznosc;
            }


            // The payment method is matched by name, ignoring case. When nothing matches, it falls
            // back to the "gotówka" entry; when that is missing too, the method stays null and no
            // register lookup by method is made.
            platnoscItem.SposobZaplaty = Enova.SposobZaplaty
                .FirstOrDefault(q => q.Nazwa.ToUpper() == faktura.Platnosc.Platnosc.ToUpper());

            if (platnoscItem.SposobZaplaty == null)
                platnoscItem.SposobZaplaty = Enova.SposobZaplaty.FirstOrDefault(q => q.Nazwa.ToLower().Equals("gotówka"));

            if (platnoscItem.SposobZaplaty != null)
                platnoscItem.EwidencjaSP = Enova.SearchEwidencjaSPBySposobZapl(platnoscItem.SposobZaplaty.Wartosc);

            // The default register covers both the null method and a method for which no register
            // was found.
            if (platnoscItem.EwidencjaSP == null)
                platnoscItem.EwidencjaSP = Enova.EwidencjaSPDefault();

            // With no scanned due date, the issue-date editor's current value is used as the due
            // date.
            if (faktura.Termin.DataVal.HasValue)
            {
                platnoscItem.Termin = faktura.Termin.DataVal.Value;
            }
            else
            {
                platnoscItem.Termin = dataWystawieniaEdit.DateTime;
            }

            platnoscItemBindingSource.Add(platnoscItem);
        }

        /// <summary>
        /// Ignores the event argument and sums KwotaBrutto over every row in the binding source.
        /// For example, rows of 123.00 and 10.80 show "133.80".
        /// </summary>
        private void Poz_PozycjaValueEventHandler(PozycjaValueChange e)
        {
            decimal wartosc = default(decimal);
            foreach (PozycjaVatEnova poz in pozycjaVatEnovaBindingSource.List)
            {
                wartosc += poz.KwotaBrutto;
            }

            wartoscEdit.Text = wartosc.ToString("F");
        }

        protected virtual void OnSetScanSource() { }

        protected virtual void OnSetScanSourcePoz(PozycjaVatEnova poz)
        {
        }

        /// <summary>
        /// Shows 1-based row numbers in the indicator column. Negative handles, which are not data
        /// rows, keep their default text.
        /// </summary>
        private void PozycjeView_CustomDrawRowIndicator_1(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// Builds an invoice from the editors. Only the net amount and the rate are copied per
        /// position, with no VAT amount. Payment is blank with its flag set, and the due date is an
        /// empty TerminClass.
        /// </summary>
        protected override Faktura NewFaktura()
        {
            Faktura faktura = new Faktura();

            faktura.Kontrahent.NIP = kontrahentInput.SelectedKnt.NIP;
            faktura.Kontrahent.Kod = kontrahentInput.SelectedKnt.Akronim;
            faktura.Data.Data = dataWystawieniaEdit.DateTime.ToString("dd-MM-yyyy");
            faktura.NrFaktury.NrFaktury = nrFvatEdit.Text;
            faktura.Platnosc.Platnosc = "";
            faktura.Platnosc.FlagaPlatnosc = true;
            faktura.PozycjeFvat = null;
            faktura.PozycjeFvat = new DalreFen.DaneFaktury.PozycjeFvat();
            // The invoice counts as a correction whenever the corrected-document editor has any
            // text.
            faktura.IsKorekta = !string.IsNullOrEmpty(korekdaDoEdit.Text);
            faktura.Termin = new TerminClass() { Name = string.Empty };

            // Works on a snapshot list, so the array size and the loop iterate over the same row
            // count.
            var pozycjaVatEnovaItems = pozycjaVatEnovaBindingSource.List.Cast<PozycjaVatEnova>().ToList();

            faktura.PozycjeFvat.PozycjaNr = new NrPozycjiClass[pozycjaVatEnovaItems.Count];

            int i = 0;
            foreach (var p in pozycjaVatEnovaItems)
            {
                faktura.PozycjeFvat.PozycjaNr[i] = new NrPozycjiClass()
                {
                    LpPozycji = i + 1,
                    KwotaNetto = p.KwotaNetto
                };

                // Rows without a chosen rate keep a null StawkaVat; otherwise the rate's Wartosc
                // is stored as text.
                if (p.StawkaVat != null)
                {
                    faktura.PozycjeFvat.PozycjaNr[i].StawkaVat = p.StawkaVat.Wartosc.ToString();
                }

                i++;
            }

            return faktura;
        }

        private void GroupControl3_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            // Buttons are dispatched by Tag, so a button without a Tag does nothing.
            if (e.Button.Properties.Tag == null) return;

            if (e.Button.Properties.Tag.ToString() == "KntList")
            {
                var dlg = new ListaKntDialog(Enova.KontrahenciList);
                dlg.ShowDialog();
            }
        }

        private void KontrahentEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null) return;

            if (e.Button.Tag.ToString() == "AddKnt")
            {
                CreateKontrahent();
            }
        }

        /// <summary>
        /// SetPlatnoscButton comes first so the new-payment button matches the register type.
        /// Setting EditValue to 0 preselects the entry keyed 0 in each lookup.
        /// </summary>
        public override void LoadDataSources()
        {
            SetPlatnoscButton();

            stawkaVatItem.DataSource = Enova.NazwyStawekVat;
            stawkaVatItem.ForceInitialize();

            rodzajPodmiotuEdit.Properties.DataSource = Enova.RodzajPodmiotu;
            rodzajPodmiotuEdit.Properties.ForceInitialize();
            rodzajPodmiotuEdit.EditValue = 0;

            statusPomiotuEdit.Properties.DataSource = Enova.StatusPodmiotu;
            statusPomiotuEdit.Properties.ForceInitialize();
            statusPomiotuEdit.EditValue = 0;

            sposobZaplatyItem.DataSource = Enova.SposobZaplaty;
            sposobZaplatyItem.ForceInitialize();

            ewidencjaSpItem.DataSource = Enova.EwidencjeSP;
            ewidencjaSpItem.ForceInitialize();

            kontrahentInput.SetKontrahentSource(Enova.KontrahenciList);
            kontrahentInput.Init(program, gus);

            kodyJpkInput.Init(program);

            grupaItem.DataSource = Enova.GrupyPoz;
            grupaItem.ForceInitialize();

            // Processes pending window messages so the form can repaint after the bindings are
            // initialised.
            Application.DoEvents();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            DeletePozycja();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            AddPozycja();
        }

        private void BaseEnovaControl_Load(object sender, EventArgs e)
        {
            LoadPozycjeView(pozycjeGrid);
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            ControlEnter(sender, e);
        }

        /// <summary>
        /// Purchase documents hide the two sales-only columns and sales documents hide the
        /// deduction column; any other type leaves every column visible.
        /// </summary>
        protected void SetTypDocument(TypRejestru typ)
        {
            switch (typ)
            {
                case TypRejestru.Zakup:
                    {
                        colNss.Visible = false;
                        colPsd.Visible = false;
                    }
                    break;

                case TypRejestru.Sprzedaz:
                    {
                        colOdliczenia.Visible = false;
                    }
                    break;
            }
        }

        protected void SetOdliczeniaSource(List<DaneClass> odliczenia_source)
        {
            odliczeniaItem.DataSource = odliczenia_source;
            odliczeniaItem.ForceInitialize();
        }

        protected void SetRodzajSource(List<DaneClass> rodzaj)
        {
            rodzajItem.DataSource = rodzaj;
            rodzajItem.ForceInitialize();
        }

        protected void SetOpisySource(List<string> source)
        {
            // AddRange appends, so calling this twice lists each description twice.
            opisEdit.Properties.Items.AddRange(source);
        }

        protected void SetPowstanieObowSource(List<DaneIdKodClass> source, object _default)
        {
            powstanieObowEdit.Properties.DataSource = source;
            powstanieObowEdit.Properties.ForceInitialize();
            powstanieObowEdit.EditValue = _default;
        }

        /// <summary>
        /// A new arrival date overwrites the register, issue and entry dates, including any the
        /// user typed earlier.
        /// </summary>
        private void DataWplywuEdit_EditValueChanged(object sender, EventArgs e)
        {
            DateTime data_wplywu = dataWplywuEdit.DateTime;

            dataEwidencjiEdit.DateTime = data_wplywu;
            dataWystawieniaEdit.DateTime = data_wplywu;
            dataZaewidencjonowaniaEdit.DateTime = data_wplywu;
        }

        private void DefinicjaEdit_EditValueChanged(object sender, EventArgs e)
        {
            var definicja_item = definicjaEdit.GetSelectedDataRow() as DaneIdKodClass;

            if (definicja_item == null)
                return;

            numerEdit.Text = Enova.GetDocumentNumerFromDef(definicja_item);
        }

        /// <summary>
        /// A new issue date sets the operation date and overwrites the due date of every payment
        /// row, including one taken from the scan.
        /// </summary>
        private void DataWystawieniaEdit_EditValueChanged(object sender, EventArgs e)
        {
            dataOperacjiEdit.DateTime = dataWystawieniaEdit.DateTime;
            foreach (var item in platnoscItemBindingSource.List)
            {
                ((PlatnoscItem)item).Termin = dataWystawieniaEdit.DateTime;
            }
        }

        /// <summary>
        /// The item's Tag chooses the payment kind; see NewPlatnosc for the accepted values.
        /// </summary>
        private void ZobNalBtn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NewPlatnosc(e.Item.Tag.ToString());
        }

        private void NewPlatnosc(string k)
        {
            var item = new PlatnoscItem();

            // Only "zobowiazanie" and "naleznosc" set a kind; any other value leaves Rodzaj at its
            // default.
            switch (k)
            {
                case "zobowiazanie":
                    item.Rodzaj = PlatnoscRodzaj.Zobowiazanie;
                    break;

                case "naleznosc":
                    item.Rodzaj = PlatnoscRodzaj.Naleznosc;
                    break;
            }

            // New payments start with the "gotówka" method and its register when that method
            // exists; no default register is applied here, unlike in SetScanSource.
            item.SposobZaplaty = Enova.SposobZaplaty.FirstOrDefault(q => q.Nazwa.ToLower().Equals("gotówka"));
            if (item.SposobZaplaty != null)
                item.EwidencjaSP = Enova.SearchEwidencjaSPBySposobZapl(item.SposobZaplaty.Wartosc);

            platnoscItemBindingSource.Add(item);
        }

        /// <summary>
        /// Other register types leave the button's Tag and Text unchanged.
        /// </summary>
        private void SetPlatnoscButton()
        {
            if (TypRejestru == TypRejestru.Zakup)
            {
                newPlatnoscBtn.Tag = "zobowiazanie";
                newPlatnoscBtn.Text = "Nowy (Zobowiązanie)";
            }
            else if (TypRejestru == TypRejestru.Sprzedaz)
            {
                newPlatnoscBtn.Tag = "naleznosc";
                newPlatnoscBtn.Text = "Nowy (Należność)";
            }
        }

        private void NewPlatnoscBtn_Click(object sender, EventArgs e)
        {
            NewPlatnosc(newPlatnoscBtn.Tag.ToString());
        }

        private void DeletePlanoscBtn_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so nothing is removed.
            if (platnosciView.FocusedRowHandle < 0) return;

            platnoscItemBindingSource.Remove(platnosciView.GetFocusedRow());
        }

        /// <summary>
        /// Only gross, net or VAT edits matter. The total is written into the first payment row
        /// only; any further payment rows keep their amounts.
        /// </summary>
        private void PozycjeView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == colBrutto || e.Column == colNetto || e.Column == colVat)
            {
                if (platnoscItemBindingSource.Count == 0) return;

                var t = platnoscItemBindingSource.List[0] as PlatnoscItem;
                t.Kwota = 0m;

                foreach (PozycjaVatEnova poz in pozycjaVatEnovaBindingSource.List)
                {
                    t.Kwota += poz.KwotaBrutto;
                }

                // The payment grid does not pick up the changed Kwota by itself, so it is
                // refreshed.
                platnosciView.RefreshData();
            }
        }

        /// <summary>
        /// Clearing the corrected-document text drops the chosen document and unlocks the
        /// corrected-number field for manual entry.
        /// </summary>
        private void KorekdaDoEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(korekdaDoEdit.Text))
            {
                korekta_doc = null;
                nrKorygowanegoEdit.Enabled = true;
                nrKorygowanegoEdit.Text = string.Empty;
            }
        }

        /// <summary>
        /// The dialog is opened for today's date and the current register. After OK, the corrected
        /// number comes from the chosen document and is locked so it stays consistent with that
        /// document.
        /// </summary>
        private void KorekdaDoEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var dlg = new DocumentsCorrectDialog(DateTime.Today, Enova, typ_rejestru);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                korekta_doc = dlg.Document;

                korekdaDoEdit.Text = korekta_doc.NumerDokumentu;
                nrKorygowanegoEdit.Text = korekta_doc.Dokument;
                nrKorygowanegoEdit.Enabled = false;
            }
        }

        private void PodlegaVatCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking hides the five listed layout items and checking shows them again.
            LayoutVisibility visibility_if_unchecked = LayoutVisibility.Always;

            if (!podlegaVatCheck.Checked)
            {
                visibility_if_unchecked = LayoutVisibility.Never;
            }

            var to_visibility_change = new List<LayoutControlItem>
            {
                layoutControlItem30, layoutControlItem27,
                layoutControlItem35, layoutControlItem36,
                layoutControlItem31
            };
            to_visibility_change.ForEach(q => q.Visibility = visibility_if_unchecked);
        }

        private void PodzielButton_Click(object sender, EventArgs e)
        {
            DividePozycja();
        }

        public void DivideKategoria()
        {

        }

        public void CreateDekret()
        {
        }

        /// <summary>
        /// The counterparty input gets the initial focus after the base class finishes showing the
        /// view.
        /// </summary>
        public override void AfterShow()
        {
            base.AfterShow();
            kontrahentInput.SetStartFocus();
        }

        protected override void OnContextSet()
        {
            base.OnContextSet();

            // Both child inputs receive the same application context once the base class has set
            // it.
            kontrahentInput.Context = context_app;
            kodyJpkInput.Context = context_app;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base class disposes the
            // control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

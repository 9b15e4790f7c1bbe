/*
 * Loads a scanned invoice into the editing form, manages the grid of VAT line items, and turns the
 * form back into an invoice object and an Optima VAT register entry. SetScanSource copies the
 * scanned fields into the editors while the loading flag is set; KategoriaGridChange and
 * Kategoria2GridChange check that flag and do nothing for an unsaved invoice. Adding, deleting,
 * splitting and category changes all work on the rows in pozycjaClassBindingSource. NewFaktura
 * reads those rows back in list order, and NewDocument asks for confirmations before creating the
 * register entry through AddRejestr and storing its ID and date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;
using MelnoRio;
using Common.Functions;
using CDNRVAT;
using CDNHeal;
using Common.Core.View;
using Common.Scan.View.Inputs;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Data.Items;
using Common.Optima;
using DalreFen.DaneFaktury;
using DevExpress.XtraEditors.Controls;
using Common.Optima.Classes;
using Common.Scan.Classes;
using Meltalix.Data;
using Common.Settings;
using Common.Scan.View.Properties;
using Meltalix.Lang;
using DevExpress.Data;
using Common.UI;
using Common.FK.Items;

namespace Common.Scan.View.ViewControl
{
    public partial class BaseOptimaControl : CoreView, ICoreControl
    {       
        /// <summary>
        /// A null invoice leaves the form untouched. The loading flag stays true until after
        /// base.SetScanSource runs, so category handlers triggered during the fill see it set.
        /// </summary>
        public override void SetScanSource(Faktura faktura)
        {
            if (faktura == null)
                return;

            this.faktura = faktura;
            loading = true;

            // The suffix is appended to the current caption, so each call on the same control adds
            // another copy.
            if (!string.IsNullOrEmpty(WebKatalog))
                dokumentGroup.Text += " [Katalog on-line: " + WebKatalog + "]";
            
            fvatNrEdit.Text = faktura.NrFaktury.NrFaktury;
            // Keeps the scanned number apart from the editor text, which the user can change.
            nr_faktury_old = faktura.NrFaktury.NrFaktury;

            // A red background marks a field whose scanned value is not flagged as confirmed.
            if (!faktura.NrFaktury.FlagaNrFaktury)
                fvatNrEdit.BackColor = System.Drawing.Color.Red;
            
            metodaKasowaCheck.Checked = faktura.MetodaKasowa;

            // NIP takes precedence over the code; if both are empty, no contractor is selected
            // here.
            if (!string.IsNullOrEmpty(faktura.Kontrahent.NIP))
                kontrahentInput.SetSelectedKontahentByNip(faktura.Kontrahent.NIP);
            else if(!string.IsNullOrEmpty(faktura.Kontrahent.Kod))
                kontrahentInput.SetSelectedKontahentByKod(faktura.Kontrahent.Kod);

            // The header category is re-applied only when a contractor object exists and the
            // invoice status is not CurrentInvoiceNotSave.
            if (kontrahentOptima != null && StatusDaneFaktury != Common.Enums.DaneFakturyStatus.CurrentInvoiceNotSave)
            {
                    OnKategoriaChange();      
            }

            if (!string.IsNullOrEmpty(faktura.Platnik))
                platnikEdit.EditValue = faktura.Platnik;

            // A saved category with an accounting-system ID wins over the hint. IdFk must parse as
            // an integer, or Convert.ToInt32 throws.
            if (faktura.Kategoria != null && !faktura.Kategoria.IsNew &&
                !string.IsNullOrEmpty(faktura.Kategoria.IdFk))
            {
                kategoriaEdit.EditValue = Convert.ToInt32(faktura.Kategoria.IdFk);
                kategoriaOpisEdit.Text = faktura.Kategoria.Nazwa; 
            }

            // The hint layout item is hidden when no suggested code exists. Otherwise the
            // suggestion is shown, and it picks the category only when no saved category ID
            // exists.
            if (string.IsNullOrEmpty(faktura.KategoriaEva.Kod))
                kategoriaPodpowiedzLayoutItem.HideToCustomization();
            else
            {
                kategoriaPodpowiedzEdit.Text = faktura.KategoriaEva.Kod;

                if (faktura.Kategoria == null || string.IsNullOrEmpty(faktura.Kategoria.IdFk))
                {
                    popup.KategoriaKod = faktura.KategoriaEva.Kod;
                    popup.KategoriaOpis = faktura.KategoriaEva.Nazwa;

                    // Looks up the first Optima category whose code equals the suggested code.
                    // With no match, only the popup texts are set.
                    var kategoria = Optima.KategorieAll.FirstOrDefault(q => q.Kod == faktura.KategoriaEva.Kod);
                    if (kategoria != null && StatusDaneFaktury != Common.Enums.DaneFakturyStatus.CurrentInvoiceNotSave)
                    {
                        kategoriaEdit.EditValue = kategoria.ID;
                        OnKategoriaChange();
                    }
                }
                    
            }

            // Snapshot taken after every path above that can change the category editor.
            kategoria_old = kategoriaEdit.EditValue;

            if (!string.IsNullOrEmpty(faktura.Rejestr))
                rejestrEdit.Text = faktura.Rejestr;
            
            korektaCheck.Checked = faktura.IsKorekta;
            
            if (!string.IsNullOrEmpty(faktura.KorektaNumer))
                korektaEdit.Text = faktura.KorektaNumer;

            //waluta
            if (faktura.WaluteId != null)
            {                
                walutaEdit.EditValue = faktura.WaluteId;

            }
            else if(!string.IsNullOrEmpty(faktura.Currency))
            {
                var waluta = Optima.Waluty.FirstOrDefault(x => x.Nazwa.Equals(faktura.Currency, StringComparison.CurrentCultureIgnoreCase));
                if (waluta != null)
                    walutaEdit.EditValue = waluta.Wartosc;
            }

            jpkCheck.Checked = faktura.JPK_FA;

            System.DateTime parsedfirstDateTime;

            // The parsed first date is used below as the default for several other dates, whether
            // or not parsing succeeded.
            if (!Converters.ParseDateFirstMonthDay(faktura.Data.Data, out parsedfirstDateTime))
                dataFvatEdit.BackColor = System.Drawing.Color.Red;
                
            dataFvatEdit.EditValue = parsedfirstDateTime;

            //datazakupu
            var datazakupu = parsedfirstDateTime;
            if (faktura.DataDostawy != null && faktura.DataDostawy.DataVal != null)
                datazakupu = (DateTime)faktura.DataDostawy.DataVal;

            // Purchase date priority: explicit purchase date, then delivery date, then invoice
            // date. The next three dates fall back straight to the invoice date.
            dataZakupuEdit.EditValue = !string.IsNullOrEmpty(faktura.DataZakupu) ? Converters.StringToDate(faktura.DataZakupu) : datazakupu;
            dataWystEdit.EditValue = !string.IsNullOrEmpty(faktura.DataWystawienia) ? Converters.StringToDate(faktura.DataWystawienia) : parsedfirstDateTime;
            obowPodatEdit.EditValue = !string.IsNullOrEmpty(faktura.ObowiazekPodatkowy) ? Converters.StringToDate(faktura.ObowiazekPodatkowy) : parsedfirstDateTime;
            prawoDoOdlEdit.EditValue = !string.IsNullOrEmpty(faktura.PrawoDoOdliczenia) ? Converters.StringToDate(faktura.PrawoDoOdliczenia) : parsedfirstDateTime;

            //rozliczVAT                
            rozlDekVatCheck.Checked = DaneFaktury.Status == Common.Enums.DaneFakturyStatus.CurrentInvoiceNotSave ||
                                      DaneFaktury.Status == Common.Enums.DaneFakturyStatus.CurrentInvoicePreviousArchivedDoc
                ? faktura.RozliczajWDeklaracjiVAT
                : true;

            if(faktura.IsCorrect)
                rozlDekVatCheck.Checked = faktura.RozliczajWDeklaracjiVAT;

            // When VAT is settled in the declaration, the scanned period string is used; otherwise
            // the period comes from the invoice date.
            if (faktura.RozliczajWDeklaracjiVAT)
                okresVatEdit.YearMonthString = faktura.OkresVAT;
            else
                okresVatEdit.DataValue = parsedfirstDateTime;
            
            // Without a scanned rate date, the day before the invoice date is used. For example,
            // an invoice dated the 10th gives the 9th.
            if (!string.IsNullOrEmpty(faktura.DataKursu))
                dataKursuEdit.DateTime  = Converters.StringToDate(faktura.DataKursu);
            else
                dataKursuEdit.DateTime = parsedfirstDateTime.AddDays(-1);

            //forma płatności
            if (faktura.Platnosc.FlagaPlatnosc)
            {
                // Compares lowercased item text with the scanned payment form; the first match
                // wins. With no match the selection is unchanged.
                for (int n = 0; n < formaPlatnosciEdit.Properties.Items.Count; n++)
                {
                    if (formaPlatnosciEdit.Properties.Items[n].ToString().ToLower() == faktura.Platnosc.Platnosc.ToLower())
                    {
                        formaPlatnosciEdit.SelectedIndex = n;
                        break;
                    }
                }
            }

            if (!faktura.Platnosc.FlagaPlatnosc)
                formaPlatnosciEdit.BackColor = System.Drawing.Color.Red;

            //termin
            terminEdit.EditValue = parsedfirstDateTime;
            // The due date defaults to the invoice date. With no scanned due date, the field is
            // marked red and the days count is set to 0.
            if (faktura.Termin.DataVal != null)
                terminEdit.EditValue = faktura.Termin.DataVal;
            else
            {
                terminEdit.BackColor = System.Drawing.Color.Red;
                dniEdit.EditValue = 0;
            }

            nrRejEdit.Text = faktura.NumerRejestracyjny.Text;

            platnoscVatwPlnCheck.Checked = faktura.PlatnoscVatPLN;

            // Checks the raw date value separately from the parse result above; either one can
            // mark the field red.
            if (faktura.Data.DataVal == null)
                dataFvatEdit.BackColor = System.Drawing.Color.Red;

            //podzielna płatność
            podzielnaPlatnoscCheck.Checked = faktura.MPP;

            rodzajTransEdit.EditValue = faktura.Export;

            //odwrócone obciążenie
            ValuesItems oboItem = faktura.Items.FirstOrDefault(q => q.Name == "OO");
            if (oboItem != null)
                odwObcCheck.Checked = Convert.ToBoolean(oboItem.Item);

            //podzielna płatność
            var mppItem = faktura.Items.FirstOrDefault(q => q.Name == podzielnaPlatnoscCheck.Name);
            if (mppItem != null)
                podzielnaPlatnoscCheck.Checked = Convert.ToBoolean(mppItem.Item);

            //kody jpk
            kodyJpkInput.SelectItemsByKod(faktura.KodyJpkVAT.Select(a => a.Text).ToList());

            //pozycje FVAT                            
            base.SetScanSource(faktura);

            loading = false;
        }

        /// <summary>
        /// Shows 1-based row numbers in the indicator column; negative handles, such as group or
        /// new-item rows, keep their default text.
        /// </summary>
        private void PozycjeView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// The new row takes the header category. KategoriaGridChange runs before the row is added
        /// and may split it. In that case the split copy enters the list first, and the new row is
        /// added after it.
        /// </summary>
        public void AddPozycja()
        {
            var poz = new PozycjaClass(Optima);
            KategoriaKodOpisClass kat = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
            if (kat != null)
            {
                poz.Kategoria = kat.Kod;
                KategoriaGridChange(poz, false);
            }

            pozycjaClassBindingSource.Add(poz);
        }

        /// <summary>
        /// Acts on the focused row and removes it only after a Yes answer.
        /// </summary>
        public void DeletePozycja()
        {
            PozycjaClass poz = pozycjeView.GetFocusedRow() as PozycjaClass;
            if (poz == null)
                return;

            if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest) == DialogResult.Yes)
            {
                pozycjaClassBindingSource.Remove(poz);
            }
        }

        private void PodzielButton_Click(object sender, EventArgs e)
        {
            DividePozycja();
        }

        /// <summary>
        /// The guard checks the selected row count, but the split is applied to the focused row,
        /// always at 50%.
        /// </summary>
        public void DividePozycja()
        {
            if (pozycjeView.SelectedRowsCount <= 0)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_position_to_divide);
                return;
            }

            PodzielPozycje(pozycjeView.GetFocusedRow() as PozycjaClass, 50, true);
        }

        /// <summary>
        /// Splits one row into two by percent. A row already marked as split is refused, with a
        /// message only when show_mgs is true.
        /// </summary>
        protected void PodzielPozycje(PozycjaClass poz, decimal percent, bool show_mgs)
        {
            if (poz == null)
                return;

            if (poz.Podzielono)
            {
                if (show_mgs)
                    CommonDialogs.MessageBoxInfo(MainLang.position_divided);

                return;
            }

            else
            {
                decimal kwotaNettoDzielona = poz.KwotaNetto;
                decimal kwotaVatDzielona = poz.KwotaVat;

                // Turns the percentage into a factor; for example, 50 becomes 0.5.
                decimal _percent = percent / 100;

                // The VAT part is rounded to two decimals with midpoint away from zero, as the net
                // part (banker's rounding). Example: VAT 23.45 at 50% gives 11.73 (11.725 rounds
                // up), net 101.99 gives 51.00 (50.995 rounds to even).
                poz.KwotaVat = Math.Round(poz.KwotaVat * _percent, 2, MidpointRounding.AwayFromZero);
                poz.KwotaNetto = Math.Round(poz.KwotaNetto * _percent, 2);

                // Set before Clone so the copy is marked as split too. This makes any later split
                // request on either row return early, including the one KategoriaGridChange may
                // make on the copy below.
                poz.Podzielono = true;

                poz.OdliczeniaID = 1;

                PozycjaClass poz2 = (PozycjaClass)poz.Clone();
                // The copy's net is the remainder, so both nets add up to the original. For
                // example, 101.99 split at 50% gives 51.00 and 50.99.
                poz2.KwotaNetto = kwotaNettoDzielona - poz.KwotaNetto;
                KategoriaGridChange(poz2, false);

                // Assigned after KategoriaGridChange, so it replaces any deduction ID that call
                // took from the category.
                poz2.OdliczeniaID = 0;
                // Makes the two VAT parts sum exactly to the original VAT, whatever the rounding
                // did. Example: original VAT 23.45 split 50% gives clone 11.73 and first row 11.72.
                poz.KwotaVat = kwotaVatDzielona - poz2.KwotaVat;

                pozycjaClassBindingSource.Add(poz2);
            }
        }

        private void DeletePozButton_Click(object sender, EventArgs e)
        {
            DeletePozycja();
        }

        private void DodajPozButton_Click(object sender, EventArgs e)
        {
            AddPozycja();
        }

        /// <summary>
        /// Resolves the row's category code in Optima and copies the category's code, description,
        /// purchase type, optional VAT rate, deduction ID and KPIR column onto the row. Any
        /// exception, including an unknown code, clears the code and description. Values assigned
        /// before the failure stay on the row.
        /// </summary>
        protected void KategoriaGridChange(PozycjaClass poz, bool with_stVat)
        {
            try
            {
                // Does nothing while an unsaved invoice is loading, so scanned rows keep their
                // values.
                if (loading && StatusDaneFaktury == Common.Enums.DaneFakturyStatus.CurrentInvoiceNotSave)
                    return;

                IKategoria kategoria = Optima.GetKategoria(poz.Kategoria);
                if (kategoria == null)
                    throw new Exception();

                poz.Kategoria = kategoria.Kod;
                poz.KategoriaOpis = kategoria.Opis;

                if (kategoria.RodzajZakupu > 0)
                    poz.RodzajID = kategoria.RodzajZakupu;

                //Stawka vat
                if (with_stVat && !string.IsNullOrEmpty(kategoria.StawkaVat) && !loading)
                {
                    var st = Optima.NazwyStawekVat.FirstOrDefault(q => q.Nazwa == kategoria.StawkaVat);
                    if (st != null)
                        poz.IdStawka = st.ID;
                }

                //Dzielenie odliczeń
                if (kategoria.PodzielOdliczenia == 1 && odwzorowanie_kategorii)
                    PodzielPozycje(poz, kategoria.PodzielOdliczeniaProcent, false);

                DaneClass kolumna = null;
                //Kolumna KPR
                if (typ_rejestru == Common.Enums.TypRejestru.Zakup)
                {
                    // Purchase registers take the deduction ID and KPIR column from the purchase
                    // column list; sales registers use the sales list.
                    poz.OdliczeniaID = kategoria.Odliczenia;
                    kolumna = Optima.GetItemDaneClass(Optima.KolumnyKPRZakup, kategoria.KolumnaKPIR);

                }
                else if (typ_rejestru == Common.Enums.TypRejestru.Sprzedaz)
                    kolumna = Optima.GetItemDaneClass(Optima.KolumnyKPRSprzedaz, kategoria.KolumnaKPIR);

                // The column ID is copied only when the looked-up entry's value is not
                // Int32.MinValue.
                if (kolumna.Wartosc != Int32.MinValue)
                    poz.KolumnaID = kategoria.KolumnaKPIR;

                //np
                if (kontrahentOptima?.PodatekVAT == 0 && typ_rejestru == Common.Enums.TypRejestru.Zakup)
                {
                    var st = Optima.NazwyStawekVat.FirstOrDefault(x => x.Nazwa == "NP");
                    if (st != null)
                        poz.IdStawka = st.ID;
                }

                pozycjeGrid.RefreshDataSource();
            }
            catch
            {
                poz.Kategoria = string.Empty;
                poz.KategoriaOpis = string.Empty;
            }
        }

        /// <summary>
        /// Same lookup as KategoriaGridChange for the second category, but only the code and
        /// description are set. A failed lookup clears both.
        /// </summary>
        public void Kategoria2GridChange(PozycjaClass poz)
        {
            try
            {
                if (loading && StatusDaneFaktury == Common.Enums.DaneFakturyStatus.CurrentInvoiceNotSave)
                    return;

                IKategoria kategoria = Optima.GetKategoria(poz.Kategoria2);
                if (kategoria == null)
                    throw new Exception();

                poz.Kategoria2 = kategoria.Kod;
                poz.KategoriaOpis2 = kategoria.Opis;
            }
            catch
            {
                poz.Kategoria2 = string.Empty;
                poz.KategoriaOpis2 = string.Empty;
            }
        }

        /// <summary>
        /// Builds a new invoice purely from the editor values and grid rows. It marks the invoice,
        /// NIP and payment form as correct and confirmed.
        /// </summary>
        protected override DalreFen.DaneFaktury.Faktura NewFaktura()
        {
            DalreFen.DaneFaktury.Faktura faktura = new DalreFen.DaneFaktury.Faktura();
            faktura.IsCorrect = true;
            faktura.Kontrahent.NIP = kontrahentInput.SelectedKnt.NIP;
            faktura.Kontrahent.Kod = kontrahentInput.SelectedKnt.Akronim;
            faktura.Kontrahent.FlagaNip = true;

            if (platnikEdit.EditValue != null)
                faktura.Platnik = platnikEdit.EditValue.ToString();

            KategoriaKodOpisClass kat = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
            if (kat != null)
            {
                faktura.Kategoria = new DalreFen.DaneFaktury.KategoriaClass();
                faktura.Kategoria.Kod = kat.Kod;
                faktura.Kategoria.Nazwa = kat.Opis;
                faktura.Kategoria.IdFk = kat.ID.ToString();
            }

            faktura.Rejestr = rejestrEdit.Text;
            faktura.NrFaktury.NrFaktury = fvatNrEdit.Text;
            faktura.NumerRejestracyjny.Text = nrRejEdit.Text;
            faktura.IsKorekta = korektaCheck.Checked;
            faktura.KorektaNumer = korektaEdit.Text;

            if (walutaEdit.EditValue != null)
                faktura.WaluteId = walutaEdit.EditValue;

            if (dataKursuEdit.EditValue != null)
                faktura.DataKursu = Converters.DateToString(dataKursuEdit.DateTime);

            faktura.JPK_FA = jpkCheck.Checked;
            faktura.MetodaKasowa = metodaKasowaCheck.Checked;

            // The invoice date and due date use the culture-dependent short date format, while the
            // other dates go through Converters.DateToString.
            faktura.Data.Data = dataFvatEdit.DateTime.ToShortDateString();
            faktura.DataZakupu = Converters.DateToString(dataZakupuEdit.DateTime);
            faktura.DataWystawienia = Converters.DateToString(dataWystEdit.DateTime);
            faktura.ObowiazekPodatkowy = Converters.DateToString(obowPodatEdit.DateTime);
            faktura.PrawoDoOdliczenia = Converters.DateToString(prawoDoOdlEdit.DateTime);
            faktura.RozliczajWDeklaracjiVAT = rozlDekVatCheck.Checked;
            faktura.OkresVAT = Converters.DateToString(okresVatEdit.DataValue);

            faktura.Platnosc.Platnosc = formaPlatnosciEdit.Text;
            faktura.Platnosc.FlagaPlatnosc = true;

            faktura.Export = ((DaneClass)rodzajTransEdit.GetSelectedDataRow()).Wartosc;

            faktura.MPP = podzielnaPlatnoscCheck.Checked;
            faktura.PlatnoscVatPLN = platnoscVatwPlnCheck.Checked;

            faktura.Termin = new DalreFen.DaneFaktury.TerminClass();
            faktura.Termin.Name = terminEdit.DateTime.ToShortDateString();
            faktura.Zaplacono = zaplaconoCheck.Checked;

            // Written under the same names SetScanSource reads back, so a round trip keeps both
            // flags.
            faktura.Items.Add(new ValuesItems { Name = "OO", Item = odwObcCheck.Checked });
            faktura.Items.Add(new ValuesItems { Name = podzielnaPlatnoscCheck.Name, Item = podzielnaPlatnoscCheck.Checked });
            
            foreach (KodJPKVatItem item in kodyJpkInput.SelectedKodyJpk)
            {
                faktura.KodyJpkVAT.Add(new KodJpkVatClass { Text = item.Kod });
            }

            faktura.PozycjeFvat = new DalreFen.DaneFaktury.PozycjeFvat();
            // Copies the rows first; positions are numbered from 1 in list order, so three rows
            // get 1, 2 and 3.
            List<PozycjaClass> pozycjeList = pozycjaClassBindingSource.List.Cast<PozycjaClass>().ToList();
            faktura.PozycjeFvat.PozycjaNr = new DalreFen.DaneFaktury.NrPozycjiClass[pozycjeList.Count];

            int j = 0;

            foreach (var pozycja in pozycjeList)
            {
                faktura.PozycjeFvat.PozycjaNr[j] = new DalreFen.DaneFaktury.NrPozycjiClass();
                faktura.PozycjeFvat.PozycjaNr[j].LpPozycji = j + 1;
                faktura.PozycjeFvat.PozycjaNr[j].KwotaNetto = pozycja.KwotaNetto;
                faktura.PozycjeFvat.PozycjaNr[j].KwotaVat = pozycja.KwotaVat;
                faktura.PozycjeFvat.PozycjaNr[j].Kategoria = pozycja.Kategoria;
                faktura.PozycjeFvat.PozycjaNr[j].KategoriaOpis = pozycja.KategoriaOpis;
                faktura.PozycjeFvat.PozycjaNr[j].KolumnaKPR = pozycja.KolumnaID;
                faktura.PozycjeFvat.PozycjaNr[j].OdlcizeniaVatId = pozycja.OdliczeniaID;
                faktura.PozycjeFvat.PozycjaNr[j].RodzajZakupId = pozycja.RodzajID;
                faktura.PozycjeFvat.PozycjaNr[j].StawkaVatId = pozycja.IdStawka.ToString();

                // Rate value and mobile rate are written only when the row has a rate object; the
                // rate ID is always written as text.
                if (pozycja.StawkaVat != null)
                {
                    faktura.PozycjeFvat.PozycjaNr[j].StawkaVat = pozycja.StawkaVat.Wartosc.ToString();
                    faktura.PozycjeFvat.PozycjaNr[j].StawkaVatMob = pozycja.StawkaVatMob;
                }
                faktura.PozycjeFvat.PozycjaNr[j].Podzielono = pozycja.Podzielono;
                j++;
            }

            return faktura;
        }

        /// <summary>
        /// Applies the given header category to every row not marked as split; split rows keep
        /// their own categories. The loop runs over a copy because KategoriaGridChange can add
        /// split rows to the list.
        /// </summary>
        protected void OnKategoriaChange(KategoriaKodOpisClass kategoria)
        {
            foreach (var item in pozycjaClassBindingSource.List.Cast<PozycjaClass>().ToList())
            {
                if(!item.Podzielono)
                {
                    item.Kategoria = kategoria.Kod;
                    KategoriaGridChange(item, false);
                    pozycjeFakturyControl1.ChangeCategory(item);
                }                        
            }
        }

        /// <summary>
        /// Returns true only after a register entry is created. A declined question, a null entry
        /// or any exception returns false.
        /// </summary>
        public bool NewDocument()
        {
            try
            {
                // The duplicate check runs only in edit mode, by invoice number and contractor
                // NIP; answering No stops the save.
                if (edit && Optima.DocumetnExist(NumerFaktury, KontrahentNIP))
                {
                    if (CommonDialogs.MessageBoxYesNo(MainLang.doc_name_exist_fk_quest) == DialogResult.No)
                        return false;
                }

                if (RozliczajVAT)//deklaracja VAT
                {
                    // Compares only year and month of the VAT period with the working period; a
                    // mismatch asks before continuing.
                    if (OkresVat.Year != okres_roboczy.Year || OkresVat.Month != okres_roboczy.Month)
                    {
                        if (CommonDialogs.MessageBoxYesNo(MainLang.doc_date_no_period_quest) == DialogResult.No)
                            return false;
                    }
                    
                }

                Cursor.Current = Cursors.WaitCursor;
                MelnoRio.AdoSession ADOSession = Optima.CreateAdoSession();

                CDNRVAT.VAT vat = AddRejestr(ADOSession);
                if (vat == null)
                    return false;

                // ID and entry date are read through the IVAT interface and kept for later use by
                // the control.
                id_wpis = ((CDNRVAT.IVAT)vat).ID.ToString();
                data_dokumentu = ((CDNRVAT.IVAT)vat).DataZap;

                return true;
            }
            catch (COMException exc)
            {
                // COM errors show the inner message when there is one, otherwise the outer
                // message, followed by the Optima message ID derived from the error code.
                if (exc.InnerException != null)
                    CommonDialogs.MessageBoxError(MainLang.error + " Optima: " + exc.InnerException.Message + "\n" + OptimaClass.ToOptimaMessageId(exc.ErrorCode));
                else
                    CommonDialogs.MessageBoxError(MainLang.error + " Optima: " + exc.Message + "\n" + OptimaClass.ToOptimaMessageId(exc.ErrorCode));

                return false;
            }
            catch (Exception exc)
            {
                CommonDialogs.MessageBoxError(exc);

                return false;
            }
        }
    }
}

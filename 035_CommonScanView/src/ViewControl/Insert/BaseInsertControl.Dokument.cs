/*
 * Runs the VAT document entry form: it loads lookup sources, checks the form and starts a new
 * document, and edits the grid of VAT positions by adding, deleting and splitting rows. It can
 * also fill the form from a VAT register record read from the database, copying header fields, JPK
 * markings, positions and VAT correction settings, after first switching the form to read-only.
 * Editor event handlers keep dependent dates, the settlement month and year, and the payment-term
 * fields in step. The korekta_control field is rebuilt by AddKorektaControl and read by
 * KorektaVoid and GetDataFromFK, and it stays null unless the ordinary correction option is
 * ticked. Subclasses add their own behaviour through virtual hooks such as OnNewDocument,
 * OnCheckForm, OnGetDataFromFK and OnData1Changed.
 */
using Common.Core;
using Common.Enums;
using Common.FK.Items;
using Common.Insert.Classes;
using Common.Insert.DB.V173;
using Common.Scan.Classes;
using Common.Scan.View.ViewControl.Insert.Korekta;
using Common.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB.Model;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.ViewControl.Insert
{
    public partial class BaseInsertControl : CoreView, ICoreControl
    {
        public void DeletePozycja()
        {
            // Only the focused row is removed, even if more rows are selected, and only after the
            // user answers Yes. Removing it from the binding source also takes it out of the grid.
            PozycjaVat row = pozycjeView.GetFocusedRow() as PozycjaVat;

            if (row != null)
            {
                if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest) == DialogResult.Yes)
                {
                    pozycjaVatBindingSource.Remove(row);
                }
            }
        }

        public void DividePozycja()
        {
            // The selection count only guards against an empty grid. The row that is split is
            // always the focused one.
            if (pozycjeView.SelectedRowsCount <= 0)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_position_to_divide);
                return;
            }

            PozycjaVat poz = pozycjeView.GetFocusedRow() as PozycjaVat;

            if (poz == null) { return; }

            // Podzielono is set on both halves below, so neither half can be split again by this
            // overload.
            if (poz.Podzielono) return;

            // The original amounts are kept so the new row can take the exact remainder, which
            // makes the two rows always add up to the original net and VAT.
            decimal kwotaNetto = poz.KwotaNetto;
            decimal kwotaVat = poz.KwotaVat;


            // The VAT half is rounded to two decimals as the net half; e.g. VAT 23.45 gives 11.73
            // here and 11.72 on the new row, net 100.01 gives 50.00 and 50.01 (banker's rounding
            // on the midpoint, VAT's midpoint away from zero).
            poz.KwotaVat = Math.Round(poz.KwotaVat / 2, 2, MidpointRounding.AwayFromZero);
            poz.KwotaNetto = Math.Round(poz.KwotaNetto / 2, 2);

            // The new row is a clone of the focused row, so it starts with the same rate, type and
            // other values before its amounts and rate are changed.
            PozycjaVat newPoz = new PozycjaVat(Insert.NazwyStawekVat);
            newPoz = (PozycjaVat)poz.Clone();

            newPoz.KwotaNetto = kwotaNetto - poz.KwotaNetto;

            // The rate name is compared in upper case, so a rate named "npo" or "Npo" also
            // matches. If no such rate exists, the new row keeps the rate cloned from the
            // original.
            var npo = Insert.NazwyStawekVat.FirstOrDefault(p => p.Nazwa.ToUpper() == "NPO");

            if (npo != null)
            {
                newPoz.IdStawka = npo.ID;
            }


            newPoz.KwotaVat = kwotaVat - poz.KwotaVat;

            poz.Podzielono = true;
            newPoz.Podzielono = true;

            pozycjaVatBindingSource.Add(newPoz);
        }

        /// <summary>
        /// procent_23 is the percentage of the amounts that stays on the focused row, and the rest
        /// goes to a new row. For example, 60 gives div 0.6, so net 100.00 becomes 60.00 here and
        /// 40.00 on the new row, and VAT 23.00 becomes 13.80 and 9.20. Unlike the parameterless
        /// overload, it neither reads nor sets Podzielono.
        /// </summary>
        public void DividePozycja(decimal procent_23)
        {
            if (pozycjeView.SelectedRowsCount <= 0)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_position_to_divide);
                return;
            }

            PozycjaVat poz = pozycjeView.GetFocusedRow() as PozycjaVat;

            if (poz == null) { return; }

            decimal kwotaNetto = poz.KwotaNetto;
            decimal kwotaVat = poz.KwotaVat;

            decimal div = procent_23 / 100;


            // VAT is rounded to two decimals with midpoint away from zero, while net uses the
            // two-decimal default, which is banker's rounding.
            poz.KwotaVat = Math.Round(poz.KwotaVat * div, 2, MidpointRounding.AwayFromZero);
            poz.KwotaNetto = Math.Round(poz.KwotaNetto * div, 2);

            PozycjaVat newPoz = new PozycjaVat(Insert.NazwyStawekVat);
            newPoz = (PozycjaVat)poz.Clone();

            // The new row gets the remainder of the saved originals, not its own rounded share, so
            // the two rows always add up exactly.
            newPoz.KwotaNetto = kwotaNetto - poz.KwotaNetto;

            var npo = Insert.NazwyStawekVat.FirstOrDefault(p => p.Nazwa.ToUpper() == "NPO");

            if (npo != null)
            {
                newPoz.IdStawka = npo.ID;
            }


            newPoz.KwotaVat = kwotaVat - poz.KwotaVat;

            pozycjaVatBindingSource.Add(newPoz);
        }

        public void CheckZagraniczna()
        {
        }

        /// <summary>
        /// The base version creates nothing and returns false. NewDocument returns this result
        /// after it has checked the date and the register.
        /// </summary>
        protected virtual bool OnNewDocument(Common.Insert.Classes.EwidencjaItem ewidencja) { return false; }

        protected void KorektaVoid(RejestrVatInsertItem rvat)
        {
            // When no correction control exists, KorygowanieVAT is left unchanged on rvat.
            if (korekta_control == null)
                return;

            rvat.KorygowanieVAT = korektaVatCheck.Checked;

            if (!korektaVatCheck.Checked)
            {
                return;
            }

            // The exact type is compared, so a subclass of ZwyklyControl would not have its dates
            // copied.
            if (korekta_control.GetType() == typeof(ZwyklyControl))
            {
                ZwyklyControl control = (ZwyklyControl)korekta_control;

                rvat.TerminKorekty = control.TerminKorektyVat;
                rvat.DataZaplaty = control.DataZaplaty;
            }
        }

        protected virtual bool DocumentValid(RejestrVatInsertItem rvat)
        {
            // A document counts as a duplicate when it has the same number and the same
            // counterparty ID. rvat.Podmiot must therefore be set before this is called. Answering
            // Yes lets the duplicate through.
            if (Insert.DocumentExist(rvat.NumerDokumentu, rvat.Podmiot.ID))
            {
                if (CommonDialogs.MessageBoxYesNo(MainLang.doc_name_exist_fk_quest) == DialogResult.No)
                {
                    return false;
                }
            }

            return true;
        }

        public bool NewDocument()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Year and month are both compared, so a working period in month 3 with an issue
                // date in month 2 of the same year asks the user, and so does the same month in
                // another year.
                if (dataWystawieniaEdit.DateTime.Year != okres_roboczy.Year || dataWystawieniaEdit.DateTime.Month != okres_roboczy.Month)
                {
                    if (CommonDialogs.MessageBoxYesNo(MainLang.doc_date_no_period_quest) == DialogResult.No)
                    {
                        return false;
                    }
                }

                EwidencjaItem selected = ewidencjaEdit.GetSelectedDataRow() as EwidencjaItem;

                if (selected == null)
                {
                    CommonDialogs.MessageBoxError(MainLang.select_ewidencja);
                    return false;
                }

                // Every check above that fails returns false before this hook runs. Exceptions
                // from the hook are caught below, logged, shown, and turned into false.
                return OnNewDocument(selected);
            }
            catch (Exception ex)
            {
                Common.Core.ErrorsLog.AddErrorLog(ex);
                CommonDialogs.MessageBoxError(ex);
                return false;
            }
        }

        public override void LoadDataSources()
        {
            // ForceInitialize on the repository items and the lookup makes them take their new
            // data sources at once, before the grid and the editors display values through them.
            opisEdit.Properties.Items.AddRange(Insert.OpisyList);

            stawkaVatItem.DataSource = Insert.NazwyStawekVat;
            stawkaVatItem.ForceInitialize();

            kategoriaEdit.Properties.DataSource = Insert.KategorieList;
            kategoriaEdit.Properties.ForceInitialize();

            kontrahentItemBindingSource.DataSource = Insert.KontrahenciList;
            kontrahentInput.SetKontrahentSource(Insert.KontrahenciList);

            // The counterparty list is given to both the binding source and the input control, and
            // only then is the input initialised.
            kontrahentInput.Init(program, gus);

            kodyJpkInput.Init(program);
        }

        protected void SetRodzajItemSource(List<DaneClass> source)
        {
            rodzajItem.DataSource = source;
            rodzajItem.ForceInitialize();
        }

        protected virtual void OnGetDataFromFK(vat__EwidVAT rVat)
        {
        }

        public virtual void GetDataFromFK(DaneFaktury dane_fvat)
        {
            // The form is made read-only before the record is looked up, so it stays read-only
            // even when no record is found and the method returns early.
            SetReadOnly();

            // A new database context is opened for each call and disposed when the block ends,
            // including on the early return.
            using (Entities vatent = new Entities(Insert.ConnectionString))
            {
                // The record's numeric ID is turned into text to match the string ID carried by
                // dane_fvat. If there is no match, the form is left unfilled.
                vat__EwidVAT rVat = vatent.vat__EwidVAT.FirstOrDefault(r => r.ev_Id.ToString() == dane_fvat.IdDokProgramFK);

                if (rVat == null) { return; }
       
                // The counterparty is chosen by its ID when the record has one, and otherwise by
                // its NIP.
                if (rVat.ev_IdKh != null)
                {
                    kontrahentInput.SetSelectedKontahent((int)rVat.ev_IdKh);
                }
                else
                {
                    kontrahentInput.SetSelectedKontahentByNip(rVat.ev_NIPKh);
                }

                kontrahentInput.ReadOnly();

                fvatNrEdit.Text = rVat.ev_NrDokumentu;

                ewidencjaEdit.EditValue = rVat.ev_IdTypuEwidVAT;

                // The stored flag means "posted", and the check box means the opposite, so the
                // value is negated.
                niePodlegaKsiegowaniuCheck.Checked = !rVat.ev_Ksiegowany;

                opisEdit.Text = rVat.ev_Opis;

                dataOtrzymaniaEdit.DateTime = rVat.ev_DataWpisu;
                dataWystawieniaEdit.DateTime = rVat.ev_DataSZ;
                // A null delivery date leaves the purchase date the receipt date set above; the
                // other nullable dates are checked the same way.
                if (rVat.ev_DataZakDostawy != null)
                {
                    dataZakupuEdit.DateTime = (DateTime)rVat.ev_DataZakDostawy;
                }

                if (rVat.ev_IdKategorii != null)
                {
                    kategoriaEdit.EditValue = (int)rVat.ev_IdKategorii;
                }

                if (rVat.ev_TerminPlatnosci != null)
                {
                    terminEdit.EditValue = (DateTime)rVat.ev_TerminPlatnosci;

                    // TimeSpan.Days keeps only whole days. A deadline 13 days and 20 hours after
                    // the issue date shows 13.
                    TimeSpan ts = (DateTime)rVat.ev_TerminPlatnosci - rVat.ev_DataSZ;

                    dniEdit.Value = ts.Days;
                }

                terminCheck.Checked = rVat.ev_PlatnoscKredyt;

                korektaVatCheck.Checked = rVat.ev_WlaczKorygowanieVAT;
                odliczajPoZaplaceniuEdit.Checked = rVat.ev_VatMetodaKasowa;

                if(rVat.ev_KorektaVATDataPlatnosci != null)
                {
                    dataZaplatyEdit.DateTime = (DateTime)rVat.ev_KorektaVATDataPlatnosci;
                }


                if(rVat.ev_MiesiacOdliczVAT != null)
                {
                    // The settlement month and year editors take the month and year numbers from
                    // the stored deduction month.
                    miesiacRozlEdit.EditValue = ((DateTime)rVat.ev_MiesiacOdliczVAT).Month;
                    rokRozlEdit.EditValue = ((DateTime)rVat.ev_MiesiacOdliczVAT).Year;
                }
               
                vatRozlPrzezUslugobiorceCheck.Checked = rVat.ev_RozliczanaUsluga;

                // Only purchase and sales registers carry the document marking. The first marking
                // row is used, and the stored number is turned into the enum member's name for the
                // lookup.
                if (typ_rejestru == Enums.TypRejestru.Zakup)
                {
                    vat_OznaczeniaJPKZakup oznaczenia = rVat.vat_OznaczeniaJPKZakup.FirstOrDefault();

                    if(oznaczenia != null)
                    {
                        if (oznaczenia.vjz_OznaczenieDowodu != null)
                        {
                            oznaczenieLookUpEdit.EditValue = ((JpkOznaczenieDowoduZakupu)oznaczenia.vjz_OznaczenieDowodu).ToString();
                        }
                    }
                }
                else if(typ_rejestru == TypRejestru.Sprzedaz)
                {
                    vat_OznaczeniaJPKSprzedaz oznaczenia = rVat.vat_OznaczeniaJPKSprzedaz.FirstOrDefault();

                    if(oznaczenia != null)
                    {
                        if (oznaczenia.vjs_OznaczenieDowodu != null)
                        {
                            oznaczenieLookUpEdit.EditValue = ((JpkOznaczenieDowoduSprzedazy)oznaczenia.vjs_OznaczenieDowodu).ToString();
                        }
                    }
                }

                // The JPK codes are worked out from the same first marking row by
                // GetKodyJpkFromFK.
                kodyJpkInput.SelectItemsByKod(GetKodyJpkFromFK(rVat));

                // Each stored VAT line becomes a new position added to the binding source, and
                // positions already in the grid are not removed.
                foreach (vat_DaneVAT item in rVat.vat_DaneVAT)
                {
                    PozycjaVat pozycja = new PozycjaVat(Insert.NazwyStawekVat)
                    {
                        KwotaNetto = item.dv_Netto,
                        KwotaVat = item.dv_KwotaVAT,
                        IdStawka = item.dv_IdStawkiVAT,
                        KwotaBrutto = item.dv_Brutto,
                        RodzajID = item.dv_Typ,
                    };

                    pozycjaVatBindingSource.Add(pozycja);
                }

                // The subclass hook runs after the common fields and positions have been filled,
                // so it can read or override them.
                OnGetDataFromFK(rVat);

                // Pending window messages are handled here, before korekta_control is read below.
                Application.DoEvents();

                if (korekta_control != null)
                {
                    if (rVat.ev_WlaczKorygowanieVAT)
                    {

                        // Correction dates are restored only when the record has correction
                        // enabled and the current control is exactly ZwyklyControl. Each date is
                        // copied only if it is not null.
                        if (korekta_control.GetType() == typeof(ZwyklyControl))
                        {
                            ZwyklyControl control = (ZwyklyControl)korekta_control;

                            if (rVat.ev_TerminPlatnosci != null)
                            {
                                control.TerminPlatnosci = (DateTime)rVat.ev_TerminPlatnosci;
                            }

                            if (rVat.ev_KorektaVATDataPlatnosci != null)
                            {
                                control.DataZaplaty = (DateTime)rVat.ev_KorektaVATDataPlatnosci;
                            }

                            if (rVat.ev_KorektaVATTerminKorekty != null)
                            {
                                control.TerminKorektyVat = (DateTime)rVat.ev_KorektaVATTerminKorekty;
                            }

                            control.SetReadOnly();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the list of JPK code names whose flags are set on the record's first marking row.
        /// For any other register type, or when there is no marking row, the list is empty.
        /// </summary>
        private List<string> GetKodyJpkFromFK(vat__EwidVAT vat)
        {
            List<string> result = new List<string>();


            if (typ_rejestru == Enums.TypRejestru.Zakup)
            {
                var oznaczenia = vat.vat_OznaczeniaJPKZakup.FirstOrDefault();

                if (oznaczenia == null)
                    return result;


                // A comparison with true treats a null flag as not set.
                if (oznaczenia.vjz_MPP == true)
                {
                    result.Add("MPP");
                }

                if (oznaczenia.vjz_IMP == true)
                {
                    result.Add("IMP");
                }
            }
            else if (typ_rejestru == TypRejestru.Sprzedaz)
            {
                var oznaczenia = vat.vat_OznaczeniaJPKSprzedaz.FirstOrDefault();

                if (oznaczenia == null)
                    return result;


                // Sales codes are added in a fixed order. For example, a row with GTU_01 and MPP
                // set gives "GTU_01" and then "MPP".
                if (oznaczenia.vjs_GTU_01 == true)
                {
                    result.Add("GTU_01");
                }

                if (oznaczenia.vjs_GTU_02 == true)
                {
                    result.Add("GTU_02");
                }

                if (oznaczenia.vjs_GTU_03 == true)
                {
                    result.Add("GTU_03");
                }

                if (oznaczenia.vjs_GTU_04 == true)
                {
                    result.Add("GTU_04");
                }

                if (oznaczenia.vjs_GTU_05 == true)
                {
                    result.Add("GTU_05");
                }

                if (oznaczenia.vjs_GTU_06 == true)
                {
                    result.Add("GTU_06");
                }

                if (oznaczenia.vjs_GTU_07 == true)
                {
                    result.Add("GTU_07");
                }

                if (oznaczenia.vjs_GTU_08 == true)
                {
                    result.Add("GTU_08");
                }

                if (oznaczenia.vjs_GTU_09 == true)
                {
                    result.Add("GTU_09");
                }

                if (oznaczenia.vjs_GTU_10 == true)
                {
                    result.Add("GTU_10");
                }

                if (oznaczenia.vjs_GTU_11 == true)
                {
                    result.Add("GTU_11");
                }

                if (oznaczenia.vjs_GTU_12 == true)
                {
                    result.Add("GTU_12");
                }

                if (oznaczenia.vjs_GTU_13 == true)
                {
                    result.Add("GTU_13");
                }

                if (oznaczenia.vjs_SW == true)
                {
                    result.Add("SW");
                }

                if (oznaczenia.vjs_EE == true)
                {
                    result.Add("EE");
                }

                if (oznaczenia.vjs_TP == true)
                {
                    result.Add("TP");
                }

                if (oznaczenia.vjs_TT_WNT == true)
                {
                    result.Add("TT_WNT");
                }

                if (oznaczenia.vjs_TT_D == true)
                {
                    result.Add("TT_D");
                }

                if (oznaczenia.vjs_MR_T == true)
                {
                    result.Add("MR_T");
                }

                if (oznaczenia.vjs_MR_UZ == true)
                {
                    result.Add("MR_UZ");
                }

                if (oznaczenia.vjs_I_42 == true)
                {
                    result.Add("I_42");
                }

                if (oznaczenia.vjs_I_63 == true)
                {
                    result.Add("I_63");
                }

                if (oznaczenia.vjs_B_SPV == true)
                {
                    result.Add("B_SPV");
                }

                if (oznaczenia.vjs_B_SPV_DOSTAWA == true)
                {
                    result.Add("B_SPV_DOSTAWA");
                }

                if (oznaczenia.vjs_B_MPV_PROWIZJA == true)
                {
                    result.Add("B_MPV_PROWIZJA");
                }

                if (oznaczenia.vjs_MPP == true)
                {
                    result.Add("MPP");
                }
            }


            return result;
        }

        /// <summary>
        /// Subclasses can append text to msg and set check to false. Any text they add is shown in
        /// the error box even when check stays true.
        /// </summary>
        protected virtual void OnCheckForm(ref string msg, ref bool check)
        {

        }

        public bool CheckForm()
        {
            bool check = true;
            string msg = string.Empty;

            // Every failed check appends its message instead of returning at once, so the user
            // sees all problems in a single box.
            if (insertKnt == null)
            {
                msg += MainLang.customer_check + "\n";
                check = false;
            }

            if (string.IsNullOrEmpty(fvatNrEdit.Text))
            {
                msg += MainLang.invoice_number_empty + "\n";
                check = false;
            }

            if (ewidencjaEdit.EditValue == null)
            {
                msg += MainLang.select_ewidencja + "\n";
                check = false;
            }

            // An empty currency is filled with PLN as a side effect, even when the form fails
            // validation.
            if (string.IsNullOrEmpty(walutaEdit.Text))
            {
                walutaEdit.Text = "PLN";
            }

            // The cash-method deduction and the VAT correction cannot both be on.
            if (odliczajPoZaplaceniuEdit.Checked == true && korektaVatCheck.Checked == true)
            {
                msg += MainLang.error_vat_select;
                check = false;
            }

            OnCheckForm(ref msg, ref check);

            if (!string.IsNullOrEmpty(msg))
            {

                CommonDialogs.MessageBoxError(MainLang.error + ":\n" + msg);
            }

            return check;
        }

        /// <summary>
        /// A new receipt date is copied into the issue, purchase and posting dates. The payment
        /// date is then copied from the issue date, which by that point already equals the receipt
        /// date, so this order matters.
        /// </summary>
        private void DataOtrzymaniaEdit_EditValueChanged(object sender, EventArgs e)
        {
            dataWystawieniaEdit.DateTime = dataOtrzymaniaEdit.DateTime;
            dataZakupuEdit.DateTime = dataOtrzymaniaEdit.DateTime;
            dataZaplatyEdit.DateTime = dataWystawieniaEdit.DateTime;
            dataDekretacjiEdit.DateTime = dataOtrzymaniaEdit.DateTime;

            // The settlement month and year are written as text, while GetDataFromFK writes them
            // through EditValue as numbers.
            miesiacRozlEdit.Text = dataOtrzymaniaEdit.DateTime.Month.ToString();
            rokRozlEdit.Text = dataOtrzymaniaEdit.DateTime.Year.ToString();

            OnData1Changed();
        }

        protected virtual void OnData1Changed() { }

        private void OdliczajPoZaplaceniuEdit_EditValueChanged(object sender, EventArgs e)
        {
            // With the cash method on, the payment date and settlement period are cleared so they
            // can be entered by hand. With it off, they are worked out again from the issue and
            // receipt dates.
            dataZaplatyEdit.Enabled = odliczajPoZaplaceniuEdit.Checked;

            if (odliczajPoZaplaceniuEdit.Checked == true)
            {
                dataZaplatyEdit.EditValue = "";
                miesiacRozlEdit.EditValue = "";
                rokRozlEdit.EditValue = "";
            }
            else
            {
                dataZaplatyEdit.DateTime = dataWystawieniaEdit.DateTime;
                miesiacRozlEdit.Text = dataOtrzymaniaEdit.DateTime.Month.ToString();
                rokRozlEdit.Text = dataOtrzymaniaEdit.DateTime.Year.ToString();
            }
        }

        private void PozycjeView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Negative row handles, which DevExpress uses for group rows and the new-item row,
                // keep their default text. Data rows are numbered from 1.
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }

        private void DodajPozButton_Click(object sender, EventArgs e)
        {
            AddPozycja();
        }

        private void DeletePozButton_Click(object sender, EventArgs e)
        {
            DeletePozycja();
        }

        private void PodzielButton_Click(object sender, EventArgs e)
        {
            DividePozycja();
        }

        /// <summary>
        /// Gathers the layout groups, buttons, group controls, lookup and grid of this form and
        /// passes them all to SetReadOnly2. An override can call this and then lock more controls.
        /// </summary>
        public virtual void SetReadOnly()
        {
            var layouts = new LayoutControlGroup[]
            {
                layoutControlGroup1, layoutControlGroup2, layoutControlGroup3 ,
                layoutControlGroup4 ,  layoutControlGroup5,
            };

            var buttons = new List<SimpleButton>()
            {
                podzielButton, dodajPozButton, deletePozButton
            };

            var groups = new List<GroupControl>()
            {
                basicGroupControl, daneGroupControl
            };

            var lk = new List<LookUpEdit>()
            {
                kategoriaEdit
            };

            var grids = new List<GridView>()
            {
                pozycjeView
            };

            SetReadOnly2(layouts, buttons, groups, lk, grids);
        }

        private void BaseInsertControl_Load(object sender, EventArgs e)
        {
            LoadPozycjeView(pozycjeGrid);
        }

        public void OnClose()
        {
        }

        /// <summary>
        /// Finds the first position whose rate name equals stawka, then returns its row index in
        /// the grid by comparing references. It returns -1 when no position has that rate, or when
        /// the position is not among the grid's rows.
        /// </summary>
        protected int GetRowFromDataSourceByStawka(string stawka)
        {
            PozycjaVat poz = pozycjaVatBindingSource.List.Cast<PozycjaVat>().ToList().Cast<PozycjaVat>()
                .FirstOrDefault(a => a.StawkaVat.Nazwa == stawka);

            if (poz == null)
            {
                return -1;
            }

            for (int i = 0; i < pozycjeView.RowCount; i++)
            {
                if (pozycjeView.GetRow(i) as PozycjaVat == poz)
                {
                    return i;
                }
            }

            return -1;
        }

        private void TerminCheck_CheckedChanged(object sender, EventArgs e)
        {
            dniEdit.Enabled = terminCheck.Checked;
            terminEdit.Enabled = terminCheck.Checked;
        }

        private void DniEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The due date is the issue date plus this many days. For example, 14 puts it two
            // weeks after the issue date. Changing the days also ticks the payment-term check box.
            double dni = Convert.ToDouble(dniEdit.Value);

            terminEdit.DateTime = dataWystawieniaEdit.DateTime.AddDays(dni);
            terminCheck.Checked = true;
        }

        protected void SetRodzajColumnReadOnly(bool read_only)
        {
            colRodzaj.OptionsColumn.ReadOnly = read_only;
        }


        private void KorektaVatGroup_EnabledChanged(object sender, EventArgs e)
        {
            bool enabled = korektaVatGroup.Enabled;

            // Only the direct children of the group get the new enabled state.
            foreach (Control item in this.korektaVatGroup.Controls)
            {
                item.Enabled = enabled;
            }
        }

        private void KorektaVatCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The correction group is enabled to match the check box, and the correction control
            // is then rebuilt.
            korektaVatGroup.Enabled = korektaVatCheck.Checked;

            AddKorektaControl();
        }

        /// <summary>
        /// insertKnt and kontrahentInput.SelectedKnt are both read directly, so both must be set.
        /// CheckForm reports a missing insertKnt.
        /// </summary>
        public KontrahentItem GetKontrahent()
        {
            KontrahentItem knt = new KontrahentItem()
            {
                ID = insertKnt.adr_IdObiektu,
            };

            knt.UstawNazwe(insertKnt.adr_NazwaPelna);

            knt.NIP = insertKnt.adr_NIP;
            knt.Ulica = insertKnt.adr_Ulica;
            knt.NrDomu = insertKnt.adr_NrDomu;
            knt.NrLokalu = insertKnt.adr_NrLokalu;
            knt.Adres = insertKnt.adr_Adres;
            knt.KodPocztowy = insertKnt.adr_Kod;
            knt.Miejscowosc = insertKnt.adr_Miejscowosc;
            knt.Akronim = kontrahentInput.SelectedKnt.Akronim;
            return knt;
        }

        private void AddKorektaControl()
        {
            // korekta_control is reset on every call, so it becomes null unless the ordinary
            // correction option is ticked. In that case the panel is left as it is.
            korekta_control = null;

            if (korygowanieZwyklyCheck.Checked == true)
            {
                // The new control gets terminEdit, the due-date editor of this form.
                korekta_control = new ZwyklyControl(terminEdit);
            }

            if (korekta_control == null)
                return;

            // The panel is cleared first so that it only ever holds the newly created correction
            // control, which fills the panel.
            this.korygowaniePanel.Controls.Clear();
            this.korekta_control.Dock = DockStyle.Fill;
            this.korygowaniePanel.Controls.Add(this.korekta_control);
        }

        private void Korygowanie_CheckedChanged(object sender, EventArgs e)
        {
            AddKorektaControl();
        }
    }
}

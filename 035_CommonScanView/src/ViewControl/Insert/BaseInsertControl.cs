/*
 * Shows one scanned invoice (Faktura) in a DevExpress form so it can be edited, then turns the
 * edited fields back into a new Faktura. SetScanSource copies the invoice into the editors and the
 * pozycjaVatBindingSource rows, and NewFaktura reads the same editors and rows back out. InitView
 * attaches the contractor handler, so choosing a contractor only fills in that contractor's stored
 * register, category and description from then on. Derived controls hook in through the empty
 * virtual methods OnKontrahentChange, OnSetScanSource, OnSetScanSourcePoz and OnAddPozycje, each
 * called at a fixed point in these flows. The VAT rows are shared by the grid, AddPozycja,
 * SetScanSource and NewFaktura through the one binding source.
 */
using Common.Enums;
using Common.Functions;
using Common.Insert;
using Common.Insert.Classes;
using Common.Scan.Classes;
using Common.Scan.Events;
using Common.Scan.Items;
using Common.Scan.View.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Meltalix.Business;
using Meltalix.Data.ProgramFkItems;
using DalreFen.DaneFaktury;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.ViewControl.Insert
{
    public partial class BaseInsertControl : CoreView, ICoreControl
    {
        public string DefaultRejestr { get; set; } = string.Empty;

        /// <summary>
        /// Contractor record found by the selected contractor's Akronim when the selection changes.
        /// It is set back to null when the selection is cleared.
        /// </summary>
        protected global::Common.Insert.DB.V173.adr__Ewid insertKnt;
        /// <summary>
        /// Casts the base class's program field to InsertClass. A program of any other type makes
        /// the cast throw InvalidCastException, and a null program gives null.
        /// </summary>
        protected InsertClass Insert
        {
            get
            {
                return (InsertClass)this.program;
            }
        }

        public string NumerFaktury
        {
            get
            {
                return this.fvatNrEdit.Text;
            }
        }


        /// <summary>
        /// Returns the NIP exactly as the contractor input holds it, dashes included. NewFaktura
        /// strips the dashes when it builds the invoice.
        /// </summary>
        public string KontrahentNIP
        {
            get
            {
                return kontrahentInput.SelectedKnt.NIP;
            }
        }

        /// <summary>
        /// Returns the data_faktury field, not the value of any of the date editors.
        /// </summary>
        public DateTime DataFaktury
        {
            get
            {
                return this.data_faktury;
            }
        }

        protected DateTime data_faktury;

        protected System.Windows.Forms.Control korekta_control;

        /// <summary>
        /// Returns the current clock time, not the year and month that NewFaktura reads from
        /// rokRozlEdit and miesiacRozlEdit.
        /// </summary>
        public DateTime OkresVat
        {
            get
            {
                return System.DateTime.Now;
            }
        }


        /// <summary>
        /// Returns an empty string, the same value NewFaktura writes into Platnosc.
        /// </summary>
        public string FormaPlatnosci
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the footer summary of colBrutto as text and parses it with
        /// Converters.DecimalTryParse. Text that does not parse gives zero instead of an exception.
        /// </summary>
        public decimal RazemBrutto
        {
            get
            {
                decimal result;
                if (Converters.DecimalTryParse(this.colBrutto.SummaryItem.SummaryValue.ToString(), out result))
                {
                    return result;
                }
                return Decimal.Zero;
            }
        }

        /// <summary>
        /// Contractor country code, copied from the scanned invoice in SetScanSource.
        /// </summary>
        protected string kraj_kod_iso = string.Empty;



        /// <summary>
        /// The constructor arguments are low bits 10000, scale 4, positive. That gives 10000 / 10^4
        /// = 1.0000, an exchange rate of one kept to four decimal places.
        /// </summary>
        protected decimal kurs = new decimal(10000, 0, 0, false, 4);


        /// <summary>
        /// Runs after InitializeComponent, which builds pozycjeView. The saved layout file for the
        /// VAT row grid is then named after that view, for example "pozycjeView.xml" inside
        /// ContextApp.GridViewPath.
        /// </summary>
        public BaseInsertControl(FkViewParams p) : base(p)
        {
            InitializeComponent();
            grid_view_file = System.IO.Path.Combine(ContextApp.GridViewPath,this.pozycjeView.Name +".xml");
        }

        /// <summary>
        /// A cleared selection only resets insertKnt and leaves every editor as it was. Otherwise
        /// the record is looked up from kontrahentInput.SelectedKnt, not from e.Kontrahent.
        /// </summary>
        private void KontrahentInput_KontrahentChangeEventHandler(KontrahentChangeEvent e)
        {
            if (e.Kontrahent == null)
            {
                insertKnt = null;
                return;
            }
            insertKnt = Insert.GetKontrahentBySymbol(kontrahentInput.SelectedKnt.Akronim);

            Common.Insert.Classes.KontrahentDaneInsert kd = Insert.GetKontrhentDane(insertKnt.adr_IdObiektu);
            // Each stored default is written only when it is not null, so an editor keeps its
            // current value when the contractor has none. The purchase register type uses the
            // Zakup IDs and the sale type uses the Sprzedaz IDs. Any other register type sets
            // neither.
            if(typ_rejestru == Common.Enums.TypRejestru.Zakup)
            {
                if(kd.EwidencjaZakupID!=null)
                    ewidencjaEdit.EditValue = kd.EwidencjaZakupID.Value;
                if(kd.KategoriaZakupID!=null)
                    kategoriaEdit.EditValue = kd.KategoriaZakupID.Value;
            }
            if (typ_rejestru == Common.Enums.TypRejestru.Sprzedaz)
            {


                if(kd.EwidencjaSprzedazID!=null)
                    ewidencjaEdit.EditValue = kd.EwidencjaSprzedazID.Value;
                if(kd.KategoriaSprzedazID!=null)
                    kategoriaEdit.EditValue = kd.KategoriaSprzedazID.Value;
            }
            // The stored description replaces the current one only when it is not empty.
            if (!string.IsNullOrEmpty(kd.Opis))
            {
                this.opisEdit.Text = kd.Opis;
            }
            // Runs last, so a derived control sees the register and category already set. It is
            // not called when the selection is cleared.
            OnKontrahentChange(kd);
        }

        /// <summary>
        /// The base view is initialised before the contractor handler is attached and the marker
        /// controls are registered.
        /// </summary>
        public override void InitView(ScanViewParams p)
        {
            base.InitView(p);

            this.kontrahentInput.KontrahentChangeEventHandler += KontrahentInput_KontrahentChangeEventHandler;

            ControlWithMarkers.Add(AnalizeDataType.nrFaktury, this.fvatNrEdit);
            ControlWithMarkers.Add(AnalizeDataType.kontrahent, this.kontrahentInput);
            ControlWithMarkers.Add(AnalizeDataType.numerRejestracyjny, this.nrRejEdit);
            // The issue-date analysis type is tied to dataOtrzymaniaEdit. That is the editor
            // SetScanSource fills from faktura.Data and marks red when that date cannot be read.
            ControlWithMarkers.Add(AnalizeDataType.dataWystawienia, this.dataOtrzymaniaEdit);
            ControlWithMarkers.Add(AnalizeDataType.DataPlatnosci, this.terminEdit);

            /// Dodatnie zadarzen dla kontrolek
            Control[] controls =
            {
                this.dataOtrzymaniaEdit,this.terminEdit, this.dataWystawieniaEdit, this.dataZaplatyEdit,this.dataZakupuEdit, 
                this.fvatNrEdit,this.kontrahentInput,this.kodyJpkInput,this.pozycjeGrid
            };
            AddEnterLeaveEvent(controls);


            PozycjeView = pozycjeView;
        }

        /// <summary>
        /// Empty hook for derived controls. It receives the contractor's stored data after the
        /// register, category and description have been filled in.
        /// </summary>
        protected virtual void OnKontrahentChange(Common.Insert.Classes.KontrahentDaneInsert di)
        {

        }

        /// <summary>
        /// Parameterless constructor: it builds the components but does not set grid_view_file.
        /// </summary>
        public BaseInsertControl()
        {
            InitializeComponent();
        }

        public void CreateKontrahent()
        {
            this.kontrahentInput.CreateKontrahent();
        }

        /// <summary>
        /// The base context is applied first, and then the same context_app is given to both lookup
        /// inputs. Those inputs need it before they can list contractors or JPK codes.
        /// </summary>
        protected override void OnContextSet()
        {
            base.OnContextSet();
            this.kontrahentInput.Context = context_app;
            this.kodyJpkInput.Context = context_app;
        }

        /// <summary>
        /// Only a button whose tag is "KntList" does anything. Its dialog lists
        /// Insert.KontrahenciList, and OK selects the chosen contractor by ID in the contractor
        /// input.
        /// </summary>
        private void GroupControl1_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            if (e.Button.Properties.Tag == null)
            {
                return;
            }
            if (e.Button.Properties.Tag.ToString() == "KntList")
            {
                ListaKntDialog d = new ListaKntDialog(Insert.KontrahenciList);
                if (d.ShowDialog() == DialogResult.OK)
                {
                    kontrahentInput.SetSelectedKontahent(d.WybranyKnt.ID);
                }
            }
        }





        /// <summary>
        /// Only the button tagged "AddKat" reacts. Buttons with no tag or any other tag are
        /// ignored.
        /// </summary>
        private void KategoriaEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            if (e.Button.Tag.ToString() == "AddKat")
            {
                CreateKategoria();
            }
        }

        /// <summary>
        /// After OK the lookup is given the category list again from Insert.KategorieList.
        /// ForceInitialize runs before EditValue is set to the new ID, so that ID can be found in
        /// the refreshed list.
        /// </summary>
        public void CreateKategoria()
        {
            Common.Insert.Dialogs.AddKategoriaDialog d = new Common.Insert.Dialogs.AddKategoriaDialog(Insert);

            if (d.ShowDialog() == DialogResult.OK)
            {
                kategoriaEdit.Properties.DataSource = Insert.KategorieList;
                kategoriaEdit.Properties.ForceInitialize();
                kategoriaEdit.EditValue = d.IdKat;
            }
        }

        /// <summary>
        /// Builds a new Faktura from the editors, mirroring SetScanSource. The NIP loses its
        /// dashes, so "123-456-78-90" becomes "1234567890", and FlagaNip is set to true.
        /// </summary>
        protected override Faktura NewFaktura()
        {
            Faktura f = new Faktura();
            f.Kontrahent.NIP = kontrahentInput.SelectedKnt.NIP.Replace("-", "");
            f.Kontrahent.FlagaNip = true;
            f.Kontrahent.IdFk = kontrahentInput.SelectedKnt.ID.ToString();
            f.Kontrahent.Nazwa = kontrahentInput.SelectedKnt.Nazwa;

            // An empty description leaves Opis at whatever the new Faktura holds, but Uwagi is
            // always copied.
            if (!string.IsNullOrEmpty(opisEdit.Text))
            {
                f.Opis = opisEdit.Text;
            }
            f.Uwagi = uwagiEdit.Text;
            f.NiePodlegaKsiegowaniu = niePodlegaKsiegowaniuCheck.Checked;

            f.NrFaktury.NrFaktury = this.fvatNrEdit.Text;
            f.NumerRejestracyjny.Text = this.nrRejEdit.Text;
            // The category comes from the selected lookup row. With no row chosen, Kategoria is
            // left as the new Faktura created it.
            Meltalix.Data.Items.KategoriaKodOpisClass kat = kategoriaEdit.GetSelectedDataRow() as Meltalix.Data.Items.KategoriaKodOpisClass;
            if (kat != null)
            {
                f.Kategoria = new KategoriaClass { IdFk = kat.ID.ToString(), Nazwa = kat.Kod };
            }
            // The currency is read from the editor's Text, while SetScanSource sets EditValue.
            f.WaluteId = this.walutaEdit.Text;
            if (this.ewidencjaEdit.EditValue != null)
                f.EwidencjaId = this.ewidencjaEdit.EditValue;
            f.VatRozlUslugodawca = vatRozlPrzezUslugobiorceCheck.Checked;
            // The exchange-rate date is written only when the editor holds a value.
            if (dataKursyEdit.EditValue != null)
                f.DataKursu = Converters.DateToString(dataKursyEdit.DateTime);
            // The received date uses ToShortDateString, which depends on culture. The other dates
            // go through Converters.DateToString, and SetScanSource reads this one back with
            // ParseDateFirstMonthDay.
            f.Data.Data = dataOtrzymaniaEdit.DateTime.ToShortDateString();
            f.DataWystawienia = Converters.DateToString(dataWystawieniaEdit.DateTime);
            f.DataZakupu = Converters.DateToString(dataZakupuEdit.DateTime);
            f.MetodaKasowa = odliczajPoZaplaceniuEdit.Checked;
            // With cash-method deduction off, OkresVAT is left as the new Faktura holds it.
            if (odliczajPoZaplaceniuEdit.Checked)
            {
                // The VAT period is year and month joined with the month padded to two digits, so
                // March 2024 gives "202403". SetScanSource reads these six characters back.
                f.OkresVAT = string.Format("{0}{1:00}", Convert.ToInt32(rokRozlEdit.Value), Convert.ToInt32(miesiacRozlEdit.Value));
            }
            f.DataOperacji = Converters.DateToString(dataZaplatyEdit.DateTime);
            // The due date is stored as short date text together with the day count.
            // Convert.ToInt32 on the spin value rounds to the nearest even number, so 2.5 gives 2.
            f.Termin = new TerminClass { Name = terminEdit.DateTime.ToShortDateString(), Dni = Convert.ToInt32(dniEdit.Value) };
            f.TerminCheck = terminCheck.Checked;
            f.Platnosc.Platnosc = "";
            f.Platnosc.FlagaPlatnosc = true;
            f.NumerRejestracyjny.Text = this.nrRejEdit.Text;
            f.VatRozliczanyPrzezUslugobiorce = vatRozlPrzezUslugobiorceCheck.Checked;
            // JPK codes are stored by their Kod text, and SetScanSource selects them back by the
            // same text.
            foreach (Meltalix.Data.Items.KodJPKVatItem item in kodyJpkInput.SelectedKodyJpk)
            {
                f.KodyJpkVAT.Add(new KodJpkVatClass { Text = item.Kod });
            }
            f.PozycjeFvat = new PozycjeFvat();
            // Rows are copied in binding-source order into an array of exactly that size.
            // LpPozycji is one-based, so the third row gets 3.
            List<PozycjaVat> pozycje = pozycjaVatBindingSource.List.Cast<PozycjaVat>().ToList();
            f.PozycjeFvat.PozycjaNr = new NrPozycjiClass[pozycje.Count];
            int count_poz = 0;
            foreach (PozycjaVat p in pozycje)
            {


                PozycjaVat pozycjaVat = p;
                f.PozycjeFvat.PozycjaNr[count_poz] = new NrPozycjiClass
                {
                    LpPozycji = count_poz + 1,
                    KwotaNetto = pozycjaVat.KwotaNetto,
                    KwotaVat = pozycjaVat.KwotaVat,
                    StawkaVat = pozycjaVat.StawkaVat?.ToString(),
                    StawkaVatId = pozycjaVat.IdStawka.ToString(),
                    RodzajZakupId = p.RodzajID
                };
                // Without a chosen rate the rate text stays null, and
                // StawkaVatMob is not set.
                if (pozycjaVat.StawkaVat != null)
                {
                    // A chosen rate replaces the text from ToString with the rate's Wartosc.
                    f.PozycjeFvat.PozycjaNr[count_poz].StawkaVat = pozycjaVat.StawkaVat.Wartosc.ToString();
                    f.PozycjeFvat.PozycjaNr[count_poz].StawkaVatMob = pozycjaVat.StawkaVatMob;
                }
                count_poz++;
            }
            return f;
        }

        /// <summary>
        /// Empty hook. SetScanSource calls it after the dates, category, register and cash-method
        /// flag are set, but before the due date, VAT period, rows, JPK codes and currency are
        /// loaded.
        /// </summary>
        protected virtual void OnSetScanSource(Faktura f)
        {
        }
        /// <summary>
        /// Empty hook, called only for rows read from text. It runs after the net amount and rate
        /// ID are set and before KwotaVat, so the scanned VAT amount replaces any KwotaVat the hook
        /// sets.
        /// </summary>
        protected virtual void OnSetScanSourcePoz(PozycjaVat poz)
        {
        }

        /// <summary>
        /// For the two accounting-office bookkeeping types, layoutControlItem4 is moved to
        /// customization and so hidden from the layout.
        /// </summary>
        public override void SetScanSource(Faktura faktura)
        {
            if (Insert.TypKsiegowosci == TypKsiegowosci.FirmaRachunkowa ||
                Insert.TypKsiegowosci == TypKsiegowosci.FirmaRachunkowaRynki)
            {
                layoutControlItem4.HideToCustomization();
            }

            this.AddKorektaControl();
            // The scanned invoice number is kept in nr_faktury_old before the editor is filled, so
            // the original can still be compared with later edits.
            this.nr_faktury_old = faktura.NrFaktury.NrFaktury;
            // The contractor is chosen by NIP before the category and register are read. Category
            // and register values carried by the invoice are therefore written after that
            // selection.
            kontrahentInput.SetSelectedKontahentByNip(faktura.Kontrahent.NIP);


            this.fvatNrEdit.Text = faktura.NrFaktury.NrFaktury;
            // A number the scan marked as unreliable turns the editor red, but it is still shown.
            if (!faktura.NrFaktury.FlagaNrFaktury)
            {
                this.fvatNrEdit.BackColor = Color.Red;
            }

            if (!string.IsNullOrEmpty(faktura.Opis))
            {
                this.opisEdit.Text = faktura.Opis;
            }


            niePodlegaKsiegowaniuCheck.Checked = faktura.NiePodlegaKsiegowaniu;

            this.nrRejEdit.Text = faktura.NumerRejestracyjny.Text;

            DateTime data_wystawienia;
            // A received date that cannot be parsed turns its editor red and falls back to
            // okres_roboczy. That fallback date then feeds the issue, purchase and due dates and
            // the VAT period defaults below.
            if (!Converters.ParseDateFirstMonthDay(faktura.Data.Data, out data_wystawienia))//nie udało się odczytać daty wystawienia
            {
                dataOtrzymaniaEdit.BackColor = Color.Red;
                data_wystawienia = this.okres_roboczy;
            }

            dataOtrzymaniaEdit.DateTime = data_wystawienia;

            // An empty issue date takes the received date.
            dataWystawieniaEdit.DateTime = string.IsNullOrEmpty(faktura.DataWystawienia)
                ? data_wystawienia
                : Converters.StringToDate(faktura.DataWystawienia);

            if (faktura.Kategoria != null && !string.IsNullOrEmpty(faktura.Kategoria.IdFk))
            {
                this.kategoriaEdit.EditValue = Convert.ToInt32(faktura.Kategoria.IdFk);
            }
            if (faktura.EwidencjaId != null)
            {
                this.ewidencjaEdit.EditValue = Convert.ToInt32(faktura.EwidencjaId);
            }

            vatRozlPrzezUslugobiorceCheck.Checked = faktura.VatRozlUslugodawca;

            // The purchase date uses the invoice's DataZakupu text first, then the delivery date,
            // and last the received date.
            DateTime data_zakupu = data_wystawienia;
            if (faktura.DataDostawy != null && faktura.DataDostawy.DataVal != null)
            {
                data_zakupu = faktura.DataDostawy.DataVal.Value;
            }
            this.dataZakupuEdit.DateTime = string.IsNullOrEmpty(faktura.DataZakupu) ? data_zakupu : Converters.StringToDate(faktura.DataZakupu);
            kraj_kod_iso = faktura.Kontrahent.CountryCode;

            // The received date is also marked red when the parsed value is missing, even if the
            // text could be parsed.
            if (faktura.Data.DataVal == null)
            {
                dataOtrzymaniaEdit.BackColor = Color.Red;
            }

            // Cash-method deduction is ticked only when the data status is not Sucessfull and the
            // invoice asks for settlement in the VAT return.
            odliczajPoZaplaceniuEdit.Checked = StatusDaneFaktury != Common.Enums.DaneFakturyStatus.Sucessfull
                && faktura.RozliczajWDeklaracjiVAT;

            OnSetScanSource(faktura);


            // A positive day count fills dniEdit and ticks terminCheck. Zero or a negative count
            // writes "0" and leaves terminCheck as it was.
            if (faktura.Termin.Dni > 0)
            {
                this.dniEdit.Text = faktura.Termin.Dni.ToString();
                this.terminCheck.Checked = true;
            }
            else
            {
                this.dniEdit.Text = "0";
            }
            if (faktura.Termin.DataVal != null)
            {
                this.terminEdit.DateTime = faktura.Termin.DataVal.Value;
            }
            else
            {
                this.terminEdit.DateTime = data_wystawienia;
            }

            if (!string.IsNullOrEmpty(faktura.DataOperacji))
            {
                this.dataZaplatyEdit.DateTime = Converters.StringToDate(faktura.DataOperacji);
            }
            // OkresVAT is split into four year digits and two month digits, so "202403" gives
            // "2024" and "03". A non-empty string shorter than six characters makes Substring
            // throw ArgumentOutOfRangeException. Without a period, the month comes from the
            // received date without padding, so March gives "3".
            if (!string.IsNullOrEmpty(faktura.OkresVAT))
            {
                this.rokRozlEdit.Text = faktura.OkresVAT.Substring(0, 4);
                this.miesiacRozlEdit.Text = faktura.OkresVAT.Substring(4, 2);
            }
            else
            {
                this.miesiacRozlEdit.Text = data_wystawienia.Month.ToString();
                this.rokRozlEdit.Text = data_wystawienia.Year.ToString();
            }
            if (faktura.PozycjeFvat.PozycjaNr != null)
            {
                foreach (NrPozycjiClass prz in faktura.PozycjeFvat.PozycjaNr)
                {
                    PozycjaVat p = new PozycjaVat(this.Insert.NazwyStawekVat);
                    // Rows marked as correct are read directly. The purchase type is copied, and
                    // the rate ID is parsed with Convert.ToInt32, which turns a null string into
                    // 0.
                    if (faktura.IsCorrect)//odczyt bezposredni
                    {
                        p.RodzajID = prz.RodzajZakupId;
                        p.KwotaNetto = prz.KwotaNetto;
                        p.IdStawka = Convert.ToInt32(prz.StawkaVatId);
                        p.KwotaVat = prz.KwotaVat;
                    }
                    else//odczyt z tekstu
                    {
                        // Rows read from text match a rate by comparing its Nazwa with the scanned
                        // rate text. With no match, IdStawka keeps the value the new PozycjaVat
                        // gave it, and the purchase type is not set for these rows.
                        Meltalix.Data.Items.StawkaVat stawka = this.Insert.NazwyStawekVat.FirstOrDefault(t => t.Nazwa.Equals(prz.StawkaVat));
                        p.KwotaNetto = prz.KwotaNetto;
                        if (stawka != null)
                        {
                            p.IdStawka = stawka.ID;
                        }
                        OnSetScanSourcePoz(p);
                        p.KwotaVat = prz.KwotaVat;
                    }
                    this.pozycjaVatBindingSource.Add(p);
                }
            }
            // The invoice's JPK codes are selected first, and "MPP" is selected in a separate call
            // when the split-payment flag is set.
            this.kodyJpkInput.SelectItemsByKod(faktura.KodyJpkVAT.Select(a => a.Text).ToList());

            if (faktura.MPP)
            {
                this.kodyJpkInput.SelectItemsByKod(new List<string> { "MPP" });
            }
            if (!string.IsNullOrEmpty(faktura.DataKursu))
            {
                this.dataKursyEdit.DateTime = Converters.StringToDate(faktura.DataKursu);
            }
            // A currency ID takes priority over the Currency text. For the text case, an exchange
            // date still at DateTime.MinValue is set to the issue date.
            if (faktura.WaluteId != null)
            {
                this.walutaEdit.EditValue = faktura.WaluteId.ToString();
            }
            else if (!string.IsNullOrEmpty(faktura.Currency))
            {
                if (this.dataKursyEdit.DateTime == DateTime.MinValue)
                {
                    this.dataKursyEdit.DateTime = this.dataWystawieniaEdit.DateTime;
                }
                this.walutaEdit.EditValue = faktura.Currency;
            }
            // The on-line catalog name is added to the end of the group caption.
            if (!string.IsNullOrEmpty(WebKatalog))
            {
                this.daneGroupControl.Text = this.daneGroupControl.Text + " [Katalog on-line: " + WebKatalog + "]";
            }
        }

        /// <summary>
        /// Empty hook. AddPozycja calls it on each new row before the row reaches the grid.
        /// </summary>
        protected virtual void OnAddPozycje(PozycjaVat p) { }

        /// <summary>
        /// The row is built with the rate names so its rate lookup works. It is prepared by the
        /// hook and only then added to the binding source, so the grid and NewFaktura both see it.
        /// </summary>
        public void AddPozycja()
        {
            PozycjaVat poz = new PozycjaVat(this.Insert.NazwyStawekVat);
            this.OnAddPozycje(poz);
            pozycjaVatBindingSource.Add(poz);
        }

        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraLayout.LayoutControl layoutControl1;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl basicGroupControl;
        private DevExpress.XtraLayout.LayoutControlItem basicLayoutControlItem1;
        private DevExpress.XtraLayout.LayoutControl kontrahentLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_ErrorProvider;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem daneLayoutControlItem6;
        private DevExpress.XtraLayout.LayoutControl documentLayout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.GroupControl datyGroupControl;
        private DevExpress.XtraLayout.LayoutControlItem datyLayoutControlItem12;
        protected DevExpress.XtraLayout.LayoutControl datyLayout;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem dataZakupuLayoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem dataZaplatyLayoutControlItem19;
        protected DevExpress.XtraEditors.GroupControl pozycjeGroupControl;
        protected DevExpress.XtraGrid.GridControl pozycjeGrid;
        protected DevExpress.XtraGrid.Views.Grid.GridView pozycjeView;
        private DevExpress.XtraGrid.Columns.GridColumn colKwotaNetto;
        private DevExpress.XtraGrid.Columns.GridColumn colKwotaVat;
        private DevExpress.XtraGrid.Columns.GridColumn colKwotaBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colStawkaVat;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
        protected DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit stawkaVatItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton podzielButton;
        private DevExpress.XtraEditors.SimpleButton deletePozButton;
        private DevExpress.XtraEditors.SimpleButton dodajPozButton;
        protected DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rodzajItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem terminLayoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        protected DevExpress.XtraEditors.GroupControl daneGroupControl;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        protected DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        protected DevExpress.XtraEditors.CheckEdit niePodlegaKsiegowaniuCheck;
        protected DevExpress.XtraEditors.ComboBoxEdit opisEdit;
        /// <summary>
        /// Its text is both the NumerFaktury value and the invoice number NewFaktura writes.
        /// </summary>
        protected DevExpress.XtraEditors.TextEdit fvatNrEdit;
        protected DevExpress.XtraEditors.TextEdit nrRejEdit;
        protected DevExpress.XtraEditors.LookUpEdit kategoriaEdit;
        protected DevExpress.XtraEditors.LookUpEdit ewidencjaEdit;
        protected DevExpress.XtraEditors.DateEdit dataOtrzymaniaEdit;
        protected DevExpress.XtraEditors.DateEdit dataWystawieniaEdit;
        protected DevExpress.XtraEditors.DateEdit dataZakupuEdit;
        protected DevExpress.XtraEditors.CheckEdit odliczajPoZaplaceniuEdit;
        protected DevExpress.XtraEditors.SpinEdit miesiacRozlEdit;
        protected DevExpress.XtraEditors.SpinEdit rokRozlEdit;
        protected DevExpress.XtraEditors.DateEdit dataZaplatyEdit;
        protected DevExpress.XtraEditors.DateEdit terminEdit;
        protected DevExpress.XtraEditors.CheckEdit terminCheck;
        protected DevExpress.XtraEditors.SpinEdit dniEdit;
        /// <summary>
        /// Holds the PozycjaVat rows shown in the grid. SetScanSource and AddPozycja add to it, and
        /// NewFaktura copies it into PozycjeFvat.
        /// </summary>
        protected System.Windows.Forms.BindingSource pozycjaVatBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRodzaj;
        protected DevExpress.XtraLayout.LayoutControlItem dataOtrzymaniaLayoutItem;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage vatTabPage;
        private DevExpress.XtraTab.XtraTabPage inneTabPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.GroupControl korektaVatGroup;
        private DevExpress.XtraEditors.CheckEdit korektaVatCheck;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        protected DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        protected DevExpress.XtraEditors.MemoEdit uwagiEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.PanelControl korygowaniePanel;
        private DevExpress.XtraEditors.CheckEdit korygowanieZwyklyCheck;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        protected DevExpress.XtraLayout.LayoutControlItem dataWystawieniaLayoutControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        protected DevExpress.XtraEditors.LabelControl kursLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        protected DevExpress.XtraEditors.DateEdit dataKursyEdit;
        protected DevExpress.XtraEditors.ComboBoxEdit walutaEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colNetto;
        private DevExpress.XtraGrid.Columns.GridColumn colVat;
        private DevExpress.XtraGrid.Columns.GridColumn colBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colKurs;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        protected DevExpress.XtraEditors.CheckEdit vatRozlPrzezUslugobiorceCheck;
        private System.Windows.Forms.BindingSource kontrahentItemBindingSource;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        protected Common.Scan.View.Inputs.KontrahentInput kontrahentInput;
        private DevExpress.XtraLayout.LayoutControlItem kontrahentLayoutControlItem;
        protected Common.Scan.View.Inputs.KodyJpkInput kodyJpkInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControl pozycjeLayoutControl;
        /// <summary>
        /// A layout group, not the VAT row list: the rows live in pozycjaVatBindingSource.
        /// </summary>
        protected DevExpress.XtraLayout.LayoutControlGroup PozycjeVat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        protected DevExpress.XtraEditors.LookUpEdit oznaczenieLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem oznaczenieLayoutControlItem;
        protected DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraLayout.LayoutControlItem pozycjeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        protected DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        protected DevExpress.XtraEditors.DateEdit dataDekretacjiEdit;
        protected DevExpress.XtraLayout.LayoutControlItem dataDekretacjiLayoutControlItem;
        protected DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        protected DevExpress.XtraEditors.LookUpEdit transakcjaVatEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}

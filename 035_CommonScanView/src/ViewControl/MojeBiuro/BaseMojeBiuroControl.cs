/*
 * Edits one purchase invoice against MojeBiuro program data: supplier, number, category, currency,
 * dates and VAT rows. SetScanSource fills the editors from a scanned Faktura, NewFaktura reads
 * them back into a new Faktura, and GetDataFromFK loads an existing expense document and locks the
 * form. Every VAT row lives in pozycjaVatBindingSource, which the grid, the add/delete/divide
 * actions, CheckForm and NewFaktura all share. Lookup editors get their lists only in
 * LoadDataSources. Subclasses plug in through the empty virtual On* hooks, each called at a fixed
 * point inside these flows.
 */
using Common.MojeBiuro;
using Common.Scan.Classes;
using Common.Scan.Events;
using Common.Scan.View.Dialogs;
using Common.Scan.View.Inputs;
using Common.Scan.View.Properties;
using Common.UI;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using Meltalix.Business.ExternalApiResults;
using Meltalix.Business.RESTApi;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Class = Common.MojeBiuro.Class;

namespace Common.Scan.View.ViewControl.MojeBiuro
{
	/// <summary>
	/// Base editor for invoice forms; derived controls add behaviour through the protected editors
	/// and the virtual hooks rather than by replacing the public flows.
	/// </summary>
	public class BaseMojeBiuroControl : CoreView, ICoreControl
	{
		/// <summary>
		/// Only the supplier-change handler writes this, so it stays null until a supplier is
		/// picked through kontrahentInput.
		/// </summary>
		protected Int64? kontrahentId;
		protected DateTime data_faktury;

		/// <summary>
		/// Filled from the scanned supplier's country code in SetScanSource.
		/// </summary>
		protected string kraj_kod_iso = string.Empty;

		/// <summary>
		/// Hard cast of the base class's program object; if it holds another type, every member
		/// that goes through this property throws InvalidCastException.
		/// </summary>
		protected MojeBiuroClass MojeBiuro
		{
			get
			{
				return (MojeBiuroClass)program;
			}
		}

		public string NumerFaktury => fvatNrEdit.Text;

		/// <summary>
		/// The setter discards its value, so reads return an empty string whatever was assigned.
		/// </summary>
		public string DefaultRejestr { get => string.Empty; set { } }

		public string KontrahentNIP { get => kontrahentInput.SelectedKnt.NIP; }

		public DateTime DataFaktury => data_faktury;
		/// <summary>
		/// Evaluated on every read, so it follows the system clock and not any date typed into the
		/// form.
		/// </summary>
		public DateTime OkresVat { get => DateTime.Now; }

		public string FormaPlatnosci { get => ""; }

		public decimal RazemBrutto { get => 0m; }

		public BaseMojeBiuroControl(FkViewParams p) : base(p)
		{
			InitializeComponent();
			// The saved grid layout path is GridViewPath joined with the view's name, e.g.
			// ...\pozycjeView.xml.
			grid_view_file = System.IO.Path.Combine(Meltalix.Business.ContextApp.GridViewPath, pozycjeView.Name + ".xml");
			kontrahentInput.KontrahentChangeEventHandler += KontrahentInput_KontrahentChangeEventHandler;
		}

		/// <summary>
		/// Builds the controls only: the supplier-change handler is not attached and grid_view_file
		/// is not set, so kontrahentId never leaves null on this path.
		/// </summary>
		public BaseMojeBiuroControl()
		{
			InitializeComponent();
		}

		public void CreateKontrahent()
		{
			kontrahentInput.CreateKontrahent();
		}

		private void KontrahentInput_KontrahentChangeEventHandler(KontrahentChangeEvent e)
		{
			if (e.Kontrahent == null)
			{
				// Null, so CheckForm's HasValue test reports the missing supplier.
				kontrahentId = null;
				return;
			}
			kontrahentId = kontrahentInput.SelectedKnt.ID;
		}

		/// <summary>
		/// Reacts only to the header button whose Tag is "KntList", which InitializeComponent
		/// attaches to groupControl1; a cancelled dialog leaves the current supplier untouched.
		/// </summary>
		private void GroupControl1_CustomButtonClick(object sender, BaseButtonEventArgs e)
		{
			if (e.Button.Properties.Tag == null)
				return;
			if (e.Button.Properties.Tag.ToString() == "KntList")
			{
				ListaKntDialog ld = new ListaKntDialog(MojeBiuro.KontrahenciList);
				if (ld.ShowDialog() == DialogResult.OK)
					kontrahentInput.SetSelectedKontahent(ld.WybranyKnt.ID);
			}
		}

		/// <summary>
		/// Builds a Faktura purely from the current editor values and the grid rows; nothing on the
		/// form is changed.
		/// </summary>
		protected override DalreFen.DaneFaktury.Faktura NewFaktura()
		{
			DalreFen.DaneFaktury.Faktura f = new DalreFen.DaneFaktury.Faktura();
			// Dashes are stripped from the NIP, e.g. "123-456-78-90" becomes "1234567890".
			f.Kontrahent.NIP = kontrahentInput.SelectedKnt.NIP.Replace("-", "");
			f.Kontrahent.FlagaNip = true;

			if (!string.IsNullOrEmpty(opisEdit.Text))
			{
				f.Opis = opisEdit.Text;
			}

			f.NrFaktury.NrFaktury = fvatNrEdit.Text;
			f.NumerRejestracyjny.Text = nrRejEdit.Text;

			// A category is written only when a lookup row is actually selected; IdFk gets the
			// numeric ID as text and Nazwa gets the category code.
			KategoriaKodOpisClass kategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
			if (kategoria != null)
			{
				f.Kategoria = new DalreFen.DaneFaktury.KategoriaClass()
				{
					IdFk = kategoria.ID.ToString(),
					Nazwa = kategoria.Kod,
				};
			}

			f.WaluteId = walutaEdit.Text;
			// The rate date is sent only when the editor holds a value.
			if (dataKursyEdit.EditValue != null)
				f.DataKursu = Common.Functions.Converters.DateToString(dataKursyEdit.DateTime);

			// Data uses the current culture's short date format, while the other dates go through
			// Converters.DateToString.
			f.Data.Data = dataOtrzymaniaEdit.DateTime.ToShortDateString();
			f.DataWystawienia = Common.Functions.Converters.DateToString(dataWystawieniaEdit.DateTime);

			f.RozliczajWDeklaracjiVAT = odliczajPoZaplaceniuEdit.Checked;
			f.DataOperacji = Common.Functions.Converters.DateToString(dataZaplatyEdit.DateTime);
			f.Termin = new DalreFen.DaneFaktury.TerminClass()
			{
				Name = terminEdit.DateTime.ToShortDateString(),
				Dni = Convert.ToInt32(dniEdit.Value)
			};
			f.Platnosc.Platnosc = "";
			f.Platnosc.FlagaPlatnosc = true;
			f.NumerRejestracyjny.Text = nrRejEdit.Text;
			// A fresh PozycjeFvat is created on each call, so the result holds only the rows
			// currently in the binding source.
			f.PozycjeFvat = null;
			f.PozycjeFvat = new DalreFen.DaneFaktury.PozycjeFvat();
			List<Class.PozycjaVatMB> pozycje = pozycjaVatBindingSource.List.Cast<Class.PozycjaVatMB>().ToList();
			// The array is sized to the row count, and LpPozycji is 1-based: the first row gets 1
			// and the third gets 3.
			f.PozycjeFvat.PozycjaNr = new DalreFen.DaneFaktury.NrPozycjiClass[pozycje.Count];
			var iteration = 0;
			foreach (Class.PozycjaVatMB p in pozycje)
			{
				f.PozycjeFvat.PozycjaNr[iteration] = new DalreFen.DaneFaktury.NrPozycjiClass()
				{
					LpPozycji = iteration + 1,
					KwotaNetto = p.KwotaNetto,
					KwotaVat = p.KwotaVat,
					StawkaVat = p.StawkaVat.ToString(),
					StawkaVatId = p.IdStawka.ToString()
				};
				iteration++;
			}
			return f;
		}

		protected virtual void OnSetScanSource(DalreFen.DaneFaktury.Faktura f)
		{
		}

		protected virtual void OnSetScanSourcePoz(Class.PozycjaVatMB poz)
		{
		}

		/// <summary>
		/// Fills the editors from a scanned invoice and paints in red the fields the scan could not
		/// read. Grid rows are appended to what is already in the binding source.
		/// </summary>
		public override void SetScanSource(DalreFen.DaneFaktury.Faktura faktura)
		{
			// The scanned number is kept in nr_faktury_old before the editor text can be changed
			// by the user.
			nr_faktury_old = faktura.NrFaktury.NrFaktury;
			kontrahentInput.SetSelectedKontahentByNip(faktura.Kontrahent.NIP);

			fvatNrEdit.Text = faktura.NrFaktury.NrFaktury;

			if (!faktura.NrFaktury.FlagaNrFaktury)
			{
				fvatNrEdit.BackColor = System.Drawing.Color.Red;
			}

			if (!string.IsNullOrEmpty(faktura.Opis))
			{
				opisEdit.Text = faktura.Opis;
			}

			nrRejEdit.Text = faktura.NumerRejestracyjny.Text;

			DateTime dt;
			// An unreadable received date falls back to the working period okres_roboczy and is
			// marked red; dt then serves as the fallback for the issue date and the payment term.
			if (!Common.Functions.Converters.ParseDateFirstMonthDay(faktura.Data.Data, out dt))
			{
				dataOtrzymaniaEdit.BackColor = System.Drawing.Color.Red;
				dt = okres_roboczy;
			}
			dataOtrzymaniaEdit.DateTime = dt;
			dataWystawieniaEdit.DateTime = (!string.IsNullOrEmpty(faktura.DataWystawienia)) ? Common.Functions.Converters.StringToDate(faktura.DataWystawienia) : dt;

			if (faktura.Kategoria != null && !string.IsNullOrEmpty(faktura.Kategoria.IdFk))
			{
				// The category is matched by comparing its ID as text with IdFk; Opis is assigned
				// because kategoriaEdit uses Opis as its ValueMember.
				KategoriaKodOpisClass kat = MojeBiuro.KategorieList.FirstOrDefault(x => x.ID.ToString() == faktura.Kategoria.IdFk);
				if (kat != null)
					kategoriaEdit.EditValue = kat.Opis;
			}

			kraj_kod_iso = faktura.Kontrahent.CountryCode;

			if (!faktura.Data.DataVal.HasValue)
				dataOtrzymaniaEdit.BackColor = System.Drawing.Color.Red;

			odliczajPoZaplaceniuEdit.Checked = faktura.RozliczajWDeklaracjiVAT;

			// The hook runs after the header fields are set but before the term, days, rows and
			// currency, so an override cannot yet see those values.
			OnSetScanSource(faktura);

			if (faktura.Termin.DataVal.HasValue)
			{
				terminEdit.DateTime = faktura.Termin.DataVal.Value;
			}
			else
				terminEdit.DateTime = dt;

			// Zero or negative day counts are shown as "0".
			if (faktura.Termin.Dni > 0)
			{
				dniEdit.Text = faktura.Termin.Dni.ToString();
			}
			else
				dniEdit.Text = "0";
			if (!string.IsNullOrEmpty(faktura.DataOperacji))
			{
				dataZaplatyEdit.DateTime = Common.Functions.Converters.StringToDate(faktura.DataOperacji);
			}
			for (int i = 0; i < faktura.PozycjeFvat.PozycjaNr.Length; i++)
			{
				Class.PozycjaVatMB pozycja = new Class.PozycjaVatMB(MojeBiuro.NazwyStawekVat);
				// The first rate whose name contains the scanned rate text, ignoring case, wins;
				// if none matches, IdStawka keeps the value the constructor gave it.
				var stawka = MojeBiuro.NazwyStawekVat.FirstOrDefault(t => t.Nazwa.IndexOf(faktura.PozycjeFvat.PozycjaNr[i].StawkaVat, StringComparison.OrdinalIgnoreCase) >= 0);
				pozycja.KwotaNetto = faktura.PozycjeFvat.PozycjaNr[i].KwotaNetto;
				if (stawka != null)
					pozycja.IdStawka = stawka.ID;
				// The hook runs after the net amount and rate are set but before KwotaVat, so the
				// scanned VAT overwrites any VAT the hook computes.
				OnSetScanSourcePoz(pozycja);
				pozycja.KwotaVat = faktura.PozycjeFvat.PozycjaNr[i].KwotaVat;
				pozycjaVatBindingSource.Add(pozycja);
			}

			if (!string.IsNullOrEmpty(faktura.DataKursu))
			{
				dataKursyEdit.DateTime = Common.Functions.Converters.StringToDate(faktura.DataKursu);
			}
			// WaluteId takes precedence; otherwise Currency is used, and an unset rate date
			// (DateTime.MinValue) first takes the issue date.
			if (faktura.WaluteId != null)
				walutaEdit.EditValue = faktura.WaluteId.ToString();
			else if (!string.IsNullOrEmpty(faktura.Currency))
			{
				if (dataKursyEdit.DateTime == DateTime.MinValue)
					dataKursyEdit.DateTime = dataWystawieniaEdit.DateTime;
				walutaEdit.EditValue = faktura.Currency;
			}
		}

		protected virtual void OnAddPozycje(Class.PozycjaVatMB p)
		{
		}

		/// <summary>
		/// New rows get the VAT rate list, pass through OnAddPozycje, and only then enter the
		/// binding source, so the grid shows them already adjusted.
		/// </summary>
		public void AddPozycja()
		{
			Class.PozycjaVatMB pozycja = new Class.PozycjaVatMB(MojeBiuro.NazwyStawekVat);
			OnAddPozycje(pozycja);
			pozycjaVatBindingSource.Add(pozycja);
		}

		/// <summary>
		/// Acts on the focused row only and removes it after the user confirms.
		/// </summary>
		public void DeletePozycja()
		{
			Class.PozycjaVatMB focused = pozycjeView.GetFocusedRow() as Class.PozycjaVatMB;
			if (focused == null) return;
			if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest) == DialogResult.Yes)
				pozycjaVatBindingSource.Remove(focused);
		}

		/// <summary>
		/// Splits the focused row in half and moves the remainder to a copy that gets the rate
		/// named "NPO", if that rate exists. Example: net 100.01 and VAT 23.01 give VAT 11.505 →
		/// 11.51 (away from zero) and net 50.005 → 50.00 (Math.Round's default, to even). The copy
		/// then holds 50.01 and 11.50, so the two rows still sum to the original amounts.
		/// </summary>
		public void DividePozycja()
		{
			if (pozycjeView.SelectedRowsCount <= 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_position_to_divide);
				return;
			}
			Class.PozycjaVatMB focused = pozycjeView.GetFocusedRow() as Class.PozycjaVatMB;
			if (focused == null) return;

			// Podzielono is set on both halves below, so neither half can be halved again by this
			// overload.
			if (focused.Podzielono) return;

			decimal kwotaNetto = focused.KwotaNetto;
			decimal kwotaVat = focused.KwotaVat;

			focused.KwotaVat = Math.Round(focused.KwotaVat / 2, 2, MidpointRounding.AwayFromZero);
			focused.KwotaNetto = Math.Round(focused.KwotaNetto / 2, 2);

			Class.PozycjaVatMB poz = new Class.PozycjaVatMB(MojeBiuro.NazwyStawekVat);
			// The clone copies the already halved values; the remainder assignments below then
			// overwrite its amounts.
			poz = (Class.PozycjaVatMB)focused.Clone();
			poz.KwotaNetto = kwotaNetto - focused.KwotaNetto;

			var stawka = MojeBiuro.NazwyStawekVat.FirstOrDefault(p => p.Nazwa.ToUpper() == "NPO");
			if (stawka != null)
				poz.IdStawka = stawka.ID;

			poz.KwotaVat = kwotaVat - focused.KwotaVat;
			focused.Podzielono = true;
			poz.Podzielono = true;
			pozycjaVatBindingSource.Add(poz);
		}

		/// <summary>
		/// Keeps procent_23 percent in the focused row and moves the rest to an "NPO" copy.
		/// Example: 40 gives 0.4, so net 100 becomes 40.00 and the copy gets 60.00. This overload
		/// neither checks nor sets Podzielono, so a row can be split repeatedly.
		/// </summary>
		public void DividePozycja(decimal procent_23)
		{
			if (pozycjeView.SelectedRowsCount <= 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_position_to_divide);
				return;
			}
			Class.PozycjaVatMB focused = pozycjeView.GetFocusedRow() as Class.PozycjaVatMB;
			if (focused == null) return;

			decimal kwotaNetto = focused.KwotaNetto;
			decimal kwotaVat = focused.KwotaVat;

			decimal procent = procent_23 / 100;

			focused.KwotaVat = Math.Round(focused.KwotaVat * procent, 2, MidpointRounding.AwayFromZero);
			focused.KwotaNetto = Math.Round(focused.KwotaNetto * procent, 2);

			Class.PozycjaVatMB poz = new Class.PozycjaVatMB(MojeBiuro.NazwyStawekVat);
			poz = (Class.PozycjaVatMB)focused.Clone();
			poz.KwotaNetto = kwotaNetto - focused.KwotaNetto;

			var stawka = MojeBiuro.NazwyStawekVat.FirstOrDefault(p => p.Nazwa.ToUpper() == "NPO");
			if (stawka != null)
				poz.IdStawka = stawka.ID;

			poz.KwotaVat = kwotaVat - focused.KwotaVat;
			pozycjaVatBindingSource.Add(poz);
		}

		/// <summary>
		/// Asks for confirmation when the issue date falls outside the working period's month, then
		/// delegates to OnNewDocument. Any exception is logged and shown, and the method returns
		/// false.
		/// </summary>
		public bool NewDocument()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{

				if (dataWystawieniaEdit.DateTime.Year != okres_roboczy.Year || dataWystawieniaEdit.DateTime.Month != okres_roboczy.Month)
				{
					if (CommonDialogs.MessageBoxYesNo(MainLang.doc_date_no_period_quest) == DialogResult.No)
						return false;
				}
				return OnNewDocument();
			}
			catch (Exception ex)
			{
				Common.Core.ErrorsLog.AddErrorLog(ex);
				CommonDialogs.MessageBoxError(ex);
				return false;
			}
		}

		/// <summary>
		/// The base class creates nothing and reports failure.
		/// </summary>
		protected virtual bool OnNewDocument()
		{
			return false;
		}


		/// <summary>
		/// Binds every lookup to the MojeBiuro lists and initialises kontrahentInput with program
		/// and gus. The lookups have no data until this runs.
		/// </summary>
		public override void LoadDataSources()
		{
			stawkaVatItem.DataSource = MojeBiuro.NazwyStawekVat;
			stawkaVatItem.ForceInitialize();

			kategoriaEdit.Properties.DataSource = MojeBiuro.KategorieList;
			kategoriaEdit.Properties.ForceInitialize();


			// Fixed accounting-effect choices; the second argument is the value stored through
			// ValueMember "Wartosc". With nothing chosen, the editor shows its NullText.
			List<Common.FK.Items.DaneClassStr> rodzaje = new List<Common.FK.Items.DaneClassStr>()
			{
				new Common.FK.Items.DaneClassStr("KPIR i VAT", "kpir_and_vat"),
				new Common.FK.Items.DaneClassStr("KPIR", "kpir"),
				new Common.FK.Items.DaneClassStr("VAT", "vat"),
				new Common.FK.Items.DaneClassStr("Nie księguj", "nothing"),
			};
			skutekEdit1.Properties.DataSource = rodzaje;
			skutekEdit1.Properties.ForceInitialize();


			kontrahentItemBindingSource.DataSource = MojeBiuro.KontrahenciList;
			kontrahentInput.SetKontrahentSource(MojeBiuro.KontrahenciList);
			kontrahentInput.Init(program, gus);

			nrRejEdit.Properties.DataSource = MojeBiuro.PojazdyList;
			nrRejEdit.Properties.ForceInitialize();
		}

		/// <summary>
		/// Supplies the lookup for the grid's Schemat column; the chosen item's Wartosc is what
		/// ends up in each row's Schemat.
		/// </summary>
		protected void SetRodzajItemSource(List<Common.FK.Items.DaneClassStr> source)
		{
			schematItem.DataSource = source;
			schematItem.ForceInitialize();
		}

		/// <summary>
		/// Shows an existing expense from the external program. The form is made read-only first,
		/// so a missing document leaves it locked and empty.
		/// </summary>
		public void GetDataFromFK(Meltalix.DB.Model.DaneFaktury dane_fvat)
		{
			SetReadOnly();
			Class.Expense exp = (Class.Expense)MojeBiuro.GetDocumentById(dane_fvat.IdDokProgramFK);
			if (exp == null) return;
			if (exp.Contractor != null)
				kontrahentInput.SetSelectedKontahent(exp.Contractor.Id);
			kontrahentInput.ReadOnly();
			fvatNrEdit.Text = exp.Fullnumber;
			dataOtrzymaniaEdit.DateTime = exp.VatregisterDate;
			dataWystawieniaEdit.DateTime = exp.Date;
			dataZaplatyEdit.DateTime = exp.TaxregisterDate;
			terminEdit.EditValue = exp.PaymentDate;

			// The payment days are the whole days between issue date and payment date, e.g. 14.
			// Setting dniEdit fires DniEdit_EditValueChanged, which recomputes terminEdit as the
			// issue date plus those days.
			TimeSpan ts = exp.PaymentDate - exp.Date;
			dniEdit.Value = ts.Days;

			// Description is assigned directly because the category editor's ValueMember is Opis.
			kategoriaEdit.EditValue = exp.Description;

			var kategorie = MojeBiuro.KategorieList.ToDictionary(x => x.Kod, x => x.ID);

			var parts = exp.ExpenseParts.Values.Select(x => x.ExpensePart);
			foreach (var part in parts)
			{
				// The "invoice_" prefix is stripped, so a schema "invoice_x" gives the row schema
				// "x".
				string key = part.Schema.Replace("invoice_", "");

				var contents = part.ExpensePartVatContents.Values.Select(x => x.ExpensePartVatContent);
				foreach (var content in contents)
				{
					// Runs once per VAT content, so the vehicle of the last part that has one
					// wins.
					if (part.Vehicle != null && part.Vehicle.Id > 0)
					{
						nrRejEdit.EditValue = part.Vehicle.Id;
					}
					Class.PozycjaVatMB pp = new Class.PozycjaVatMB(MojeBiuro.NazwyStawekVat);
					pp.KwotaNetto = content.Netto;
					pp.KwotaVat = content.Tax;
					pp.IdStawka = (int)content.VatCode.Id;
					pp.KwotaBrutto = content.Brutto;
					pp.Schemat = key;
					pozycjaVatBindingSource.Add(pp);
				}
			}
			// Processes pending window messages before the method returns.
			Application.DoEvents();
		}

		protected virtual void OnCheckForm(ref string msg, ref bool check)
		{
		}

		/// <summary>
		/// Collects every failed rule into one message and shows it once. As a side effect, an
		/// empty currency is set to "PLN".
		/// </summary>
		public bool CheckForm()
		{
			bool check = true;
			string msg = string.Empty;
			if (!kontrahentId.HasValue)
			{
				msg += MainLang.customer_check + "\n";
				check = false;
			}

			if (string.IsNullOrEmpty(fvatNrEdit.Text))
			{
				msg += MainLang.invoice_number_empty + "\n";
				check = false;
			}

			if (string.IsNullOrEmpty(walutaEdit.Text))
				walutaEdit.Text = "PLN";

			// The issue date must not be later than the payment term.
			if (dataWystawieniaEdit.DateTime > terminEdit.DateTime)
			{
				msg += MainLang.ErrorDateDoc + "\n";
				check = false;
			}
			// The hook runs between the built-in checks, so its messages appear after the date
			// check and before the vehicle and schema checks.
			OnCheckForm(ref msg, ref check);

			// A vehicle is required only while nrRejEdit is editable, which
			// KategoriaEdit_EditValueChanged allows for categories with Rodzaj 1.
			if (!nrRejEdit.ReadOnly && nrRejEdit.EditValue == null)
			{
				msg += MainLang.SelectVehicle + "\n";
				check = false;
			}

			// Stops at the first row without a schema, so the message is added once however many
			// rows lack one.
			foreach (Class.PozycjaVatMB p in pozycjaVatBindingSource.List.Cast<Class.PozycjaVatMB>())
			{
				if (string.IsNullOrEmpty(p.Schemat))
				{
					msg += MainLang.NoSchemaPosition + "\n";
					check = false;
					break;
				}
			}

			if (!string.IsNullOrEmpty(msg))
				CommonDialogs.MessageBoxError(MainLang.error + ":\n" + msg);

			return check;
		}

		/// <summary>
		/// For this register type the issue date and payment date follow the received date, in that
		/// order; setting the issue date also fires OnData2Changed.
		/// </summary>
		private void DataOtrzymaniaEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (typ_rejestru == Common.Enums.TypRejestru.NiezarejestrowaneZzakupu)
			{
				dataWystawieniaEdit.DateTime = dataOtrzymaniaEdit.DateTime;
				dataZaplatyEdit.DateTime = dataWystawieniaEdit.DateTime;
			}
			OnData1Changed();
		}

		protected virtual void OnData1Changed()
		{

		}

		/// <summary>
		/// The payment date can be edited only while the deduct-after-payment box is checked.
		/// </summary>
		private void OdliczajPoZaplaceniuEdit_EditValueChanged(object sender, EventArgs e)
		{
			dataZaplatyEdit.Enabled = odliczajPoZaplaceniuEdit.Checked;
		}

		private void Control_Enter(object sender, EventArgs e)
		{
			ControlEnter(sender, e);
		}


		/// <summary>
		/// Numbers rows from 1 in the indicator; negative handles, used for non-data rows, are left
		/// blank.
		/// </summary>
		private void PozycjeView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
		{
			if (e.Info.IsRowIndicator && e.RowHandle >= 0)
				e.Info.DisplayText = (e.RowHandle + 1).ToString();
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
		/// Passes the five layout groups, the row buttons, both group controls, the category lookup
		/// and the grid view to the base SetReadOnly2.
		/// </summary>
		public virtual void SetReadOnly()
		{
			LayoutControlGroup[] gri = new LayoutControlGroup[] { layoutControlGroup1, layoutControlGroup2, layoutControlGroup3, layoutControlGroup4, layoutControlGroup5 };
			List<SimpleButton> sb = new List<SimpleButton>(new SimpleButton[] { podzielButton, dodajPozButton, deletePozButton });
			List<GroupControl> gc = new List<GroupControl>(new GroupControl[] { groupControl1, groupControl2 });
			List<LookUpEdit> le = new List<LookUpEdit>(new LookUpEdit[] { kategoriaEdit });
			List<DevExpress.XtraGrid.Views.Grid.GridView> pv = new List<DevExpress.XtraGrid.Views.Grid.GridView>(new DevExpress.XtraGrid.Views.Grid.GridView[] { pozycjeView });
			SetReadOnly2(gri, sb, gc, le, pv);
		}

		/// <summary>
		/// Restores the grid layout once the control loads.
		/// </summary>
		private void BaseInsertControl_Load(object sender, EventArgs e)
		{
			LoadPozycjeView(pozycjeGrid);
		}

		public void OnClose()
		{
		}

		/// <summary>
		/// The payment term is the issue date plus the day count, e.g. 10 March plus 14 days gives
		/// 24 March.
		/// </summary>
		private void DniEdit_EditValueChanged(object sender, EventArgs e)
		{
			double dni = Convert.ToDouble(dniEdit.Value);
			terminEdit.DateTime = dataWystawieniaEdit.DateTime.AddDays(dni);
		}

		/// <summary>
		/// The rate date is editable only for non-PLN currencies, and enabling it immediately
		/// triggers a rate lookup.
		/// </summary>
		private void WalutaEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			dataKursyEdit.Enabled = (walutaEdit.Text != "PLN");

			if (dataKursyEdit.Enabled)
				DataKursyEdit_EditValueChanged(sender, e);
		}

		private void DataWystawieniaEdit_EditValueChanged(object sender, EventArgs e)
		{
			OnData2Changed();
		}

		protected virtual void OnData2Changed()
		{

		}

		/// <summary>
		/// Looks up the NBP rate for the chosen currency and date and writes the date returned by
		/// the service back into the editor.
		/// </summary>
		private void DataKursyEdit_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Master-detail mode is off during the lookup; on failure the waiter is closed and
				// this mode is left as it was when the exception was raised.
				pozycjeView.OptionsDetail.EnableMasterViewMode = false;
				// When the editor is disabled, the method returns here and master-detail mode
				// stays off.
				if (!dataKursyEdit.Enabled)
					return;

				context_app.ShowWaiter("Pobieranie kursu waluty", "Proszę czekać");
				DateTime dt = dataKursyEdit.DateTime;
				NBPApiResult result = new NBPRestApi().GetKursFromDate(walutaEdit.Text, dt);
				dataKursyEdit.DateTime = result.Data;
				context_app.CloseWaiter();
				pozycjeView.OptionsDetail.EnableMasterViewMode = true;
			}
			catch (Exception ex)
			{
				context_app.CloseWaiter();
				CommonDialogs.MessageBoxError(ex);
			}
		}

		public void AddAttributes()
		{
		}

		public void DivideKategoria()
		{
		}

		public void CreateKategoria()
		{
		}

		/// <summary>
		/// A cleared selection returns early and leaves the vehicle lock and row schemas as they
		/// were.
		/// </summary>
		private void KategoriaEdit_EditValueChanged(object sender, EventArgs e)
		{
			KategoriaKodOpisClass kategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;

			if (kategoria == null)
				return;

			// Only categories with Rodzaj 1 unlock the vehicle field, and CheckForm then requires
			// a vehicle.
			if (kategoria.Rodzaj == 1)
			{
				nrRejEdit.ReadOnly = false;
			}
			else
				nrRejEdit.ReadOnly = true;

			// Every row's schema is overwritten with the category code, including rows the user
			// set by hand.
			foreach (Class.PozycjaVatMB p in pozycjaVatBindingSource.List)
			{
				p.Schemat = kategoria.Kod;
			}
			pozycjeView.RefreshData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the event handlers. The "KntList" header button, the Opis
		/// value member of the category lookup, the read-only vehicle field and the PLN-only
		/// currency list set here are all relied on by the methods above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseMojeBiuroControl));
			this.currencyItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.pozycjeGrid = new DevExpress.XtraGrid.GridControl();
			this.pozycjaVatBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.pozycjeView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSchemat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.schematItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colStawkaVat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.stawkaVatItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colKwotaNetto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colKwotaVat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colKwotaBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.dodajPozButton = new DevExpress.XtraEditors.SimpleButton();
			this.deletePozButton = new DevExpress.XtraEditors.SimpleButton();
			this.podzielButton = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.datyLayout = new DevExpress.XtraLayout.LayoutControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.dniEdit = new DevExpress.XtraEditors.SpinEdit();
			this.dataZaplatyEdit = new DevExpress.XtraEditors.DateEdit();
			this.odliczajPoZaplaceniuEdit = new DevExpress.XtraEditors.CheckEdit();
			this.dataWystawieniaEdit = new DevExpress.XtraEditors.DateEdit();
			this.dataOtrzymaniaEdit = new DevExpress.XtraEditors.DateEdit();
			this.terminEdit = new DevExpress.XtraEditors.DateEdit();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.dataWystawieniaLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.dataOtrzymaniaLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.documentLayout = new DevExpress.XtraLayout.LayoutControl();
			this.dataKursyEdit = new DevExpress.XtraEditors.DateEdit();
			this.walutaEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.kategoriaEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.fvatNrEdit = new DevExpress.XtraEditors.TextEdit();
			this.nrRejEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.kontrahentLayout = new DevExpress.XtraLayout.LayoutControl();
			this.kontrahentInput = new Common.Scan.View.Inputs.KontrahentInput();
			this.opisEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.skutekEdit1 = new DevExpress.XtraEditors.LookUpEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.kontrahentItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.m_ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.vatTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.inneTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.uwagiEdit = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pozycjaVatBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.schematItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.datyLayout)).BeginInit();
			this.datyLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.odliczajPoZaplaceniuEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaLayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.documentLayout)).BeginInit();
			this.documentLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fvatNrEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nrRejEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kontrahentLayout)).BeginInit();
			this.kontrahentLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.skutekEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.vatTabPage.SuspendLayout();
			this.inneTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
			this.layoutControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uwagiEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
			this.SuspendLayout();

			this.currencyItem.AutoHeight = false;
			this.currencyItem.Mask.EditMask = "f2";
			this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.currencyItem.Mask.UseMaskAsDisplayFormat = true;
			this.currencyItem.Name = "currencyItem";

			this.pozycjeGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.pozycjeGrid.DataSource = this.pozycjaVatBindingSource;
			this.pozycjeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pozycjeGrid.Font = new System.Drawing.Font("Tahoma", 12F);
			this.pozycjeGrid.Location = new System.Drawing.Point(2, 25);
			this.pozycjeGrid.MainView = this.pozycjeView;
			this.pozycjeGrid.Name = "pozycjeGrid";
			this.pozycjeGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.currencyItem,
			this.stawkaVatItem,
			this.schematItem});
			this.pozycjeGrid.Size = new System.Drawing.Size(670, 240);
			this.pozycjeGrid.TabIndex = 1;
			this.pozycjeGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.pozycjeView});

			this.pozycjaVatBindingSource.DataSource = typeof(Common.MojeBiuro.Class.PozycjaVatMB);

			this.pozycjeView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu", 12F);
			this.pozycjeView.Appearance.FooterPanel.Options.UseFont = true;
			this.pozycjeView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.pozycjeView.Appearance.HeaderPanel.Options.UseFont = true;
			this.pozycjeView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 12F);
			this.pozycjeView.Appearance.Row.Options.UseFont = true;
			this.pozycjeView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colSchemat,
			this.colStawkaVat,
			this.colKwotaNetto,
			this.colKwotaVat,
			this.colKwotaBrutto});
			this.pozycjeView.DetailHeight = 100;
			this.pozycjeView.GridControl = this.pozycjeGrid;
			this.pozycjeView.IndicatorWidth = 40;
			this.pozycjeView.Name = "pozycjeView";
			this.pozycjeView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
			this.pozycjeView.OptionsDetail.EnableMasterViewMode = false;
			this.pozycjeView.OptionsView.ShowFooter = true;
			this.pozycjeView.OptionsView.ShowGroupPanel = false;
			this.pozycjeView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.PozycjeView_CustomDrawRowIndicator);

			this.colSchemat.Caption = "Schemat";
			this.colSchemat.ColumnEdit = this.schematItem;
			this.colSchemat.FieldName = "Schemat";
			this.colSchemat.Name = "colSchemat";
			this.colSchemat.Visible = true;
			this.colSchemat.VisibleIndex = 0;

			this.schematItem.AutoHeight = false;
			this.schematItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.schematItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
			this.schematItem.DisplayMember = "Nazwa";
			this.schematItem.Name = "schematItem";
			this.schematItem.NullText = "[Wybierz...]";
			this.schematItem.ShowFooter = false;
			this.schematItem.ShowHeader = false;
			this.schematItem.ValueMember = "Wartosc";

			this.colStawkaVat.AppearanceCell.Options.UseTextOptions = true;
			this.colStawkaVat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colStawkaVat.Caption = "Stawka VAT";
			this.colStawkaVat.ColumnEdit = this.stawkaVatItem;
			this.colStawkaVat.FieldName = "IdStawka";
			this.colStawkaVat.Name = "colStawkaVat";
			this.colStawkaVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "IdStawka", "RAZEM:")});
			this.colStawkaVat.Visible = true;
			this.colStawkaVat.VisibleIndex = 1;

			this.stawkaVatItem.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.stawkaVatItem.Appearance.Options.UseFont = true;
			this.stawkaVatItem.Appearance.Options.UseTextOptions = true;
			this.stawkaVatItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.stawkaVatItem.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
			this.stawkaVatItem.AppearanceDropDown.Options.UseFont = true;
			this.stawkaVatItem.AppearanceDropDown.Options.UseTextOptions = true;
			this.stawkaVatItem.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.stawkaVatItem.AutoHeight = false;
			this.stawkaVatItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.stawkaVatItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
			this.stawkaVatItem.DisplayMember = "Nazwa";
			this.stawkaVatItem.Name = "stawkaVatItem";
			this.stawkaVatItem.NullText = "[Wybierz]";
			this.stawkaVatItem.ShowFooter = false;
			this.stawkaVatItem.ShowHeader = false;
			this.stawkaVatItem.ValueMember = "ID";

			this.colKwotaNetto.Caption = "Kwota netto";
			this.colKwotaNetto.ColumnEdit = this.currencyItem;
			this.colKwotaNetto.FieldName = "KwotaNetto";
			this.colKwotaNetto.Name = "colKwotaNetto";
			this.colKwotaNetto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaNetto", "{0:n2}")});
			this.colKwotaNetto.Visible = true;
			this.colKwotaNetto.VisibleIndex = 2;

			this.colKwotaVat.Caption = "Kwota VAT";
			this.colKwotaVat.ColumnEdit = this.currencyItem;
			this.colKwotaVat.FieldName = "KwotaVat";
			this.colKwotaVat.Name = "colKwotaVat";
			this.colKwotaVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaVat", "{0:n2}")});
			this.colKwotaVat.Visible = true;
			this.colKwotaVat.VisibleIndex = 3;

			this.colKwotaBrutto.Caption = "Kwota brutto";
			this.colKwotaBrutto.ColumnEdit = this.currencyItem;
			this.colKwotaBrutto.FieldName = "KwotaBrutto";
			this.colKwotaBrutto.Name = "colKwotaBrutto";
			this.colKwotaBrutto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "KwotaBrutto", "{0:n2}")});
			this.colKwotaBrutto.Visible = true;
			this.colKwotaBrutto.VisibleIndex = 4;

			this.layoutControl1.Controls.Add(this.dodajPozButton);
			this.layoutControl1.Controls.Add(this.deletePozButton);
			this.layoutControl1.Controls.Add(this.podzielButton);
			this.layoutControl1.Controls.Add(this.groupControl4);
			this.layoutControl1.Controls.Add(this.groupControl3);
			this.layoutControl1.Controls.Add(this.groupControl2);
			this.layoutControl1.Controls.Add(this.groupControl1);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1051, 460, 650, 400);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(680, 713);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";

			this.dodajPozButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.dodajPozButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.dodaj_nową_pozycję;
			this.dodajPozButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.dodajPozButton.Location = new System.Drawing.Point(593, 672);
			this.dodajPozButton.Name = "dodajPozButton";
			this.dodajPozButton.Size = new System.Drawing.Size(40, 38);
			this.dodajPozButton.StyleController = this.layoutControl1;
			toolTipItem1.Text = "Dodaj nową pozycję (Crtl + Insert)";
			superToolTip1.Items.Add(toolTipItem1);
			this.dodajPozButton.SuperTip = superToolTip1;
			this.dodajPozButton.TabIndex = 35;
			this.dodajPozButton.Click += new System.EventHandler(this.DodajPozButton_Click);

			this.deletePozButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.deletePozButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.usuń_wybrane_pozycje;
			this.deletePozButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.deletePozButton.Location = new System.Drawing.Point(637, 672);
			this.deletePozButton.Name = "deletePozButton";
			this.deletePozButton.Size = new System.Drawing.Size(40, 38);
			this.deletePozButton.StyleController = this.layoutControl1;
			toolTipItem2.Text = "Usuń wybraną pozycję (Crtl + Delete)";
			superToolTip2.Items.Add(toolTipItem2);
			this.deletePozButton.SuperTip = superToolTip2;
			this.deletePozButton.TabIndex = 34;
			this.deletePozButton.Click += new System.EventHandler(this.DeletePozButton_Click);

			this.podzielButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.podzielButton.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.podziel_rekordy;
			this.podzielButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.podzielButton.Location = new System.Drawing.Point(549, 672);
			this.podzielButton.Name = "podzielButton";
			this.podzielButton.Size = new System.Drawing.Size(40, 38);
			this.podzielButton.StyleController = this.layoutControl1;
			this.podzielButton.TabIndex = 33;
			this.podzielButton.ToolTip = "Podziel wybrany rekord (Crtl + 0)";
			this.podzielButton.Click += new System.EventHandler(this.PodzielButton_Click);

			this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.groupControl4.AppearanceCaption.Options.UseFont = true;
			this.groupControl4.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.pozycje_szczegółowe;
			this.groupControl4.Controls.Add(this.pozycjeGrid);
			this.groupControl4.Location = new System.Drawing.Point(3, 401);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(674, 267);
			this.groupControl4.TabIndex = 32;
			this.groupControl4.Text = "Pozycje szczegółowe";

			this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.groupControl3.AppearanceCaption.Options.UseFont = true;
			this.groupControl3.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.daty;
			this.groupControl3.Controls.Add(this.datyLayout);
			this.groupControl3.Location = new System.Drawing.Point(3, 273);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(674, 124);
			this.groupControl3.TabIndex = 31;
			this.groupControl3.Text = "Daty";

			this.datyLayout.Controls.Add(this.panelControl2);
			this.datyLayout.Controls.Add(this.dniEdit);
			this.datyLayout.Controls.Add(this.dataZaplatyEdit);
			this.datyLayout.Controls.Add(this.odliczajPoZaplaceniuEdit);
			this.datyLayout.Controls.Add(this.dataWystawieniaEdit);
			this.datyLayout.Controls.Add(this.dataOtrzymaniaEdit);
			this.datyLayout.Controls.Add(this.terminEdit);
			this.datyLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.datyLayout.Location = new System.Drawing.Point(2, 25);
			this.datyLayout.Name = "datyLayout";
			this.datyLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1046, 142, 685, 618);
			this.datyLayout.Root = this.layoutControlGroup4;
			this.datyLayout.Size = new System.Drawing.Size(670, 97);
			this.datyLayout.TabIndex = 0;
			this.datyLayout.Text = "layoutControl2";

			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Location = new System.Drawing.Point(343, 59);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(322, 33);
			this.panelControl2.TabIndex = 21;

			this.dniEdit.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dniEdit.Location = new System.Drawing.Point(112, 59);
			this.dniEdit.Name = "dniEdit";
			this.dniEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dniEdit.Properties.Appearance.Options.UseFont = true;
			this.dniEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dniEdit.Properties.IsFloatValue = false;
			this.dniEdit.Properties.Mask.EditMask = "f0";
			this.dniEdit.Size = new System.Drawing.Size(49, 26);
			this.dniEdit.StyleController = this.datyLayout;
			this.dniEdit.TabIndex = 20;
			this.dniEdit.EditValueChanged += new System.EventHandler(this.DniEdit_EditValueChanged);

			this.dataZaplatyEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataZaplatyEdit.EditValue = null;
			this.dataZaplatyEdit.Enabled = false;
			this.dataZaplatyEdit.Location = new System.Drawing.Point(569, 5);
			this.dataZaplatyEdit.Name = "dataZaplatyEdit";
			this.dataZaplatyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataZaplatyEdit.Properties.Appearance.Options.UseFont = true;
			this.dataZaplatyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dataZaplatyEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dataZaplatyEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
			this.dataZaplatyEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.dataZaplatyEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.dataZaplatyEdit.Size = new System.Drawing.Size(96, 26);
			this.dataZaplatyEdit.StyleController = this.datyLayout;
			this.dataZaplatyEdit.TabIndex = 18;
			this.dataZaplatyEdit.Enter += new System.EventHandler(this.Control_Enter);

			this.odliczajPoZaplaceniuEdit.Location = new System.Drawing.Point(5, 35);
			this.odliczajPoZaplaceniuEdit.Name = "odliczajPoZaplaceniuEdit";
			this.odliczajPoZaplaceniuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.odliczajPoZaplaceniuEdit.Properties.Appearance.Options.UseFont = true;
			this.odliczajPoZaplaceniuEdit.Properties.Caption = "Odliczaj VAT po zapłaceniu";
			this.odliczajPoZaplaceniuEdit.Size = new System.Drawing.Size(660, 22);
			this.odliczajPoZaplaceniuEdit.StyleController = this.datyLayout;
			this.odliczajPoZaplaceniuEdit.TabIndex = 15;
			this.odliczajPoZaplaceniuEdit.EditValueChanged += new System.EventHandler(this.OdliczajPoZaplaceniuEdit_EditValueChanged);

			this.dataWystawieniaEdit.EditValue = null;
			this.dataWystawieniaEdit.Location = new System.Drawing.Point(117, 5);
			this.dataWystawieniaEdit.MinimumSize = new System.Drawing.Size(100, 0);
			this.dataWystawieniaEdit.Name = "dataWystawieniaEdit";
			this.dataWystawieniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataWystawieniaEdit.Properties.Appearance.Options.UseFont = true;
			this.dataWystawieniaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dataWystawieniaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dataWystawieniaEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
			this.dataWystawieniaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.dataWystawieniaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.dataWystawieniaEdit.Size = new System.Drawing.Size(116, 26);
			this.dataWystawieniaEdit.StyleController = this.datyLayout;
			this.dataWystawieniaEdit.TabIndex = 13;
			this.dataWystawieniaEdit.EditValueChanged += new System.EventHandler(this.DataWystawieniaEdit_EditValueChanged);
			this.dataWystawieniaEdit.Enter += new System.EventHandler(this.Control_Enter);

			this.dataOtrzymaniaEdit.EditValue = null;
			this.dataOtrzymaniaEdit.Location = new System.Drawing.Point(343, 5);
			this.dataOtrzymaniaEdit.MinimumSize = new System.Drawing.Size(100, 0);
			this.dataOtrzymaniaEdit.Name = "dataOtrzymaniaEdit";
			this.dataOtrzymaniaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataOtrzymaniaEdit.Properties.Appearance.Options.UseFont = true;
			this.dataOtrzymaniaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dataOtrzymaniaEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
			this.dataOtrzymaniaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.dataOtrzymaniaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.dataOtrzymaniaEdit.Properties.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dataOtrzymaniaEdit.Properties.NullDate = new System.DateTime(2020, 2, 3, 0, 0, 0, 0);
			this.dataOtrzymaniaEdit.Size = new System.Drawing.Size(116, 26);
			this.dataOtrzymaniaEdit.StyleController = this.datyLayout;
			this.dataOtrzymaniaEdit.TabIndex = 12;
			this.dataOtrzymaniaEdit.EditValueChanged += new System.EventHandler(this.DataOtrzymaniaEdit_EditValueChanged);
			this.dataOtrzymaniaEdit.Enter += new System.EventHandler(this.Control_Enter);

			this.terminEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.terminEdit.EditValue = null;
			this.terminEdit.Location = new System.Drawing.Point(202, 59);
			this.terminEdit.Name = "terminEdit";
			this.terminEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.terminEdit.Properties.Appearance.Options.UseFont = true;
			this.terminEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.terminEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.terminEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
			this.terminEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.terminEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.terminEdit.Size = new System.Drawing.Size(137, 26);
			this.terminEdit.StyleController = this.datyLayout;
			this.terminEdit.TabIndex = 14;

			this.layoutControlGroup4.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.layoutControlGroup4.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup4.GroupBordersVisible = false;
			this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.dataWystawieniaLayoutControl,
			this.layoutControlItem16,
			this.layoutControlItem25,
			this.layoutControlItem28,
			this.layoutControlItem13,
			this.dataOtrzymaniaLayoutItem,
			this.layoutControlItem19,
			this.simpleLabelItem1});
			this.layoutControlGroup4.Name = "Root";
			this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.layoutControlGroup4.Size = new System.Drawing.Size(670, 97);
			this.layoutControlGroup4.TextVisible = false;

			this.dataWystawieniaLayoutControl.Control = this.dataWystawieniaEdit;
			this.dataWystawieniaLayoutControl.Location = new System.Drawing.Point(0, 0);
			this.dataWystawieniaLayoutControl.Name = "dataWystawieniaLayoutControl";
			this.dataWystawieniaLayoutControl.Size = new System.Drawing.Size(232, 30);
			this.dataWystawieniaLayoutControl.Text = "Data wystawienia:";
			this.dataWystawieniaLayoutControl.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.dataWystawieniaLayoutControl.TextSize = new System.Drawing.Size(107, 18);
			this.dataWystawieniaLayoutControl.TextToControlDistance = 5;

			this.layoutControlItem16.Control = this.odliczajPoZaplaceniuEdit;
			this.layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItem16.Location = new System.Drawing.Point(0, 30);
			this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItem16.MinSize = new System.Drawing.Size(198, 24);
			this.layoutControlItem16.Name = "layoutControlItem16";
			this.layoutControlItem16.Size = new System.Drawing.Size(664, 24);
			this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem16.TextToControlDistance = 0;
			this.layoutControlItem16.TextVisible = false;
			this.layoutControlItem16.TrimClientAreaToControl = false;

			this.layoutControlItem25.Control = this.terminEdit;
			this.layoutControlItem25.CustomizationFormText = "Data zak. dost.:";
			this.layoutControlItem25.Location = new System.Drawing.Point(197, 54);
			this.layoutControlItem25.Name = "layoutControlItem25";
			this.layoutControlItem25.Size = new System.Drawing.Size(141, 37);
			this.layoutControlItem25.Text = "Termin";
			this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem25.TextToControlDistance = 0;
			this.layoutControlItem25.TextVisible = false;

			this.layoutControlItem28.Control = this.dniEdit;
			this.layoutControlItem28.Location = new System.Drawing.Point(107, 54);
			this.layoutControlItem28.MaxSize = new System.Drawing.Size(0, 30);
			this.layoutControlItem28.MinSize = new System.Drawing.Size(90, 30);
			this.layoutControlItem28.Name = "layoutControlItem28";
			this.layoutControlItem28.Size = new System.Drawing.Size(90, 37);
			this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem28.Text = "dni = ";
			this.layoutControlItem28.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem28.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItem28.TextSize = new System.Drawing.Size(32, 18);
			this.layoutControlItem28.TextToControlDistance = 5;

			this.layoutControlItem13.Control = this.panelControl2;
			this.layoutControlItem13.Location = new System.Drawing.Point(338, 54);
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Size = new System.Drawing.Size(326, 37);
			this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem13.TextVisible = false;

			this.dataOtrzymaniaLayoutItem.Control = this.dataOtrzymaniaEdit;
			this.dataOtrzymaniaLayoutItem.Location = new System.Drawing.Point(232, 0);
			this.dataOtrzymaniaLayoutItem.Name = "dataOtrzymaniaLayoutItem";
			this.dataOtrzymaniaLayoutItem.Size = new System.Drawing.Size(226, 30);
			this.dataOtrzymaniaLayoutItem.Text = "Data otrzymania:";
			this.dataOtrzymaniaLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.dataOtrzymaniaLayoutItem.TextSize = new System.Drawing.Size(101, 18);
			this.dataOtrzymaniaLayoutItem.TextToControlDistance = 5;

			this.layoutControlItem19.Control = this.dataZaplatyEdit;
			this.layoutControlItem19.Location = new System.Drawing.Point(458, 0);
			this.layoutControlItem19.Name = "layoutControlItem19";
			this.layoutControlItem19.Size = new System.Drawing.Size(206, 30);
			this.layoutControlItem19.Text = "Data zapłaty:";
			this.layoutControlItem19.TextSize = new System.Drawing.Size(103, 18);

			this.simpleLabelItem1.AllowHotTrack = false;
			this.simpleLabelItem1.Location = new System.Drawing.Point(0, 54);
			this.simpleLabelItem1.Name = "simpleLabelItem1";
			this.simpleLabelItem1.Size = new System.Drawing.Size(107, 37);
			this.simpleLabelItem1.Text = "Termin płatności:";
			this.simpleLabelItem1.TextSize = new System.Drawing.Size(103, 18);

			this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.groupControl2.AppearanceCaption.Options.UseFont = true;
			this.groupControl2.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources._16x16_dane_dokumentu;
			this.groupControl2.Controls.Add(this.documentLayout);
			this.groupControl2.Location = new System.Drawing.Point(3, 109);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(674, 160);
			this.groupControl2.TabIndex = 30;
			this.groupControl2.Text = "Dane dokumentu";

			this.documentLayout.Controls.Add(this.dataKursyEdit);
			this.documentLayout.Controls.Add(this.walutaEdit);
			this.documentLayout.Controls.Add(this.kategoriaEdit);
			this.documentLayout.Controls.Add(this.fvatNrEdit);
			this.documentLayout.Controls.Add(this.nrRejEdit);
			this.documentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentLayout.Location = new System.Drawing.Point(2, 25);
			this.documentLayout.Name = "documentLayout";
			this.documentLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1046, 14, 650, 400);
			this.documentLayout.Root = this.layoutControlGroup3;
			this.documentLayout.Size = new System.Drawing.Size(670, 133);
			this.documentLayout.TabIndex = 0;
			this.documentLayout.Text = "layoutControl2";

			this.dataKursyEdit.EditValue = null;
			this.dataKursyEdit.Enabled = false;
			this.dataKursyEdit.Location = new System.Drawing.Point(613, 37);
			this.dataKursyEdit.Name = "dataKursyEdit";
			this.dataKursyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dataKursyEdit.Properties.Appearance.Options.UseFont = true;
			this.dataKursyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dataKursyEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dataKursyEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
			this.dataKursyEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.dataKursyEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.dataKursyEdit.Size = new System.Drawing.Size(50, 26);
			this.dataKursyEdit.StyleController = this.documentLayout;
			this.dataKursyEdit.TabIndex = 127;
			this.dataKursyEdit.EditValueChanged += new System.EventHandler(this.DataKursyEdit_EditValueChanged);

			this.walutaEdit.EditValue = "PLN";
			this.walutaEdit.Location = new System.Drawing.Point(499, 37);
			this.walutaEdit.Name = "walutaEdit";
			this.walutaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.walutaEdit.Properties.Appearance.Options.UseFont = true;
			this.walutaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
			this.walutaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
			this.walutaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.walutaEdit.Properties.Items.AddRange(new object[] {
			"PLN"});
			this.walutaEdit.Size = new System.Drawing.Size(55, 26);
			this.walutaEdit.StyleController = this.documentLayout;
			this.walutaEdit.TabIndex = 126;
			this.walutaEdit.SelectedIndexChanged += new System.EventHandler(this.WalutaEdit_SelectedIndexChanged);

			this.kategoriaEdit.Location = new System.Drawing.Point(76, 37);
			this.kategoriaEdit.Name = "kategoriaEdit";
			this.kategoriaEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.kategoriaEdit.Properties.Appearance.Options.UseFont = true;
			this.kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
			this.kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
			this.kategoriaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.kategoriaEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Opis", "Opis"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Opis", "Opis")});
			this.kategoriaEdit.Properties.DisplayMember = "Opis";
			this.kategoriaEdit.Properties.ImmediatePopup = true;
			this.kategoriaEdit.Properties.NullText = "[Wybierz kategorie]";
			this.kategoriaEdit.Properties.ShowFooter = false;
			this.kategoriaEdit.Properties.ShowHeader = false;
			this.kategoriaEdit.Properties.ValueMember = "Opis";
			this.kategoriaEdit.Size = new System.Drawing.Size(364, 26);
			this.kategoriaEdit.StyleController = this.documentLayout;
			this.kategoriaEdit.TabIndex = 123;
			this.kategoriaEdit.EditValueChanged += new System.EventHandler(this.KategoriaEdit_EditValueChanged);

			this.fvatNrEdit.Location = new System.Drawing.Point(76, 7);
			this.fvatNrEdit.Name = "fvatNrEdit";
			this.fvatNrEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.fvatNrEdit.Properties.Appearance.Options.UseFont = true;
			this.fvatNrEdit.Size = new System.Drawing.Size(406, 26);
			this.fvatNrEdit.StyleController = this.documentLayout;
			this.fvatNrEdit.TabIndex = 4;
			this.fvatNrEdit.Enter += new System.EventHandler(this.Control_Enter);

			this.nrRejEdit.Location = new System.Drawing.Point(528, 7);
			this.nrRejEdit.Name = "nrRejEdit";
			this.nrRejEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.nrRejEdit.Properties.Appearance.Options.UseFont = true;
			this.nrRejEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.nrRejEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Register", "Nr Rejst."),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa")});
			this.nrRejEdit.Properties.DisplayMember = "Register";
			this.nrRejEdit.Properties.NullText = "";
			this.nrRejEdit.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			this.nrRejEdit.Properties.ReadOnly = true;
			this.nrRejEdit.Properties.ValueMember = "Id";
			this.nrRejEdit.Size = new System.Drawing.Size(135, 26);
			this.nrRejEdit.StyleController = this.documentLayout;
			this.nrRejEdit.TabIndex = 5;
			this.nrRejEdit.TabStop = false;

			this.layoutControlGroup3.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.layoutControlGroup3.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup3.GroupBordersVisible = false;
			this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem10,
			this.layoutControlItem14,
			this.layoutControlItem7,
			this.layoutControlItem8,
			this.emptySpaceItem2,
			this.layoutControlItem36});
			this.layoutControlGroup3.Name = "Root";
			this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlGroup3.Size = new System.Drawing.Size(670, 133);
			this.layoutControlGroup3.TextVisible = false;

			this.layoutControlItem10.Control = this.kategoriaEdit;
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 30);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new System.Drawing.Size(437, 30);
			this.layoutControlItem10.Text = "Kategoria:";
			this.layoutControlItem10.TextSize = new System.Drawing.Size(66, 18);

			this.layoutControlItem14.Control = this.walutaEdit;
			this.layoutControlItem14.Location = new System.Drawing.Point(437, 30);
			this.layoutControlItem14.MaxSize = new System.Drawing.Size(114, 30);
			this.layoutControlItem14.MinSize = new System.Drawing.Size(114, 30);
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Size = new System.Drawing.Size(114, 30);
			this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem14.Text = "Waluta:";
			this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem14.TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem14.TextToControlDistance = 5;

			this.layoutControlItem7.Control = this.fvatNrEdit;
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(479, 30);
			this.layoutControlItem7.Text = "Dokument:";
			this.layoutControlItem7.TextSize = new System.Drawing.Size(66, 18);

			this.layoutControlItem8.Control = this.nrRejEdit;
			this.layoutControlItem8.Location = new System.Drawing.Point(479, 0);
			this.layoutControlItem8.MinSize = new System.Drawing.Size(50, 25);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(181, 30);
			this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem8.Text = "Nr rej.";
			this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem8.TextSize = new System.Drawing.Size(37, 18);
			this.layoutControlItem8.TextToControlDistance = 5;

			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 60);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(660, 63);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);

			this.layoutControlItem36.Control = this.dataKursyEdit;
			this.layoutControlItem36.Location = new System.Drawing.Point(551, 30);
			this.layoutControlItem36.Name = "layoutControlItem36";
			this.layoutControlItem36.Size = new System.Drawing.Size(109, 30);
			this.layoutControlItem36.Text = "D. kursu:";
			this.layoutControlItem36.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem36.TextSize = new System.Drawing.Size(50, 20);
			this.layoutControlItem36.TextToControlDistance = 5;
			this.layoutControlItem36.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.groupControl1.Appearance.Options.UseFont = true;
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.CaptionImageOptions.Image = global::Common.Scan.View.Properties.Resources.podst_dane_faktury_1;
			this.groupControl1.Controls.Add(this.kontrahentLayout);
			buttonImageOptions1.Image = global::Common.Scan.View.Properties.Resources.PLATFORMA_Synchronizuj_Listę_Klientów;
			this.groupControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
			new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Lista kontrahentów", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "KntList", -1)});
			this.groupControl1.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			this.groupControl1.Location = new System.Drawing.Point(3, 3);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(674, 102);
			this.groupControl1.TabIndex = 29;
			this.groupControl1.Text = "Podstawowe dane faktury";
			this.groupControl1.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.GroupControl1_CustomButtonClick);

			this.kontrahentLayout.Controls.Add(this.kontrahentInput);
			this.kontrahentLayout.Controls.Add(this.opisEdit);
			this.kontrahentLayout.Controls.Add(this.skutekEdit1);
			this.kontrahentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kontrahentLayout.Location = new System.Drawing.Point(2, 29);
			this.kontrahentLayout.Name = "kontrahentLayout";
			this.kontrahentLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1046, 0, 650, 400);
			this.kontrahentLayout.Root = this.layoutControlGroup2;
			this.kontrahentLayout.Size = new System.Drawing.Size(670, 71);
			this.kontrahentLayout.TabIndex = 0;
			this.kontrahentLayout.Text = "layoutControl2";

			this.kontrahentInput.Context = null;
			this.kontrahentInput.KontrahentKodNip = "";
			this.kontrahentInput.Location = new System.Drawing.Point(112, 6);
			this.kontrahentInput.Margin = new System.Windows.Forms.Padding(4);
			this.kontrahentInput.Name = "kontrahentInput";
			this.kontrahentInput.Size = new System.Drawing.Size(552, 29);
			this.kontrahentInput.TabIndex = 9;
			this.kontrahentInput.Enter += new System.EventHandler(this.Control_Enter);

			this.opisEdit.Location = new System.Drawing.Point(86, 39);
			this.opisEdit.Name = "opisEdit";
			this.opisEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.opisEdit.Properties.Appearance.Options.UseFont = true;
			this.opisEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
			this.opisEdit.Properties.AppearanceDropDown.Options.UseFont = true;
			this.opisEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.opisEdit.Properties.ImmediatePopup = true;
			this.opisEdit.Properties.ReadOnly = true;
			this.opisEdit.Size = new System.Drawing.Size(302, 26);
			this.opisEdit.StyleController = this.kontrahentLayout;
			this.opisEdit.TabIndex = 8;

			this.skutekEdit1.Location = new System.Drawing.Point(498, 39);
			this.skutekEdit1.MenuManager = this.barManager1;
			this.skutekEdit1.Name = "skutekEdit1";
			this.skutekEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.skutekEdit1.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.skutekEdit1.Properties.Appearance.Options.UseFont = true;
			this.skutekEdit1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 12F);
			this.skutekEdit1.Properties.AppearanceDropDown.Options.UseFont = true;
			this.skutekEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.skutekEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
			this.skutekEdit1.Properties.DisplayMember = "Nazwa";
			this.skutekEdit1.Properties.ImmediatePopup = true;
			this.skutekEdit1.Properties.NullText = "KPiR i VAT";
			this.skutekEdit1.Properties.ShowFooter = false;
			this.skutekEdit1.Properties.ShowHeader = false;
			this.skutekEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.skutekEdit1.Properties.ValueMember = "Wartosc";
			this.skutekEdit1.Size = new System.Drawing.Size(166, 26);
			this.skutekEdit1.StyleController = this.kontrahentLayout;
			this.skutekEdit1.TabIndex = 10;

			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;

			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(686, 0);

			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 744);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(686, 0);

			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 744);

			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(686, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 744);

			this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup2.GroupBordersVisible = false;
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem5,
			this.layoutControlItem2,
			this.layoutControlItem3});
			this.layoutControlGroup2.Name = "Root";
			this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutControlGroup2.Size = new System.Drawing.Size(670, 71);
			this.layoutControlGroup2.TextVisible = false;

			this.layoutControlItem5.Control = this.opisEdit;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 33);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 30);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(134, 30);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(386, 30);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.Text = "Notatka:";
			this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(75, 14);
			this.layoutControlItem5.TextToControlDistance = 5;
			this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			this.layoutControlItem2.Control = this.kontrahentInput;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(662, 33);
			this.layoutControlItem2.Text = "Kontrahent:";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(103, 18);

			this.layoutControlItem3.Control = this.skutekEdit1;
			this.layoutControlItem3.Location = new System.Drawing.Point(386, 33);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(276, 30);
			this.layoutControlItem3.Text = "Skutek księgowy:";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(103, 18);

			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem6,
			this.layoutControlItem12,
			this.layoutControlItem20,
			this.layoutControlItem21,
			this.layoutControlItem22,
			this.layoutControlItem23,
			this.emptySpaceItem1});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
			this.layoutControlGroup1.Size = new System.Drawing.Size(680, 713);
			this.layoutControlGroup1.TextVisible = false;

			this.layoutControlItem1.Control = this.groupControl1;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 106);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(352, 106);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(678, 106);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;

			this.layoutControlItem6.Control = this.groupControl2;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 106);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(381, 164);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(678, 164);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;

			this.layoutControlItem12.Control = this.groupControl3;
			this.layoutControlItem12.Location = new System.Drawing.Point(0, 270);
			this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 128);
			this.layoutControlItem12.MinSize = new System.Drawing.Size(559, 128);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new System.Drawing.Size(678, 128);
			this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem12.TextVisible = false;

			this.layoutControlItem20.Control = this.groupControl4;
			this.layoutControlItem20.Location = new System.Drawing.Point(0, 398);
			this.layoutControlItem20.MinSize = new System.Drawing.Size(5, 5);
			this.layoutControlItem20.Name = "layoutControlItem20";
			this.layoutControlItem20.Size = new System.Drawing.Size(678, 271);
			this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem20.TextVisible = false;

			this.layoutControlItem21.Control = this.podzielButton;
			this.layoutControlItem21.Location = new System.Drawing.Point(546, 669);
			this.layoutControlItem21.MaxSize = new System.Drawing.Size(44, 42);
			this.layoutControlItem21.MinSize = new System.Drawing.Size(44, 42);
			this.layoutControlItem21.Name = "layoutControlItem21";
			this.layoutControlItem21.Size = new System.Drawing.Size(44, 42);
			this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem21.TextVisible = false;

			this.layoutControlItem22.Control = this.deletePozButton;
			this.layoutControlItem22.Location = new System.Drawing.Point(634, 669);
			this.layoutControlItem22.MaxSize = new System.Drawing.Size(44, 42);
			this.layoutControlItem22.MinSize = new System.Drawing.Size(44, 42);
			this.layoutControlItem22.Name = "layoutControlItem22";
			this.layoutControlItem22.Size = new System.Drawing.Size(44, 42);
			this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem22.TextVisible = false;

			this.layoutControlItem23.Control = this.dodajPozButton;
			this.layoutControlItem23.Location = new System.Drawing.Point(590, 669);
			this.layoutControlItem23.MaxSize = new System.Drawing.Size(44, 42);
			this.layoutControlItem23.MinSize = new System.Drawing.Size(44, 42);
			this.layoutControlItem23.Name = "layoutControlItem23";
			this.layoutControlItem23.Size = new System.Drawing.Size(44, 42);
			this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem23.TextVisible = false;

			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 669);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(546, 42);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);

			this.kontrahentItemBindingSource.DataSource = typeof(Meltalix.Data.Items.KontrahentItem);

			this.m_ErrorProvider.ContainerControl = this;

			this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.xtraTabControl1.Appearance.Options.UseBackColor = true;
			this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.vatTabPage;
			this.xtraTabControl1.Size = new System.Drawing.Size(686, 744);
			this.xtraTabControl1.TabIndex = 1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.vatTabPage,
			this.inneTabPage});

			this.vatTabPage.Controls.Add(this.layoutControl1);
			this.vatTabPage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("vatTabPage.ImageOptions.Image")));
			this.vatTabPage.Name = "vatTabPage";
			this.vatTabPage.Size = new System.Drawing.Size(680, 713);
			this.vatTabPage.Text = "VAT";

			this.inneTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.DimGray;
			this.inneTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.inneTabPage.Controls.Add(this.layoutControl2);
			this.inneTabPage.ImageOptions.Image = global::Common.Scan.View.Properties.Resources.ustawienia_skanowania_;
			this.inneTabPage.Name = "inneTabPage";
			this.inneTabPage.Size = new System.Drawing.Size(680, 713);
			this.inneTabPage.Text = "Inne";

			this.layoutControl2.Controls.Add(this.panelControl3);
			this.layoutControl2.Controls.Add(this.uwagiEdit);
			this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl2.Location = new System.Drawing.Point(0, 0);
			this.layoutControl2.Name = "layoutControl2";
			this.layoutControl2.Root = this.layoutControlGroup5;
			this.layoutControl2.Size = new System.Drawing.Size(680, 713);
			this.layoutControl2.TabIndex = 0;
			this.layoutControl2.Text = "layoutControl2";

			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Location = new System.Drawing.Point(12, 181);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(656, 520);
			this.panelControl3.TabIndex = 7;

			this.uwagiEdit.Location = new System.Drawing.Point(55, 12);
			this.uwagiEdit.Name = "uwagiEdit";
			this.uwagiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.uwagiEdit.Properties.Appearance.Options.UseFont = true;
			this.uwagiEdit.Size = new System.Drawing.Size(613, 165);
			this.uwagiEdit.StyleController = this.layoutControl2;
			this.uwagiEdit.TabIndex = 4;

			this.layoutControlGroup5.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
			this.layoutControlGroup5.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup5.GroupBordersVisible = false;
			this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem24,
			this.layoutControlItem30});
			this.layoutControlGroup5.Name = "layoutControlGroup5";
			this.layoutControlGroup5.Size = new System.Drawing.Size(680, 713);
			this.layoutControlGroup5.TextVisible = false;

			this.layoutControlItem24.Control = this.uwagiEdit;
			this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem24.Name = "layoutControlItem24";
			this.layoutControlItem24.Size = new System.Drawing.Size(660, 169);
			this.layoutControlItem24.Text = "Uwagi:";
			this.layoutControlItem24.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem24.TextSize = new System.Drawing.Size(40, 18);

			this.layoutControlItem30.Control = this.panelControl3;
			this.layoutControlItem30.Location = new System.Drawing.Point(0, 169);
			this.layoutControlItem30.Name = "layoutControlItem30";
			this.layoutControlItem30.Size = new System.Drawing.Size(660, 524);
			this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem30.TextVisible = false;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "BaseMojeBiuroControl";
			this.Size = new System.Drawing.Size(686, 744);
			this.Load += new System.EventHandler(this.BaseInsertControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pozycjaVatBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schematItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.datyLayout)).EndInit();
			this.datyLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.odliczajPoZaplaceniuEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaLayoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.documentLayout)).EndInit();
			this.documentLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fvatNrEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nrRejEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kontrahentLayout)).EndInit();
			this.kontrahentLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.skutekEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.vatTabPage.ResumeLayout(false);
			this.inneTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
			this.layoutControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uwagiEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControl kontrahentLayout;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_ErrorProvider;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControl documentLayout;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControl datyLayout;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
		protected DevExpress.XtraGrid.GridControl pozycjeGrid;
		protected DevExpress.XtraGrid.Views.Grid.GridView pozycjeView;
		private DevExpress.XtraGrid.Columns.GridColumn colKwotaNetto;
		private DevExpress.XtraGrid.Columns.GridColumn colKwotaVat;
		private DevExpress.XtraGrid.Columns.GridColumn colKwotaBrutto;
		private DevExpress.XtraGrid.Columns.GridColumn colStawkaVat;
		protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
		protected DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit stawkaVatItem;
		private DevExpress.XtraEditors.SimpleButton podzielButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
		private DevExpress.XtraEditors.SimpleButton deletePozButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
		private DevExpress.XtraEditors.SimpleButton dodajPozButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		protected DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit schematItem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
		protected DevExpress.XtraEditors.GroupControl groupControl2;
		protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		protected DevExpress.XtraEditors.ComboBoxEdit opisEdit;
		protected DevExpress.XtraEditors.TextEdit fvatNrEdit;
		protected DevExpress.XtraEditors.LookUpEdit kategoriaEdit;
		protected DevExpress.XtraEditors.DateEdit dataOtrzymaniaEdit;
		protected DevExpress.XtraEditors.DateEdit dataWystawieniaEdit;
		protected DevExpress.XtraEditors.CheckEdit odliczajPoZaplaceniuEdit;
		protected DevExpress.XtraEditors.DateEdit dataZaplatyEdit;
		protected DevExpress.XtraEditors.DateEdit terminEdit;
		protected DevExpress.XtraEditors.SpinEdit dniEdit;
		/// <summary>
		/// The single store of VAT rows; the grid, NewFaktura, CheckForm and the divide and
		/// category handlers all read or change this list.
		/// </summary>
		protected System.Windows.Forms.BindingSource pozycjaVatBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn colSchemat;
		protected DevExpress.XtraLayout.LayoutControlItem dataOtrzymaniaLayoutItem;
		protected DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage vatTabPage;
		private DevExpress.XtraTab.XtraTabPage inneTabPage;
		private DevExpress.XtraLayout.LayoutControl layoutControl2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
		protected DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
		protected DevExpress.XtraEditors.MemoEdit uwagiEdit;
		protected DevExpress.XtraLayout.LayoutControlItem dataWystawieniaLayoutControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
		protected DevExpress.XtraEditors.DateEdit dataKursyEdit;
		protected DevExpress.XtraEditors.ComboBoxEdit walutaEdit;
		private System.Windows.Forms.BindingSource kontrahentItemBindingSource;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private Common.Scan.View.Inputs.KontrahentInput kontrahentInput;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		/// <summary>
		/// Starts read-only and is unlocked only by the category handler.
		/// </summary>
		protected DevExpress.XtraEditors.LookUpEdit nrRejEdit;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		protected DevExpress.XtraEditors.LookUpEdit skutekEdit1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
	}
}

/*
 * Editing view for one invoice in a VAT register, built from DevExpress layout, date, lookup and
 * grid editors, with lists and contractor data read through the Optima program object. One of two
 * constructors builds the controls, and Init then hooks the contractor input and the category
 * popup and registers the controls used for markers and focus tracking. Choosing a contractor
 * copies its account number, payer, split-payment and cash-method flags, JPK codes, transaction
 * type and default category into the form. Date handlers chain the document, purchase, issue,
 * tax-obligation, deduction and VAT-period dates so that one edit updates the others.
 * LoadDataSources fills the lookups and OnContextSet passes the application context to the child
 * inputs.
 */
using CDNHeal;
using CDNRVAT;
using Common.Enums;
using Common.FK.Items;
using Common.Optima;
using Common.Optima.Classes;
using Common.Optima.Dialogs;
using Common.Scan.Classes;
using Common.Scan.Events;
using Common.Scan.Items;
using Common.Scan.View.Dialogs;
using Common.Scan.View.Inputs;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Lang;
using Meltalix.Data;
using Meltalix.DB;
using DalreFen;
using DalreFen.DaneFaktury;
using Meltalix.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common.Core.View;
using Common.CRM;
using DevExpress.XtraTab;

namespace Common.Scan.View.ViewControl
{
	public partial class BaseOptimaControl : CoreView, ICoreControl
	{
		/// <summary>
		/// Contractor loaded from Optima for the chosen counterparty; null when the selection is
		/// cleared or the lookup finds nothing, and read by CalcDataObowPodatkowego.
		/// </summary>
		protected IKontrahent kontrahentOptima;
		protected bool odwzorowanie_kategorii;
		protected IVAT rejestrVat_Edit;
		/// <summary>
		/// Taken from FkViewParams.Edit; while false, changing the document date does not propagate
		/// to the other dates.
		/// </summary>
		protected bool edit;
		private bool loading;
		protected bool odwrotne_obciazenie;
		protected DateTime data_dokumentu;
		/// <summary>
		/// Readonly, so each constructor must create it; both do so before Init runs.
		/// </summary>
		private readonly Dictionary<AtrybutOptima, List<AttributeOptimaClass>> atrybuty_optima;
		protected object kategoria_old;

		private IContainer components;
		private LayoutControlGroup layoutControlGroup1;
		private GroupControl groupControl1;
		private LayoutControlItem layoutControlItem1;
		private TextEdit rachunekEdit;
		private LayoutControlItem layoutControlItem5;
		private LayoutControlItem layoutControlItem6;
		private LayoutControlItem layoutControlItem7;
		protected LayoutControl mainLayout;
		private GroupControl dokumentGroup;
		private LayoutControlItem layoutControlItem9;
		private LayoutControl documentLayout;
		private LayoutControlGroup layoutControlGroup3;
		private LayoutControlItem layoutControlItem10;
		private TextEdit fvatNrEdit;
		private LayoutControlItem layoutControlItem11;
		private GroupControl groupControl3;
		private LayoutControl datyLayout;
		private LayoutControlGroup layoutControlGroup4;
		private LayoutControlItem layoutControlItem15;
		private DateEdit dataFvatEdit;
		private DateEdit dataZakupuEdit;
		private DateEdit dataWystEdit;
		private DateEdit obowPodatEdit;
		private DateEdit prawoDoOdlEdit;
		private CheckEdit rozlDekVatCheck;
		private LayoutControlItem layoutControlItem21;
		private GroupControl groupControl4;
		private LayoutControl platnosciLayout;
		private LayoutControlGroup layoutControlGroup5;
		private LayoutControlItem layoutControlItem24;
		private ComboBoxEdit formaPlatnosciEdit;
		private LayoutControlItem layoutControlItem25;
		private TextEdit dniEdit;
		private DateEdit terminEdit;
		private LayoutControlItem layoutControlItem27;
		private LabelControl labelControl1;
		private CheckEdit zaplaconoCheck;
		private LayoutControlItem layoutControlItem28;
		private LayoutControlItem layoutControlItem29;
		protected GroupControl groupControl5;
		protected RepositoryItemLookUpEdit stawkaVatItem;
		protected RepositoryItemTextEdit cenaNettoItem;
		protected RepositoryItemTextEdit cenaVatItem;
		protected RepositoryItemTextEdit cenaBruttoEdit;
		protected DevExpress.XtraGrid.GridControl pozycjeGrid;
		protected GridView pozycjeView;
		private SimpleButton deletePozButton;
		private SimpleButton dodajPozButton;
		private SimpleButton podzielButton;
		protected LookUpEdit kategoriaEdit;
		protected ComboBoxEdit rejestrEdit;
		protected RepositoryItemComboBox kategoriaItem;
		protected RepositoryItemLookUpEdit odliczeniaItem;
		protected RepositoryItemLookUpEdit rodzajItem;
		protected RepositoryItemLookUpEdit kolumnaItem;
		protected TextEdit kategoriaOpisEdit;
		private LabelControl labelControl2;
		private LayoutControlItem layoutControlItem26;
		private LayoutControlItem layoutControlItem34;
		private LayoutControlGroup layoutControlGroup6;
		private ImageCollection imageCollection1;
		protected LayoutControlGroup layoutControlGroup2;
		protected LayoutControl kontrahentLayout;
		private TextEdit korektaEdit;
		private CheckEdit korektaCheck;
		private TextEdit nrRejEdit;
		private LayoutControlItem layoutControlItem12;
		private LayoutControlItem layoutControlItem14;
		private LayoutControlItem layoutControlItem37;
		private LayoutControlItem layoutControlItem13;
		private DateEdit dataKursuEdit;
		private LayoutControlItem layoutControlItem4;
		private LabelControl kwotaKursuLabel;
		private LayoutControlItem layoutControlItem8;
		protected BindingSource pozycjaClassBindingSource;
		private LayoutControlItem layoutControlItem35;
		private RepositoryItemLookUpEdit kategoria2Item;
		protected LayoutControlItem dataWplywuItem;
		protected LayoutControlItem dataZakSprzedItem;
		protected LayoutControlItem dataWystawieniaItem;
		protected LayoutControlItem obowPodatItem;
		protected LayoutControlItem prawoDoOdlItem;
		protected LookUpEdit rodzajTransEdit;
		protected LookUpEdit walutaEdit;
		private YearMonthControl okresVatEdit;
		private LayoutControlItem layoutControlItem17;
		private LayoutControlItem layoutControlItem19;
		private SearchLookUpEdit platnikEdit;
		private GridView searchLookUpEdit1View;
		private GridColumn Kod;
		private GridColumn nazwa;
		private CheckEdit jpkCheck;
		private LayoutControlItem layoutControlItem20;
		private CheckEdit metodaKasowaCheck;
		private LayoutControlItem layoutControlItem22;
		private CheckEdit odwObcCheck;
		protected LayoutControlItem layoutControlItemOO;
		private SimpleButton attrButton;
		private CheckEdit platnoscVatwPlnCheck;
		private LayoutControlItem layoutControlItem23;
		private EmptySpaceItem emptySpaceItem2;
		private EmptySpaceItem emptySpaceItem3;
		private SimpleButton dzielKatButton;
		private KontrahentInput kontrahentInput;
		private LayoutControlItem layoutControlItem38;
		protected PopupContainerEdit kategoriaPodpowiedzEdit;
		private LayoutControlItem kategoriaPodpowiedzLayoutItem;
		private CheckEdit podzielnaPlatnoscCheck;
		private LayoutControlItem layoutControlItem2;
		private EmptySpaceItem emptySpaceItem4;
		protected XtraTabControl xtraTabControl1;
		private XtraTabPage basicTabPage1;
		protected XtraTabPage pozycjeTabPage2;
		protected LayoutControl pozycjeLayoutControl;
		private LayoutControlGroup Root;
		protected BasePozycjeControl pozycjeFakturyControl1;
		private LayoutControlItem layoutControlItem3;
		protected LayoutControl layoutControl1;
		private LayoutControlGroup layoutControlGroup7;
		private LayoutControlItem layoutControlItem16;
		private LayoutControlItem layoutControlItem31;
		private LayoutControlItem layoutControlItem32;
		private LayoutControlItem layoutControlItem18;
		private LayoutControlItem layoutControlItem33;
		private EmptySpaceItem emptySpaceItem5;
		private LayoutControlItem layoutControlItem30;
		private LayoutControl layoutControl2;
		private LayoutControlGroup layoutControlGroup8;
		private LayoutControlItem layoutControlItem36;
		private LayoutControlItem layoutControlItem39;
		private FlyoutPanel flyoutPanel1;
		private FlyoutPanelControl flyoutPanelControl1;
		private LayoutControl layoutControl3;
		private LayoutControlGroup layoutControlGroup9;
		private MemoEdit tmpNazwaKntEdit;
		private TextEdit tmpNipKntEdit;
		private LabelControl labelControl3;
		private LayoutControlItem layoutControlItem40;
		private LayoutControlItem layoutControlItem41;
		private LayoutControlItem layoutControlItem42;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem layoutControlItem43;
		protected KodyJpkInput kodyJpkInput;
		private ZapisyKBInput zapisyKBInput;
		private LayoutControlItem layoutControlItem44;

		protected OptimaClass Optima
		{
			get
			{
				// Direct cast of the base program object, so any program not of type OptimaClass
				// throws InvalidCastException here.
				return (OptimaClass)program;
			}
		}

		public string DefaultRejestr
		{
			get
			{
				return rejestrEdit.Text;
			}
			// A value is applied only if it exactly matches an entry in the register combo and the
			// document is still being created; otherwise it is silently ignored.
			set
			{
				if (CheckRejestrLoad(value) && DaneFaktury.Status == DaneFakturyStatus.Tworzony)
				{
					rejestrEdit.Text = value;
				}
			}
		}

		public string NumerFaktury
		{
			get
			{
				return fvatNrEdit.Text;
			}
		}

		public bool RozliczajVAT
		{
			get
			{
				return rozlDekVatCheck.Checked;
			}
		}

		public string KontrahentNIP
		{
			get
			{
				return kontrahentInput.SelectedKnt.NIP;
			}
		}

		public bool JPK
		{
			get
			{
				return jpkCheck.Checked;
			}
		}

		public bool OdwrotneObciazenie
		{
			get
			{
				return odwrotne_obciazenie;
			}
		}

		public DateTime OkresVat
		{
			get
			{
				return okresVatEdit.DataValue;
			}
		}

		protected DateTime DataKursu
		{
			get
			{
				return dataKursuEdit.DateTime;
			}
		}

		public int Export
		{
			get
			{
				// Reads the data row behind the selected transaction type, not the edit text.
				DaneClass daneClass = rodzajTransEdit.GetSelectedDataRow() as DaneClass;
				if (daneClass != null)
				{
					return daneClass.Wartosc;
				}
				// No selection yields 0.
				return 0;
			}
		}

		protected DaneClass Waluta
		{
			get
			{
				return walutaEdit.GetSelectedDataRow() as DaneClass;
			}
		}

		public DateTime DataFaktury
		{
			get
			{
				return data_dokumentu;
			}
		}

		public string FormaPlatnosci
		{
			get
			{
				return formaPlatnosciEdit.Text;
			}
		}

		public virtual decimal RazemBrutto
		{
			// The base implementation reports zero.
			get
			{
				return 0m;
			}
		}
		public BaseOptimaControl()
		{
			// This constructor skips the FkViewParams setup, the items-grid loading and the date
			// relabelling that the other constructor performs.
			InitializeComponent();
			atrybuty_optima = new Dictionary<AtrybutOptima, List<AttributeOptimaClass>>();
			Init();
        }
		protected override void OnContextSet()
		{
			base.OnContextSet();
			// The items control receives the same application context and invoice data as this
			// view.
			pozycjeFakturyControl1.InitView(new ScanViewParams
			{
				Context = context_app,
				DaneFaktury = DaneFaktury
			});
			kontrahentInput.Context = context_app;
			kodyJpkInput.Context = context_app;
            // The items tab is shown only when the licensed company's NIP equals this exact value;
            // any other licence, or company data never saved, hides the tab, though the control is
            // still initialised.
            pozycjeTabPage2.PageVisible = Context.Licencja.DaneFirmy?.Nip == "6572837794";
            // The saved column layout of the items grid is restored only once the context exists.
            GridTools.LoadGridLayout(pozycjeGrid, pozycjeGridFileName);
        }

        protected void Init()
		{
			// Called from both constructors after InitializeComponent, because every control
			// referenced here must already exist.
			kontrahentInput.KontrahentChangeEventHandler += KontrahentInput_KontrahentChangeEventHandler;
			// Without a popup the category hint editor gets no drop-down and the add-category
			// button is not hooked.
			if (popup != null)
			{
				kategoriaPodpowiedzEdit.Properties.PopupControl = popup.KategoriaContainer;
				popup.KategoriaAddBtnClick += Popup_KategoriaAddBtnClick;
			}
			// Each registered control is keyed by the kind of data recognised on the scanned
			// document.
			ControlWithMarkers.Add(AnalizeDataType.NumerFaktury, fvatNrEdit);
			ControlWithMarkers.Add(AnalizeDataType.NazwaKontrahenta, kontrahentInput);
			ControlWithMarkers.Add(AnalizeDataType.FormaPlatnosci, formaPlatnosciEdit);
			ControlWithMarkers.Add(AnalizeDataType.RejestrVat, nrRejEdit);
			ControlWithMarkers.Add(AnalizeDataType.Rachunek, rachunekEdit);
			ControlWithMarkers.Add(AnalizeDataType.DataDokumentu, dataFvatEdit);
			ControlWithMarkers.Add(AnalizeDataType.DataPlatnosci, terminEdit);
			Control[] arr = new Control[15]
			{
				podzielnaPlatnoscCheck,
				zaplaconoCheck,
				terminEdit,
				prawoDoOdlEdit,
				obowPodatEdit,
				dataWystEdit,
				dataZakupuEdit,
				dataFvatEdit,
				korektaEdit,
				korektaCheck,
				fvatNrEdit,
				kontrahentInput,
				rachunekEdit,
				kodyJpkInput,
				pozycjeGrid
			};
			// All fifteen controls get enter and leave handlers, including the JPK input and the
			// items grid.
			AddEnterLeaveEvent(arr);
			PozycjeView = pozycjeView;
		}

		private void Popup_KategoriaAddBtnClick(object sender, EventArgs e)
		{
			KategoriaDialog kategoriaDialog = new KategoriaDialog(Optima);
			// The new-category dialog starts with the code and description the popup currently
			// holds.
			kategoriaDialog.SetDefaultKodOpis(popup.KategoriaKod, popup.KategoriaOpis);
			if (kategoriaDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Only a confirmed dialog passes the new category's ID on; cancelling changes
				// nothing.
				CreateKategoriaAfter(kategoriaDialog.Kategoria.ID);
			}
		}

		private void KontrahentInput_KontrahentChangeEventHandler(KontrahentChangeEvent e)
		{
			// Clearing the contractor drops only the loaded record; the fields already copied into
			// the form keep their values.
			if (e.Kontrahent == null)
			{
				kontrahentOptima = null;
				return;
			}
			try
			{
				// The contractor is reloaded by ID so that the fields below come from the Optima
				// record, not from the input's own item.
				kontrahentOptima = Optima.GetKontrahentById<IKontrahent>(e.Kontrahent.ID);
				if (kontrahentOptima == null)
				{
					// Reached after kontrahentOptima has been set to null; the catch below turns
					// it into a message box, and no form field is touched.
					throw new Exception(MainLang.customer_no_database);
				}
				rachunekEdit.Text = kontrahentOptima.RachunekNr;
				platnikEdit.EditValue = kontrahentOptima.Akronim;
				podzielnaPlatnoscCheck.Checked = Convert.ToBoolean(kontrahentOptima.SplitPay);
				// The cash-method flag comes from the sales or purchase setting to match the
				// register; other register types leave the checkbox as it was.
				switch (typ_rejestru)
				{
				case TypRejestru.Sprzedaz:
					metodaKasowaCheck.Checked = Convert.ToBoolean(kontrahentOptima.MetodaKasowaSpr);
					break;
				case TypRejestru.Zakup:
					metodaKasowaCheck.Checked = Convert.ToBoolean(kontrahentOptima.MetodaKasowaZak);
					break;
				}
				kodyJpkInput.SelectItem(e.Kontrahent.KodyJPKVat);
				zapisyKBInput.SetSource(kontrahentOptima.RachunekNr, typ_rejestru);
				rodzajTransEdit.EditValue = kontrahentOptima.Export;
				// Purchase registers take the contractor's purchase category and others take its
				// general category, each only when that category has a non-empty code, so a
				// contractor without one keeps the current category.
				if (typ_rejestru == TypRejestru.Zakup)
				{
					if (!string.IsNullOrEmpty(kontrahentOptima.KategoriaZak?.Kod))
					{
						kategoriaEdit.EditValue = kontrahentOptima.KategoriaZak.ID;
					}
				}
				else if (!string.IsNullOrEmpty(kontrahentOptima.Kategoria?.Kod))
				{
					kategoriaEdit.EditValue = kontrahentOptima.Kategoria.ID;
				}
				// Any category value, including one set before this contractor was chosen, hides
				// the category hint item.
				if (kategoriaEdit.EditValue != null)
				{
					kategoriaPodpowiedzLayoutItem.HideToCustomization();
				}
			}
			catch (Exception ex)
			{
				// A failure part-way through leaves the fields set before it in place.
				XtraMessageBox.Show(ex.Message);
			}
		}

		protected virtual void OnKontrahentChange()
		{
		}

		private bool CheckRejestrLoad(string rejestr)
		{
			// Comparison is by each item's ToString and is case-sensitive, so "ABC" does not match
			// "abc".
			foreach (object item in rejestrEdit.Properties.Items)
			{
				if (item.ToString() == rejestr)
				{
					return true;
				}
			}
			return false;
		}

		public BaseOptimaControl(FkViewParams p)
			: base(p)
		{
			// These fields are set before InitializeComponent, so they already hold their values
			// while the designer code runs.
			odwzorowanie_kategorii = p.OdwzorowanieKategorii;
			edit = p.Edit;
			IsFastInput = p.FastInput;
			atrybuty_optima = new Dictionary<AtrybutOptima, List<AttributeOptimaClass>>();
			InitializeComponent();
			LoadPozycjeView(pozycjeGrid);
			// Fast-input mode is configured before the dates are adjusted and before Init.
			if (IsFastInput)
			{
				FastInput();
			}
			CustomizeDates();
			// The grid layout file is named after the items view and stored in the application's
			// grid view folder.
			grid_view_file = Path.Combine(ContextApp.GridViewPath, pozycjeView.Name + ".xml");
			Init();
			// Focus starts on the contractor input.
			kontrahentInput.Focus();
        }

		private void CustomizeDates()
		{
			// Reads typ_rejestru, which must already be set when the constructor calls this
			// method. Registers other than purchase relabel the receipt and purchase date items
			// for issue and sale dates and hide the issue-date and deduction-date items.
			if (typ_rejestru != TypRejestru.Zakup)
			{
				dataWplywuItem.Text = "Data wystaw.:";
				dataZakSprzedItem.Text = "Data sprzedaży:";
				dataWystawieniaItem.HideToCustomization();
				prawoDoOdlItem.HideToCustomization();
			}
		}

		private void GroupControl1_CustomButtonClick(object sender, BaseButtonEventArgs e)
		{
			// Only a button tagged "KntList" opens the modal contractor list; other buttons do
			// nothing here.
			if (e.Button.Properties.Tag != null && e.Button.Properties.Tag.ToString() == "KntList")
			{
				ListaKntDialog listaKntDialog = new ListaKntDialog(Optima.KontrahenciList);
				listaKntDialog.ShowDialog();
			}
		}

		private void DniEdit_EditValueChanged(object sender, EventArgs e)
		{
			// The due date is the issue date plus the number of days, e.g. an issue date of 10
			// March and "14" give 24 March; a negative number moves the due date earlier.
			if (dataWystEdit.EditValue != null && !string.IsNullOrEmpty(dniEdit.Text))
			{
				DateTime dateTime = Convert.ToDateTime(dataWystEdit.EditValue);
				int @int = Convert.ToInt32(dniEdit.Text);
				DateTime dateTime2 = dateTime.AddDays(@int);
				terminEdit.EditValue = dateTime2;
			}
		}

		private void DataFvatEdit_EditValueChanged(object sender, EventArgs e)
		{
			// The document date is copied to the purchase and issue dates first, so the two
			// calculations below see the new values.
			if (dataFvatEdit.EditValue != null && edit)
			{
				// Because the issue date now equals the document date, CalcPrawoDoOdl falls to its
				// second branch and the deduction date becomes this same date.
				dataZakupuEdit.DateTime = dataFvatEdit.DateTime;
				dataWystEdit.DateTime = dataFvatEdit.DateTime;
				CalcDataObowPodatkowego(dataFvatEdit.DateTime);
				CalcPrawoDoOdl(dataFvatEdit.DateTime);
			}
		}

		private void DataZakupuEdit_EditValueChanged(object sender, EventArgs e)
		{
			// The issue date is updated before the obligation and deduction dates, because both
			// calculations read it.
			dataWystEdit.DateTime = dataZakupuEdit.DateTime;
			CalcDataObowPodatkowego(dataZakupuEdit.DateTime);
			// The red background marks the due date as one that follows the purchase date; a due
			// date with any other colour keeps its value.
			if (terminEdit.BackColor == Color.Red)
			{
				terminEdit.DateTime = dataZakupuEdit.DateTime;
			}
			CalcPrawoDoOdl(dataZakupuEdit.DateTime);
		}

		private void ObowPodatEdit_EditValueChanged(object sender, EventArgs e)
		{
			// For purchases the obligation date drives the deduction date; for other registers it
			// sets the VAT period directly.
			if (typ_rejestru == TypRejestru.Zakup)
			{
				CalcPrawoDoOdl(obowPodatEdit.DateTime);
			}
			else
			{
				okresVatEdit.DataValue = obowPodatEdit.DateTime;
			}
		}

		private void PrawoDoOdlEdit_EditValueChanged(object sender, EventArgs e)
		{
			// Convert.ToDateTime turns a null edit value into DateTime.MinValue, which is then
			// written to the VAT period.
			DateTime dataValue = Convert.ToDateTime(prawoDoOdlEdit.EditValue);
			okresVatEdit.DataValue = dataValue;
		}

		private void CalcPrawoDoOdl(DateTime dt)
		{
			// A receipt date later than the issue date wins, e.g. issued 5 Jan and received 8 Jan
			// give 8 Jan; on an equal or earlier receipt date the passed date is used.
			if (dataFvatEdit.DateTime > dataWystEdit.DateTime)
			{
				prawoDoOdlEdit.DateTime = dataFvatEdit.DateTime;
			}
			else
			{
				prawoDoOdlEdit.DateTime = dt;
			}
		}

		private void CalcDataObowPodatkowego(DateTime dt)
		{
			// A contractor whose Medialny flag is 1 takes the issue date as the tax obligation
			// date; with no contractor or any other flag value the passed date is used.
			if (kontrahentOptima != null && kontrahentOptima.Medialny == 1)
			{
				obowPodatEdit.DateTime = dataWystEdit.DateTime;
			}
			else
			{
				obowPodatEdit.DateTime = dt;
			}
		}

		public override void LoadDataSources()
		{
			stawkaVatItem.DataSource = Optima.NazwyStawekVat;
			stawkaVatItem.ForceInitialize();
			// AddRange appends to whatever payment forms the combo already holds.
			formaPlatnosciEdit.Properties.Items.AddRange(Optima.FormyPlatnosci);
			walutaEdit.Properties.DataSource = Optima.Waluty;
			walutaEdit.Properties.ForceInitialize();
			// A default currency is selected only when Optima defines one; otherwise the currency
			// stays unselected.
			if (Optima.WalutaDomyslna != null)
			{
				walutaEdit.EditValue = Optima.WalutaDomyslna.Wartosc;
			}
			// The payer lookup and the contractor input share the same contractor list.
			platnikEdit.Properties.DataSource = Optima.KontrahenciList;
			platnikEdit.ForceInitialize();
			kontrahentInput.SetKontrahentSource(Optima.KontrahenciList);
			// The contractor input is initialised after its source is set, with both the program
			// and the gus object.
			kontrahentInput.Init(program, gus);
			kodyJpkInput.Init(program);
			zapisyKBInput.Init(program);
		}
	}
}

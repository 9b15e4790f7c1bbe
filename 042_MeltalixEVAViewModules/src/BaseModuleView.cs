/*
 * A ribbon grid view lists the scanned invoice documents of one logged-in client and moves them
 * through a workflow. Files arrive by scanner, e-mail or folder copy, go to the EVA web API, come
 * back with recognized data, are edited and confirmed in FakturaCoreDialog, and are booked into
 * the FK program. LoginFK gets the FK program and options, and InitLoginParameters loads the
 * client record, starts the session statistics and timers and fills the grid; LogoutFk keeps or
 * deletes those statistics and clears the session state. GetDosuments reloads
 * scanDataClassBindingSource from the NHibernate session inside a progress dialog, polling the API
 * for sent documents on the way, and most actions call it or redraw the grid afterwards. Status
 * changes go through Context.DbSession in short transactions, and FilterData rebuilds the grid
 * filter from the status check boxes and the document type combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using DalreFen;
using DalreFen.DaneFaktury;

using NHibernate;
using NHibernate.Linq;
using BIRService;
using System.Xml;

using DevExpress.Utils.Menu;
using Common.FK.Core;
using Common.FK.Items;
using Common.UI;
using Common.UI.Dialogs;
using Common.Scan.View.Dialogs;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB.Model;
using Common.Enums;
using Common.Core;
using Common.Core.View.Views;
using DevExpress.XtraEditors;
using Common.Core.Items;
using Common.FK.Core.Dialogs;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Common.Core.View.Dialogs;
using Common.Scan;
using Meltalix.Data.Interfaces;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.EVA.Langs;
using Meltalix.Lang;
using Common.Scaning;
using Telrivan.API.Items;
using Common.CRM.Helpers;
using Meltalix.DB;
using Meltalix.Business.Wrappers;
using Common.IOHelper.Events;
using Meltalix.Utils;
using Common.Scan.Classes;
using Meltalix.Business.ExternalApi;
using Common.Settings;
using Common.Functions;
using Meltalix.Data;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Common.IOHelper;
using Meltalix.Utils.Checkers;
using Meltalix.Business;
using Meltalix.Business.Items;

namespace Meltalix.EVA.View.Modules
{
	using EVA = global::Meltalix.EVA.Langs.EVA;

	/// <summary>
	/// Base view whose virtual CreateMenuItems, LoadDocumentByID and SelectAll let derived module
	/// views replace the context menu, the FK register lookup and the Ctrl+A behaviour.
	/// </summary>
	public class BaseModuleView : BaseGridFkView
	{
		/// <summary>
		/// Session statistics row saved at login with zero invoices; CommitFvat raises its counters
		/// and working time, and LogoutFk keeps it only when at least one invoice was entered.
		/// </summary>
		protected Statystyki statystyka;
		/// <summary>
		/// Client record of the logged-in FK company, looked up by its FK name; it is null while
		/// logged out, which makes DoWork, OpenClientDirItem_ItemClick and UpdatePanelInfo return
		/// early.
		/// </summary>
		protected Kontrahenci login_knt;
		/// <summary>
		/// Register chosen in the last FakturaCoreDialog; it is passed into the next dialog so the
		/// choice carries over between documents.
		/// </summary>
		protected string default_rejestr = string.Empty;
		/// <summary>
		/// Working period passed to the edit dialog and to the client data check; this default of
		/// one month back is replaced at login.
		/// </summary>
		protected DateTime okres_roboczy = DateTime.Today.AddMonths(-1);

		/// <summary>
		/// Scan date range editors created in CreateFilters; DoWork and ChangeFirm cast their
		/// EditValue straight to DateTime, so they must hold a date before documents are loaded.
		/// </summary>
		private BarEditItem edit_date_od;
		private BarEditItem edit_date_do;

		protected RibbonPageGroup MainGroup;
		private RibbonPageGroup tools_group;

		/// <summary>
		/// When true, DoWork drops confirmed documents after the database query; it is set from the
		/// login options.
		/// </summary>
		private bool tylko_niezatwierdzone;

		protected string LastRejestr = string.Empty;
		/// <summary>
		/// EVA API client created and logged in by InitEva during CreateMenu; it is used for
		/// polling, sending, re-downloading and updating documents.
		/// </summary>
		protected EvaAPI api;
		protected string NIP_Firmy = string.Empty;
		/// <summary>
		/// Login option forwarded unchanged to each FakturaCoreDialog.
		/// </summary>
		protected bool faster_input;
		/// <summary>
		/// Measures the logged-in session; reset and started in InitLoginParameters and stopped in
		/// LogoutFk.
		/// </summary>
		protected Stopwatch stop_watch;
		/// <summary>
		/// Started at login, restarted by ProcessCmdKey on each key while it runs, and stopped and
		/// reset at logout.
		/// </summary>
		private readonly Stopwatch logout_timer;

		/// <summary>
		/// GUS registry search client; it stays null when InitGus fails and is handed as it is to
		/// FakturaCoreDialog.
		/// </summary>
		protected BIRSearchService gus;

		/// <summary>
		/// Context menu entries built once by CreateMenuItems and added again, with enabled state
		/// and captions adjusted for the clicked row, each time the grid popup menu opens.
		/// </summary>
		protected List<DevExpress.Utils.Menu.DXMenuItem> menu_items;
		/// <summary>
		/// Category mapping option from the login result, forwarded to the edit dialog.
		/// </summary>
		protected bool odwzorowanie_kategorii = false;
		private readonly ScanViewerSettings scan_settings;
		private readonly OcrMainClass ocr;

		protected ClientMainPathGenerator client_paths;
		/// <summary>
		/// Send mode for the current batch, set by SendInvoiceToServer before the worker runs and
		/// also read by SendInvoicesAgain.
		/// </summary>
		private bool only_ocr;
		private IContainer components;
		private BindingSource scanDataClassBindingSource;
		private GridColumn colDataSkanowania;
		private GridColumn colFilePath;
		private GridColumn colStatus;
		private GridColumn colDataDokF;
		private GridColumn colDataWplywu;
		private GridColumn colNumerDokumentu;
		private GridColumn colKontrahent;
		private GridColumn colNetto;
		private GridColumn colVat;
		private GridColumn colBrutto;
		private GridColumn colID_Wpis;
		private GridColumn colProcentRozpoznania;
		private GridColumn colCzasWprowadzania;
		private GridColumn colKontrahentStatus;
		private PopupMenu sendInvoicesMenu;
		private PopupMenu copyFileMenu;
		private OpenFileDialog openDocumentsDialog;
		private BarButtonItem barButtonItem2;
		private BarButtonItem barButtonItem3;
		private BarButtonItem barButtonItem4;
		/// <summary>
		/// Drives UpdatePanelInfo through updateWorker; it is enabled at login and stopped at
		/// logout.
		/// </summary>
		protected Timer infoTimer;
		private BackgroundWorker updateWorker;
		private LayoutControl layoutControl2;
		/// <summary>
		/// Document type filter; its item order WSZYSTKIE, ZAKUP, SPRZEDAŻ gives the SelectedIndex
		/// values 0 to 2 that FilterData maps to TypeDoc conditions.
		/// </summary>
		protected ComboBoxEdit typDocEdit;
		private LayoutControlGroup layoutControlGroup1;
		protected LayoutControlItem typDocLayoutItem;
		private EmptySpaceItem emptySpaceItem3;
		private EmptySpaceItem emptySpaceItem5;
		private BarButtonItem programFkUserLabel;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItemEdit;
		private GridColumn colCzasOcr;
		private GridColumn colCzasPracySpr;
		
		private LabelControl labelControl1;
		private CheckEdit nieDoKsiegCheck;
		private CheckEdit wymagaUwagiCheck;
		private CheckEdit wyslanyCheck;
		private CheckEdit zatwierdzonyCheck;
		private CheckEdit nieczytelnyCheck;
		private CheckEdit poprawionyCheck;
		private CheckEdit nowyCheck;
		private LayoutControlItem layoutControlItem5;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem6;
		private LayoutControlItem layoutControlItem7;
		private LayoutControlItem layoutControlItem8;
		private EmptySpaceItem emptySpaceItem2;
		private LayoutControlItem layoutControlItem4;
		private GridColumn colId;
		private GridColumn colStatusEva;
		private ButtonEdit searchEdit;
		private LayoutControlItem layoutControlItem9;
		/// <summary>
		/// Hidden column bound to SearchCol; Search_ItemClick filters on it and the search box
		/// button clears that filter.
		/// </summary>
		private GridColumn colSearch;
		private GridColumn gridColumn1;
		/// <summary>
		/// Icons indexed by position in CreateMenuItems; their order is fixed by the key names set
		/// in InitializeComponent.
		/// </summary>
		private DevExpress.Utils.ImageCollection menuIcons;


		/// <summary>
		/// Loads FK settings into the global ContextApp, then creates the stopwatches, the GUS
		/// client, the scan viewer settings and the OCR object that each edit dialog opened by
		/// EditFaktura shares.
		/// </summary>
		public BaseModuleView()
		{
			InitializeComponent();
			view_version = 2;

			ContextApp.SETTING_FK = new Setting();
			ContextApp.SETTING_FK.Load();


			this.stop_watch = new Stopwatch();
			this.logout_timer = new Stopwatch();
			this.InitGus();

			this.scan_settings = new ScanViewerSettings();
			this.ocr = new OcrMainClass();

			var dane = new List<DaneClass> { new DaneClass("Wszystkie", -1) };
			foreach (DaneFakturyStatus t in Enum.GetValues(typeof(DaneFakturyStatus)))
			{
				dane.Add(new DaneClass(t.DescriptionAttr(), (int)t));
			}
		}

		/// <summary>
		/// Connects to the EVA service URL from the licence and logs in. If construction or login
		/// throws, the error is shown and menu creation goes on, with api holding whatever was
		/// assigned before the throw.
		/// </summary>
		private void InitEva()
		{
			try
			{
				this.api = new EvaAPI(Context.Licencja.ServiceEvaUrl);
				this.api.Login(ContextApp.EvaApiUser, ContextApp.EvaApiPassword);
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		/// <summary>
		/// A GUS failure is shown as information only, so the view still opens and gus stays unset.
		/// </summary>
		private void InitGus()
		{
			try
			{
				gus = new BIRSearchService(ContextApp.GusApiKey, true);
			}
			catch (Exception gusex)
			{
				CommonDialogs.MessageBoxInfo("Serwis GUS chwilowo niedostępny.\n" + gusex.Message);
			}
		}

		/// <summary>
		/// Builds the context menu list, connects to the EVA API, then adds the main and tools
		/// ribbon groups. CreateMenuItems runs first because it reads Context.IsAdmin and the
		/// program type to decide which entries exist. The final EnableDisableControls(true) hides
		/// the module's groups until login.
		/// </summary>
		public override void CreateMenu(string name)
		{
			CreateMenuItems();
			InitEva();
			this.MainGroup = this.CreateGroup(EVA.Glowne);

			this.CreateButtonItem(EVA.Skanuj, MainGroup, 7, ItemScan_ItemClick);
			var b_copy_file = this.CreateButtonItem(EVA.PrzeniesPlikiDoKatalogu, MainGroup, 5, CopyFileItem_ItemClick);
			// The copy button opens copyFileMenu, whose items pass a bool Tag to
			// CopyFileItem_ItemClick.
			b_copy_file.ButtonStyle = BarButtonStyle.DropDown;
			b_copy_file.DropDownControl = copyFileMenu;

			CreateButtonItem("E-mail", MainGroup, 31, EmailItem_ItemClick, false, 70);
			CreateButtonItem(EVA.OdsiwezListe, MainGroup, 4, BtnGetDok_ItemClick);
			CreateFilters(MainGroup);
			CreateButtonItem(EVA.Ksieguj, MainGroup, 68, ExportToFk_ItemClick);

			this.tools_group = this.CreateGroup(EVA.Narzedzia);

			CreateButtonItem("GUS/VAT", tools_group, 8, GetKontrahentsFromGUS_ItemClick);
			this.CreateButtonItem(EVA.OtworzKatalogKlienta, tools_group,  6, OpenClientDirItem_ItemClick);
			this.CreateButtonItem(EVA.Wyszukaj, tools_group, 62, Search_ItemClick);
			

			base.CreateMenu(name);
			// The XML export button goes into export_group, which this method uses only after
			// base.CreateMenu has run.
			this.CreateButtonItem(EVA.EksportDoXml, this.export_group, 9, ExportToXml_ItemClick);
			this.EnableDisableControls(true);
		}

		/// <summary>
		/// Forwards to the base class, then shows the main, tools and export groups when enable is
		/// false and hides them when it is true; LoginFK passes false and LogoutFk passes true.
		/// Groups still null before CreateMenu has built them are skipped.
		/// </summary>
		protected override void EnableDisableControls(bool enable)
		{
			base.EnableDisableControls(enable);
			new List<RibbonPageGroup> { MainGroup, tools_group, export_group }.Where(a => a != null).ToList().ForEach(a =>
			{
				a.Visible = !enable;
			});
		}

		/// <summary>
		/// After the base load the login button is clicked in code, so opening the view starts the
		/// FK login.
		/// </summary>
		protected override void LoadData()
		{
			base.LoadData();
			loginItem.PerformClick();
		}

		/// <summary>
		/// Shows the FK login dialog; a null result means the user cancelled and the view stays
		/// logged out. On success it stores the program and the chosen options, then
		/// InitLoginParameters finishes the session setup.
		/// </summary>
		protected override void LoginFK()
		{
			base.LoginFK();
			var res = LoginFkCore.LoginFkWithModules(new LoginParams(Context, true) { HelpUrl = "https://help.example/wiedza/logowanie-do-eva/" });
			if (res == null)
			{
				return;
			}
			program = res.ProgramFK;
			EnableDisableControls(false);
			odwzorowanie_kategorii = res.OdwzorowanieKategorii;
			// Selecting the login's document type in the combo raises SelectedIndexChanged when
			// the index changes, which reruns FilterData.
			typDocEdit.SelectedItem = res.TypDokumentu;
			faster_input = res.FasterInput;
			InitLoginParameters(res.DataOd, res.DataDo, res.OkresRoboczy, res.Niezatwierdzone, Context.DbSession);

			this.LoginFkSuccess();
		}

		/// <summary>
		/// Sets up a session for the company currently selected in program; ChangeFirm calls it
		/// too. A missing client record or a failed required-data check shows a message and logs
		/// out before any session state is set. The date editors and the unconfirmed-only flag are
		/// set before GetDosuments because DoWork reads them. A statistics row is then saved with
		/// zero invoices, and client errors and the grid filter come last.
		/// </summary>
		protected void InitLoginParameters(DateTime skanOd, DateTime skanDo, DateTime okr_roboczy, bool tylko_niezatwierdzone, ISession session)
		{

			this.NIP_Firmy = this.program.Firma.NIP;
			this.login_knt = DataLoaders.GetClient(this.Context.DbSession, this.program.Firma.NazwaProgramFK);
			if (this.login_knt == null)
			{
				CommonDialogs.MessageBoxInfo(MainLang.customer_no_database);
				this.LogoutFk();
				return;
			}

			string errors;
			// errors receives the list of missing client data that is shown to the user.
			if (!KlientHelper.CheckClientMustBeParams(Context, okr_roboczy, this.login_knt, out errors))
			{
				CommonDialogs.MessageBoxInfo(MainLang.AbyMocSieZalogowacUzupelnijNastepujaceDane + "\n" + errors + "\n" + MainLang.AbyMocSieZalogowacUzupelnijNastepujaceDane2);
				this.LogoutFk();
				return;
			}

			this.programFkUserLabel.Caption = MainLang.ZalogowanoDoKlienta + ": " + this.program.Firma.NazwaProgramFK + " ["+ program.Firma.NIP+"]";

			this.client_paths = new ClientMainPathGenerator(login_knt);
			this.statystyka = new Statystyki();
			if (stop_watch != null)
			{
				stop_watch.Reset();
				this.stop_watch.Start();
				this.logout_timer.Start();
				this.infoTimer.Enabled = true;
				this.infoTimer.Start();
			}
			// Must be set before GetDosuments below, which reads both editors.
			this.edit_date_od.EditValue = skanOd;
			this.edit_date_do.EditValue = skanDo;
			this.okres_roboczy = okr_roboczy;
			this.tylko_niezatwierdzone = tylko_niezatwierdzone;

			EnableDisableControls(false);
			GetDosuments();
			// The statistics row starts with login and logout times both set to now; LogoutFk
			// stamps the real logout time if it keeps the row.
			using (var transaction = session.BeginTransaction())
			{
				this.statystyka.IloscFakturWprowadzonych = 0;
				this.statystyka.Kontrahent = program.Firma.NIP;
				statystyka.User = Context.LoginUser.Name;
				this.statystyka.CzasLogowania = DateTime.Now;
				this.statystyka.CzasWylogowania = DateTime.Now;
				this.statystyka.Typ = TypStatystyk.WidokScanEva;
				session.Save(statystyka);
				transaction.Commit();
			}

			GetClientErrors();
			FilterData();
		}

		/// <summary>
		/// Stops the timers, then in one transaction keeps the statistics row only when at least
		/// one invoice was entered, storing the logout time and the GetNiezatwierdzone count, and
		/// deletes it otherwise. After the commit it clears the session fields, cancels the info
		/// worker if busy, logs out of the FK program and empties the grid.
		/// </summary>
		protected override void LogoutFk()
		{
			using (var transaction = Context.DbSession.BeginTransaction())
			{
				Cursor.Current = Cursors.WaitCursor;
				stop_watch.Stop();
				this.logout_timer.Stop();
				this.logout_timer.Reset();
				infoTimer.Stop();
				if (statystyka != null && statystyka.IloscFakturWprowadzonych > 0)
				{
					this.statystyka.CzasWylogowania = DateTime.Now;
					this.statystyka.IloscFakturDoWpr = GetNiezatwierdzone();
					Context.DbSession.SaveOrUpdate(statystyka);
				}
				else
				{
					if (statystyka != null)
					{
						this.Context.DbSession.Delete(statystyka);
					}
				}

				transaction.Commit();
				this.statystyka = null;
				this.infoTimer.Enabled = false;
				this.login_knt = null;
				EnableDisableControls(true);
				LastRejestr = string.Empty;
				// Only a running worker is cancelled; updateWorker is set up with cancellation
				// support in the designer.
				if (this.updateWorker.IsBusy)
				{
					updateWorker.CancelAsync();
				}
			}
			this.program.Wyloguj();
			scanDataClassBindingSource.Clear();
			EnableDisableControls(true);
			base.LogoutFk();
		}

		/// <summary>
		/// Runs InitLoginParameters again for the newly chosen firm with the current date range,
		/// working period and filter flag, so the grid, statistics and client paths follow the new
		/// company.
		/// </summary>
		protected override void ChangeFirm()
		{
			base.ChangeFirm();
			ChangeFirmDialog dlg = new ChangeFirmDialog(program, true) { Context=this.Context};
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.InitLoginParameters((DateTime)this.edit_date_od.EditValue, (DateTime)this.edit_date_do.EditValue, this.okres_roboczy, this.tylko_niezatwierdzone, Context.DbSession);
			}
		}

		/// <summary>
		/// Counts grid rows whose DaneFaktury.PobranyzWWW is set; if walking the list throws, the
		/// count reached so far is returned.
		/// </summary>
		private int GetNiezatwierdzone()
		{
			int nieweryfikowane = 0;
			try
			{
				foreach (ScanDataClass s in scanDataClassBindingSource.List)
				{
					if (s.DaneFaktury.PobranyzWWW)
					{
						nieweryfikowane++;
					}
				}
			}
			catch
			{

			}
			return nieweryfikowane;
		}

		#region Filters

		/// <summary>
		/// Adds a label and two date editors; the default range runs from 14 days ago to today.
		/// </summary>
		private void CreateFilters(RibbonPageGroup group)
		{
			CreateStaticItem(EVA.ZakresDatSkanowania + ":", group);
			this.edit_date_od = this.CreateDateItem(EVA.Od + ":", group, DateTime.Today.AddDays(-14), false, false);
			this.edit_date_od.ImageIndex = 81;
			this.edit_date_do = this.CreateDateItem(EVA.Do + ":", group, DateTime.Today, false, false);
			this.edit_date_do.ImageIndex = 81;
		}
		#endregion

		#region Toolbar Buttons

		/// <summary>
		/// Scans into the client's folder with the _AI suffix, registers each file produced as an
		/// EVA-type DaneFaktury, and reloads the grid only when at least one file came back.
		/// </summary>
		private void ItemScan_ItemClick(object sender, ItemClickEventArgs e)
		{
			MainScanning m = new MainScanning(login_knt, Context);
			try
			{
				var files = m.ScanToDir(Context, "_AI");
				foreach (var pdf in files)
				{
					Savers.AddDaneFaktury(Context.DbSession, login_knt, pdf, "", 0, false, DaneFakturyType.EVA, Context.LoginUser, null);
				}
				if (files.Count > 0)
				{
					GetDosuments();
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		private void CopyFileItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Clicks on items with no Tag, such as barButtonItem4 or the main button, do nothing;
			// barButtonItem2 carries false and barButtonItem3 carries true.
			if (e.Item.Tag == null)
			{
				return;
			}
			ClientFileWrapper.CopyFile(Context, login_knt, (bool)e.Item.Tag, login_knt.ScanSale, Context.LoginUser.ID, true, "_AI", false);
			GetDosuments();
		}

		/// <summary>
		/// Runs DoWork inside a modal ProgressDialog2; exceptions that escape the dialog are shown
		/// to the user.
		/// </summary>
		protected void GetDosuments()
		{
			try
			{
				using (var processDlg = new ProgressDialog2(DoWork))
				{
					processDlg.ShowDialog();
				}
			}
			catch (Exception e)
			{
				CommonDialogs.MessageBoxError(e);
			}
		}

		/// <summary>
		/// Clears the grid, then loads this client's EVA documents scanned in the date range and
		/// drops confirmed ones if asked. For each document it polls the API through
		/// LoadOneDocument, parses its XML and adds a row. A failure in LoadOneDocument is caught
		/// per document, so the loop goes on and the row is still added with its local data.
		/// </summary>
		private void DoWork(ProgressDialog2 dlg, object obj)
		{
			dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = EVA.ZaczynamDzialanie });
			Cursor.Current = Cursors.WaitCursor;
			// Cleared before the login check, so a logged-out view ends with an empty grid.
			scanDataClassBindingSource.Clear();
			if (this.login_knt == null)
			{
				return;
			}
			var data_od = ((DateTime)this.edit_date_od.EditValue).Date;
			// The lower bound is the start of the from date and the upper bound is midnight
			// starting the day after the to date, so scans from any time on that date are
			// included.
			var data_do = ((DateTime)this.edit_date_do.EditValue).Date.AddDays(1);
			// Date, client ID and EVA type are filtered in the database query; the
			// unconfirmed-only filter is applied afterwards in memory.
			var baza = this.Context.DbSession.Query<DaneFaktury>().Where(r => r.DataSkanowania >= data_od && r.DataSkanowania <= data_do && r.Kontrahent.ID == this.login_knt.ID && r.DaneFakturyType == DaneFakturyType.EVA).ToList();
			if (tylko_niezatwierdzone)
			{
				baza = baza.Where(x => x.Status != DaneFakturyStatus.Zatwierdzony).ToList();
			}
			

			dlg.SetProgress(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = baza.Count });
			var errors = new List<string>();

			// Labour cost per second, read once and used for every document that comes back from
			// the API in this pass.
			var kosz_sek = Calculators.GetKosztPracyEvaSek(this.Context.DbSession);
			for (var j = 0; j < baza.Count; j++)
			{
				try
				{
					LoadOneDocument(baza[j], this.Context.DbSession, kosz_sek);
				}
				catch (Exception e)
				{
					errors.Add($"{baza[j].PdfName} - {e.Message}");
				}
				dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = j, Label = String.Format(EVA.PobieramDokumetyZLokalnejBazy, j + 1, baza.Count) });
				// Empty XML gives a blank Faktura so the row can still be shown.
				Faktura dane = !string.IsNullOrEmpty(baza[j].Xml) ? Faktura.DeserializeXml(baza[j].Xml): new Faktura();
				ScanDataClass s = GetScanData(baza[j], dane);
				this.AddToSource(s);
			}
			dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = EVA.PobieramDokumentyZBazyMeltalix });
			mainView.RefreshData();
			// Flush writes any entity changes still pending from this pass to the database.
			this.Context.DbSession.Flush();
		}

		/// <summary>
		/// Polls only documents already sent, with status Wyslany and a WebIndeks. The API's
		/// StatusEva is stored in any case. When it reports DoPobrania, the corrected XML, status,
		/// OCR time and working time are copied, StatusEva becomes Pobrany, and the cost from
		/// PoliczKosztPracy for that working time is added to KosztPracowniczy.
		/// </summary>
		private void LoadOneDocument(DaneFaktury j, ISession session, decimal kosz_sek)
		{
			if (!string.IsNullOrEmpty(j.WebIndeks) && j.Status == DaneFakturyStatus.Wyslany)
			{
				using (var trans = session.BeginTransaction())
				{
					var res = api.DownloadCorrectInvoice(j.WebIndeks);
					j.StatusEva = (DocumentStatusWWW)res.StatusEva;
					if (j.StatusEva == DocumentStatusWWW.DoPobrania)
					{
						j.Xml = res.CorrectXml;
						j.Status = (DaneFakturyStatus)res.Status;
						j.OcrTime = res.OcrTime;
						j.WorkingTimeBySpr = res.WorkingTime;
						j.StatusEva = DocumentStatusWWW.Pobrany;
						j.KosztPracowniczy += Calculators.PoliczKosztPracy(kosz_sek, res.WorkingTime);
					}
					session.Update(j);
					trans.Commit();
				}
			}
		}

		/// <summary>
		/// Wraps the entity and the parsed invoice in a grid row and fills its FK register fields
		/// through the virtual LoadDocumentByID.
		/// </summary>
		protected ScanDataClass GetScanData(DaneFaktury df, Faktura f)
		{
			ScanDataClass s = new ScanDataClass() { DaneFaktury = df, Faktura = f };
			this.LoadDocumentByID(s, df.IdDokProgramFK);
			return s;
		}

		/// <summary>
		/// Looks up only confirmed documents in the FK VAT register by their FK id. Other
		/// documents, and register entries not found, keep the defaults: empty date and number,
		/// zero amounts and ID_Wpis of -1. The popup menu reads that -1 to decide whether
		/// confirmation can be withdrawn.
		/// </summary>
		protected virtual void LoadDocumentByID(ScanDataClass d, string id)
		{
			string data_wplywu = "";
			string nr_dok = "";
			decimal nettto = 0;
			decimal vat = 0;
			decimal brutto = 0;
			int id_wpis = -1;
			if (d.DaneFaktury.Status == DaneFakturyStatus.Zatwierdzony)
			{
				var rvat = program.GetRVatByID<RejestrVatItem>(id);
				if (rvat != null)
				{
					// The issue date becomes a short date string here and is parsed back by
					// ComminScanDataClass.
					data_wplywu = rvat.DataWystawienia.HasValue ? rvat.DataWystawienia.Value.ToShortDateString() : "";
					nr_dok = rvat.NumerDokumentu;
					nettto = rvat.NettoRazem;
					vat = rvat.VatRazem;
					brutto = rvat.BruttoRazem;
					id_wpis = rvat.ID;
				}
			}
			ComminScanDataClass(d, data_wplywu, nr_dok, id_wpis, nettto, vat, brutto);
		}

		protected void ComminScanDataClass(ScanDataClass d, string data_wplywu, string nr_dok, int id_wpis, decimal netto, decimal vat, decimal brutto)
		{
			// An empty date string leaves DataWplywu as it was, while the other fields are always
			// overwritten.
			if (!String.IsNullOrEmpty(data_wplywu))
			{
				d.DataWplywu = Converters.StringToDate(data_wplywu);
			}
			d.NumerDokumentu = nr_dok;
			d.ID_Wpis = id_wpis;
			d.Netto = netto;
			d.Vat = vat;
			d.Brutto = brutto;
		}

		/// <summary>
		/// Sets the contractor check shown in the grid: 2 when the invoice contractor's FlagaNip is
		/// false, otherwise 1 if the FK program knows the NIP and 0 if not. Rows without a Faktura
		/// keep their current value.
		/// </summary>
		private void AddToSource(ScanDataClass sdc)
		{
			if (sdc.Faktura != null)
			{
				if (!sdc.Faktura.Kontrahent.FlagaNip)
				{
					sdc.KontrahentStatus = 2; //Niepewny
				}
				else
				{
					// Dashes and spaces are stripped from FK contractor NIPs before comparing, so
					// 123-456 78 90 becomes 1234567890; the invoice NIP is compared as stored, and
					// any match gives 1.
					sdc.KontrahentStatus = Convert.ToInt32(this.program.KontrahenciList.Count(q => (q.NIP ?? string.Empty).Replace("-", "").Replace(" ", "").Trim().Equals(sdc.Faktura.Kontrahent.NIP)) > 0); //sprawdzenie, czy kontrahent istnieje w programie FK
				}
			}
			this.scanDataClassBindingSource.Add(sdc);
		}

		#region Send to Web
		/// <summary>
		/// Stores the mode in only_ocr and runs SendInvioces in a progress dialog; EvaSend_Click
		/// passes true and EvaSendWithAssist_Click passes false.
		/// </summary>
		protected void SendInvoiceToServer(bool only_ocr)
		{
			this.only_ocr = only_ocr;
			using (var processDlg = new ProgressDialog2(SendInvioces, EVA.WysylanieDokumentow))
			{
				processDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Sends only selected rows whose status is Nowy. Each document has its own transaction:
		/// AddInvoice must return a non-empty id, which is stored as WebIndeks as the status
		/// becomes Wyslany. An empty id or any exception stops the loop and shows the error, and
		/// documents committed before that stay Wyslany.
		/// </summary>
		private void SendInvioces(ProgressDialog2 dlg, object o)
		{
			dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = EVA.ZaczynamDzialanie });
			Cursor.Current = Cursors.WaitCursor;
			var fak = this.GetSelectedRows();
			fak = fak.Where(q => q.DaneFaktury.Status == DaneFakturyStatus.Nowy).ToList();

			if (fak.Count == 0)
			{
				return;
			}

			dlg.SetProgress(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = fak.Count });
			int licznik = 1;
			try
			{
				this.Context.AddLog("Ilość dokumentów do wysłania: " + fak.Count.ToString());
				foreach (var d in fak)
				{
					dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = licznik, Label = EVA.WysylanieDokumentow + $" {d.DaneFaktury.PdfName}" });
					using (var transaction = Context.DbSession.BeginTransaction())
					{
						var s = api.AddInvoice(login_knt, d.DaneFaktury.ID, d.DaneFaktury.WebIndeks, d.DaneFaktury.TypeDoc, d.DaneFaktury.PdfName, only_ocr, d.DaneFaktury.DataSkanowania);
						if (String.IsNullOrEmpty(s))
						{
							throw new Exception("Brak ID z usługi REST EVA");
						}
						d.DaneFaktury.Status = DaneFakturyStatus.Wyslany;
						d.DaneFaktury.WebIndeks = s;
						Context.DbSession.Update(d.DaneFaktury);
						transaction.Commit();
						// A 300 ms pause follows each sent document, so 20 documents add 6 seconds
						// to the batch.
						System.Threading.Thread.Sleep(300);
						licznik++;
						this.Context.AddLog("Wysłano dokument: " + d.DaneFaktury.PdfName + " ->" + licznik.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
			mainView.RefreshData();
		}

		/// <summary>
		/// Works like SendInvioces but takes selected rows already Wyslany and shows no progress
		/// dialog. The stored WebIndeks goes to AddInvoice and is replaced by the id it returns.
		/// The mode is whatever only_ocr was left at by the last SendInvoiceToServer call, false if
		/// none has run.
		/// </summary>
		private void SendInvoicesAgain()
		{
			var fak = this.GetSelectedRows().Where(x => x.DaneFaktury.Status == DaneFakturyStatus.Wyslany).ToList();
			int licznik = 1;
			try
			{
				this.Context.AddLog("Ilość dokumentów do wysłania: " + fak.Count.ToString());
				foreach (var d in fak)
				{
					using (var transaction = Context.DbSession.BeginTransaction())
					{
						var s = api.AddInvoice(login_knt, d.DaneFaktury.ID, d.DaneFaktury.WebIndeks, d.DaneFaktury.TypeDoc, d.DaneFaktury.PdfName, only_ocr, d.DaneFaktury.DataSkanowania);
						if (String.IsNullOrEmpty(s))
						{
							throw new Exception("Brak ID z usługi REST EVA");
						}
						d.DaneFaktury.Status = DaneFakturyStatus.Wyslany;
						d.DaneFaktury.WebIndeks = s;
						Context.DbSession.Update(d.DaneFaktury);
						transaction.Commit();
						System.Threading.Thread.Sleep(300);
						licznik++;
						this.Context.AddLog("Wysłano dokument: " + d.DaneFaktury.PdfName + " ->" + licznik.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
			mainView.RefreshData();
		}
		#endregion

		/// <summary>
		/// Returns the ticked rows when any exist, otherwise the focused row, otherwise an empty
		/// list; many actions use this, so with nothing ticked they act on the focused row alone.
		/// </summary>
		protected List<ScanDataClass> GetSelectedRows()
		{
			var fak = new List<ScanDataClass>();
			if (this.mainView.SelectedRowsCount > 0)
			{
				foreach (int r in this.mainView.GetSelectedRows())
				{
					fak.Add(mainView.GetRow(r) as ScanDataClass);
				}
			}
			else if (this.mainView.FocusedRowHandle > -1)
			{
				fak.Add(this.mainView.GetFocusedRow() as ScanDataClass);
			}
			return fak;
		}

		private void BtnGetDok_ItemClick(object sender, ItemClickEventArgs e)
		{
			GetDosuments();
		}

		/// <summary>
		/// Requires IMAP settings, else the error is shown. The dialog returns files grouped by
		/// key, and each file is registered as an EVA DaneFaktury together with the IMAP user and
		/// that key. The grid reloads only when at least one group came back.
		/// </summary>
		private void EmailItem_ItemClick(object sender, EventArgs e)
		{
			try
			{
				if (!Context.ImapGlobalSettings.IsConfigSet)
				{
					throw new Exception("Brak konfiguracji serwera IMAP");
				}

				Common.Scan.View.Dialogs.ImapImportDocsDialog dlg = new Common.Scan.View.Dialogs.ImapImportDocsDialog(login_knt, true) { Context=this.Context};
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				foreach (var o in dlg.Files)
				{
					foreach (var f in o.Value)
					{
						Savers.AddDaneFaktury(Context.DbSession, login_knt, f, "", 0, false, DaneFakturyType.EVA, Context.LoginUser, null, Context.ImapGlobalSettings.User, o.Key);
					}
				}
				if (dlg.Files.Count > 0)
				{
					GetDosuments();
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}
		#endregion

		/// <summary>
		/// Base reload followed by a grid reload from the database.
		/// </summary>
		protected override void ReLoadData()
		{
			base.ReLoadData();
			GetDosuments();
		}

		/// <summary>
		/// Opens the booking dialog for the selected rows, then reloads register fields only for
		/// rows that now carry an FK document id, and redraws the grid.
		/// </summary>
		private void ExportToFk_ItemClick(object sender, ItemClickEventArgs e)
		{
			var selected_rows = GetSelectedRows();
			if (selected_rows.Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_docs_to_move);
				return;
			}
			ExportInvoicesToFKDialog dlg = new ExportInvoicesToFKDialog(selected_rows, program, null);
			dlg.Context = this.Context;
			dlg.ShowDialog();
			foreach (ScanDataClass s in selected_rows)
			{
				if (!string.IsNullOrEmpty(s.DaneFaktury.IdDokProgramFK))
				{
					this.LoadDocumentByID(s, s.DaneFaktury.IdDokProgramFK);
				}
			}
			mainGrid.RefreshDataSource();
		}

		/// <summary>
		/// Passes the selected rows and the FK program to AddMultiClientsDialog; with no rows it
		/// asks for a selection, and dialog errors are shown.
		/// </summary>
		private void GetKontrahentsFromGUS_ItemClick(object sender, ItemClickEventArgs e)
		{
			var fak = GetSelectedRows();
			if (fak.Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_doc_get_customer);
				return;
			}
			try
			{
				AddMultiClientsDialog dlg = new AddMultiClientsDialog(program, fak) { Context=this.Context };
				dlg.ShowDialog();
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		/// <summary>
		/// Opens the client's folder in the shell when it exists, otherwise shows the missing path.
		/// </summary>
		private void OpenClientDirItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (login_knt == null)
			{
				return;
			}
			if (Directory.Exists(login_knt.FolderPath))
			{
				Process.Start(login_knt.FolderPath);
			}
			else
			{
				CommonDialogs.MessageBoxError(String.Format(MainLang.no_directory, login_knt.FolderPath));
			}
		}

		/// <summary>
		/// Asks for a target file named faktury.xml by default; the file is written in
		/// Saver_SaveFileOkEvent once the user confirms.
		/// </summary>
		private void ExportToXml_ItemClick(object sender, ItemClickEventArgs e)
		{
			var row = GetSelectedRows();
			if (row.Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_row_at_least_one);
				return;
			}
			SaveFileHelper s = new SaveFileHelper("faktury.xml");
			s.AddFilter(EVA.PlikXml, "*.xml");
			s.SaveFileOkEvent += Saver_SaveFileOkEvent;
			s.Save();
		}

		/// <summary>
		/// Searches all loaded rows in a dialog and filters the hidden SearchCol column on the
		/// returned text. Single quotes are doubled for the filter syntax, so O'Neil gives
		/// [SearchCol] = 'O''Neil'.
		/// </summary>
		private void Search_ItemClick(object sender, ItemClickEventArgs e)
		{
			SearchInInvoicesDialog dlg = new SearchInInvoicesDialog(scanDataClassBindingSource.Cast<ScanDataClass>().ToList(), DaneFakturyType.EVA) { Context = this.Context };
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			searchEdit.Text = dlg.SearchTxt;
			colSearch.FilterInfo = new ColumnFilterInfo("[SearchCol] = '" + (dlg.SearchTxt ?? string.Empty).Replace("'", "''") + "'");
		}

		/// <summary>
		/// Reads the selection again at save time and serializes the Faktura of each row into one
		/// ExportScanDataItem, written as text to the chosen file.
		/// </summary>
		private void Saver_SaveFileOkEvent(SaveFileOkEvent e)
		{
			try
			{
				var faktury = this.GetSelectedRows();
				this.Context.ShowWaiter(EVA.GenerowaniePlikuEksportu, "Proszę czekać");
				var data = new ExportScanDataItem();
				data.Faktury.AddRange(faktury.Select(q => q.Faktura));
				string s_xml = data.SerializeToString();
				File.WriteAllText(e.FileName, s_xml);
				this.Context.CloseWaiter();
				CommonDialogs.MessageBoxInfo(String.Format(MainLang.file_save_in, e.FileName));
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		#region Events
		/// <summary>
		/// Replaces the shown text of the status and EVA status columns with enum descriptions and
		/// of the two time columns with seconds; null values and non-data rows are left alone.
		/// </summary>
		private void MainView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if (e.CellValue == null || e.RowHandle < 0)
			{
				return;
			}
			if (e.Column == colStatus)
			{
				e.DisplayText = ((DaneFakturyStatus)e.CellValue).DescriptionAttr();
			}
			else if (e.Column == this.colCzasOcr)
			{
				// The value is read as ticks: 12,345,678 ticks are 1.2345678 seconds, shown
				// rounded to three decimals as 1.235 sek.
				e.DisplayText = String.Format("{0} sek.", Math.Round(new TimeSpan(Convert.ToInt64(e.CellValue)).TotalSeconds, 3));
			}
			else if (e.Column == this.colCzasPracySpr)
			{
				e.DisplayText = String.Format("{0} sek.", Math.Round(new TimeSpan(Convert.ToInt64(e.CellValue)).TotalSeconds, 3));
			}
			else if (e.Column == this.colStatusEva)
			{
				e.DisplayText = ((DocumentStatusWWW)e.CellValue).DescriptionAttr();
			}
		}

		/// <summary>
		/// Enter on a focused row opens it for editing, like a double click.
		/// </summary>
		private void MainView_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && this.mainView.FocusedRowHandle > -1)
			{
				EditFaktura();
			}
		}

		/// <summary>
		/// Returns null when no row is focused.
		/// </summary>
		protected ScanDataClass GetSelectedRow()
		{
			if (this.mainView.FocusedRowHandle > -1)
			{
				return this.mainView.GetFocusedRow() as ScanDataClass;
			}
			return null;
		}

		/// <summary>
		/// Rows that are confirmed, unreadable, being corrected in FK, not to be booked or needing
		/// attention open in FakturaCoreDialog; new and sent rows only open the PDF viewer, and
		/// other statuses do nothing. The stopwatch started before the dialog measures the whole
		/// editing time that CommitFvat records. On OK the chosen register is kept, the result
		/// committed, register fields reloaded and the grid redrawn.
		/// </summary>
		protected void EditFaktura()
		{
			
			try
			{
				Stopwatch sw = new Stopwatch();
				sw.Start();
				var row = this.GetSelectedRow();					
				// True only for rows already confirmed; passed as the dialog's second argument.
				bool nowy = row.DaneFaktury.Status == DaneFakturyStatus.Zatwierdzony;
				switch (row.DaneFaktury.Status)
				{					
					case DaneFakturyStatus.Zatwierdzony:
					case DaneFakturyStatus.DokumentNieczytelny:
					case DaneFakturyStatus.PoprawiaProgramFK:
					case DaneFakturyStatus.NieDoKsiegowania:
					case DaneFakturyStatus.WymagaUwagi:
						var f = new FakturaCoreDialog(row, nowy, program, ocr, okres_roboczy, faster_input, default_rejestr, gus, odwzorowanie_kategorii, scan_settings, false, Context, false, false);
						if (f.ShowDialog(this) == DialogResult.OK)
						{
							this.default_rejestr = f.DefaultRejestr;
							this.CommitFvat(f.CommitItem, Context.DbSession, sw);		
							this.LoadDocumentByID(row, row.DaneFaktury.IdDokProgramFK);
							mainGrid.RefreshDataSource();
						}
						f.Dispose();
						break;					
					case DaneFakturyStatus.Nowy:
					case DaneFakturyStatus.Wyslany:
						PdfViewDialog dialog = new PdfViewDialog(row.DaneFaktury.PdfName);
						dialog.ShowDialog();
						break;
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		/// <summary>
		/// Saves the dialog's result. A not-to-book result sets DokumentNieczytelny and sends empty
		/// XML to the API. Any other result becomes Zatwierdzony with the corrected invoice as XML,
		/// the approver and time, the editing time in milliseconds (2.5 s gives 2500) and one more
		/// entered invoice in the statistics. Elapsed time is added to the effective working time
		/// in both cases. The API update runs after the local commit, and OpenNext follows when the
		/// dialog asks for it.
		/// </summary>
		public void CommitFvat(CommitFvatItem commit_item, ISession session, Stopwatch sw)
		{
			using (var trans = session.BeginTransaction())
			{			
				var sdc = commit_item.Data;
				string faktura_xml = string.Empty;
				if (commit_item.NieDoKsiegowania)
				{
					sdc.DaneFaktury.Status = DaneFakturyStatus.DokumentNieczytelny;
				}
				else
				{
					sdc.DaneFaktury.Status = DaneFakturyStatus.Zatwierdzony;
					faktura_xml = Faktura.SerializeObject(commit_item.FaktutaNew); //zamieniamy na xml poprawiona fakture

					sdc.DaneFaktury.Xml = faktura_xml;
					sdc.DaneFaktury.Zatwierdzil = this.Context.LoginUser.Name;
					sdc.DaneFaktury.DataZatwierdzenia = DateTime.Now;
					sdc.Faktura = commit_item.FaktutaNew;
					sdc.KontrahentStatus = 1;
					sdc.DaneFaktury.CzasWprowadzenia = Convert.ToInt32(sw.Elapsed.TotalMilliseconds);
					statystyka.IloscFakturWprowadzonych = statystyka.IloscFakturWprowadzonych + 1;
				}
				this.statystyka.EfektywnyCzasPracy = this.AddEfektywnyCzasPracy(sw.Elapsed);
				// Moves focus one row down unless the handle already equals RowCount, so OpenNext
				// begins its search after the edited row.
				if(mainView.FocusedRowHandle != mainView.RowCount) mainView.FocusedRowHandle += 1;
				session.Update(sdc.DaneFaktury);
				trans.Commit();
				api.UpdateIdFkDoc(sdc.DaneFaktury.WebIndeks, sdc.DaneFaktury.IdDokProgramFK, faktura_xml);
				if (commit_item.OpenNext)
				{
					OpenNext();
				}
			}
		}

		/// <summary>
		/// Returns at once when the focused handle equals RowCount; otherwise the loop below picks
		/// the next row to edit.
		/// </summary>
		private void OpenNext()
		{
			var focus = this.mainView.FocusedRowHandle;
			if (focus == this.mainView.RowCount)
			{
				return;
			}
			// Starts at the already advanced focused row and skips rows that are already
			// confirmed; the first other row is focused and opened with EditFaktura.
			for (int i = focus; i < this.mainView.RowCount; i++)
			{
				var row = this.mainView.GetRow(i) as ScanDataClass;
				if (row != null && row.DaneFaktury.Status == DaneFakturyStatus.Zatwierdzony)
				{
					continue;
				}
				else
				{
					this.mainView.FocusedRowHandle = i;
					this.EditFaktura();
					break;
				}
			}
		}

		/// <summary>
		/// Adds the elapsed time to the stored working time string and returns the sum as text:
		/// 00:01:30 plus 45 seconds gives 00:02:15. With no statistics it returns zero, and an
		/// empty stored value returns the elapsed time alone.
		/// </summary>
		private string AddEfektywnyCzasPracy(TimeSpan time)
		{
			if (statystyka == null)
			{				
				return TimeSpan.Zero.ToString();
			}
			else
			{
				if (String.IsNullOrEmpty(this.statystyka.EfektywnyCzasPracy))
				{
					return time.ToString();
				}

				var ts = TimeSpan.Parse(this.statystyka.EfektywnyCzasPracy);
				ts = ts + time;
				return ts.ToString();
			}
		}

		/// <summary>
		/// Starts the background update only when the previous run has finished, so runs do not
		/// overlap.
		/// </summary>
		private void InfoTimer_Tick(object sender, EventArgs e)
		{
			if (!this.updateWorker.IsBusy)
			{
				this.updateWorker.RunWorkerAsync();
			}
		}

		private void UpdateWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			this.UpdatePanelInfo();
		}

		/// <summary>
		/// Runs on the worker thread. After checking the client and its folder, it counts rows that
		/// are Nowy, Wyslany or flagged PobranyzWWW and rows that are confirmed, and formats both
		/// counts with EVA.alert1. Exceptions are swallowed.
		/// </summary>
		private void UpdatePanelInfo()
		{
			try
			{
				if (login_knt == null)
				{
					return;
				}
				if (!Directory.Exists(login_knt.FolderPath))
				{
					return;
				}

				// Snapshot of the grid rows taken from the worker thread.
				var dane = scanDataClassBindingSource.Cast<ScanDataClass>().ToList();
				if (this.edit_date_od.EditValue != null && this.edit_date_do.EditValue != null)
				{
					int r2 = dane.Count(q => q.DaneFaktury.Status == DaneFakturyStatus.Nowy || q.DaneFaktury.PobranyzWWW || q.DaneFaktury.Status == DaneFakturyStatus.Wyslany);
					int r3 = dane.Count(q => q.DaneFaktury.Status == DaneFakturyStatus.Zatwierdzony);
					String s = string.Format(EVA.alert1, r2, r3);
				}
			}
			catch
			{

			}
		}

		#region Delete
		/// <summary>
		/// Needs at least one ticked row and a Yes answer. Only documents that are not confirmed
		/// are deleted from the database and the grid; confirmed ones in the selection are left as
		/// they are.
		/// </summary>
		private void DeleteRekords()
		{
			if (this.mainView.SelectedRowsCount < 1)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_row_at_least_one);
				return;
			}
			if (CommonDialogs.MessageBoxYesNo(MainLang.delete_rows_quest) == DialogResult.No)
			{
				return;
			}

			var rows = this.mainView.GetSelectedRows();
			var faktury = new List<ScanDataClass>();
			foreach (int r in rows)
			{
				faktury.Add(mainView.GetRow(r) as ScanDataClass);
			}
			// The files are removed from disk only after the database delete is committed.
			var pliki_do_usuniecia = new List<string>();
			using (var transaction = Context.DbSession.BeginTransaction())
			{
				foreach (var row in faktury)
				{
					if (row.DaneFaktury.Status != DaneFakturyStatus.Zatwierdzony)
					{
						pliki_do_usuniecia.Add(row.DaneFaktury.PdfName);
						Context.DbSession.Delete(row.DaneFaktury);
						scanDataClassBindingSource.Remove(row);
					}
				}
				transaction.Commit();
				foreach (string plik in pliki_do_usuniecia)
				{
					if (File.Exists(plik))
					{
						File.Delete(plik);
					}
				}
				// Unticks the focused row so it does not stay selected after the removal.
				if (this.mainView.FocusedRowHandle > -1)
				{
					this.mainView.UnselectRow(this.mainView.FocusedRowHandle);
				}
				this.mainView.RefreshData();
				CommonDialogs.MessageBoxInfo(MainLang.delete_correctly);
			}
		}
		#endregion
		#endregion




		#region Context menu
		/// <summary>
		/// Builds the menu in a fixed order; entries with a Tag are adjusted per row in
		/// MainView_PopupMenuShowing. Admin users also get withdraw-confirmation, permanent delete,
		/// move-to-client and resend entries, and the Optima entry exists only for that program
		/// type.
		/// </summary>
		protected virtual void CreateMenuItems()
		{
			this.menu_items = new List<DevExpress.Utils.Menu.DXMenuItem>
			{
				new DevExpress.Utils.Menu.DXMenuItem(EVA.WyslijDoEva, EvaSend_Click, this.menuIcons.Images[14]),
				new DevExpress.Utils.Menu.DXMenuItem(EVA.WyslijDoEvaZAsysta, EvaSendWithAssist_Click,this.menuIcons.Images[15]),
				new DevExpress.Utils.Menu.DXMenuItem(EVA.OtworzPlikDokumentu, OtwórzPlikDokumentuToolStripMenuItem_Click,this.menuIcons.Images[1]),
				new DevExpress.Utils.Menu.DXMenuItem(EVA.KopiujSciezkeDokumentu, KopiujŚcieżkeDokumentuToolStripMenuItem_Click,this.menuIcons.Images[2]),
				new DevExpress.Utils.Menu.DXMenuItem(EVA.PrzejdzDoKataloguSkanowania, PrzejdźDoKataloguSkanowaniaToolStripMenuItem_Click,this.menuIcons.Images[3]),
				new DevExpress.Utils.Menu.DXMenuItem(EVA.UsunZaznaczone, UsuńZaznaczoneToolStripMenuItem_Click, this.menuIcons.Images[4]),
				new DevExpress.Utils.Menu.DXMenuItem(EVA.PobierzZPominieciemAsysty, PobierzZpominieciemAsystyMenuItem_Click),
				
			};
			// Tagged so the popup handler can switch its caption between setting and undoing the
			// flag.
			var isNiekObj = new DevExpress.Utils.Menu.DXMenuItem(EVA.DokumentNieDoKsiegowania, DokumentNieKsięgowalnyToolStripMenuItem_Click,this.menuIcons.Images[6]) { Tag = "NieKsiegowacItem" };

			this.menu_items.Add(isNiekObj);
			this.menu_items.Add(new DevExpress.Utils.Menu.DXMenuItem(EVA.WyslijDokumentyPoczta, ĄToolStripMenuItem_Click, this.menuIcons.Images[7]));

			if (this.Context.IsAdmin)
			{
				var isNiepr = new DevExpress.Utils.Menu.DXMenuItem(EVA.CofnijZatwierdzenie, NieprzetworzonoMenuItem_Click, this.menuIcons.Images[8]) { Tag = "NieprzetworzonyFlag" };
				this.menu_items.Add(isNiepr);
				this.menu_items.Add(new DevExpress.Utils.Menu.DXMenuItem(EVA.UsunPermanentnie, this.DeleteAdmin_Click,this.menuIcons.Images[13]));
				this.menu_items.Add(new DevExpress.Utils.Menu.DXMenuItem(EVA.PrzeniesDoInnegoKlienta, this.ChangeClientDocs_Click,this.menuIcons.Images[9])
				{
					Tag = "PrzeniesDoInnegoKlienta"
				});
				this.menu_items.Add(new DevExpress.Utils.Menu.DXMenuItem("Wyślij ponownie", this.SendAgain_Click));
			}
			var statusVatItem = new DevExpress.Utils.Menu.DXMenuItem(EVA.SprawdzStatusPodatnika, CheckStatus_Click,this.menuIcons.Images[10])
			{
				Tag = "StatusVat"
			};
			this.menu_items.Add(statusVatItem);
			this.menu_items.Add(new DevExpress.Utils.Menu.DXMenuItem(EVA.ZapiszWWybranejLokalizacji, CopyToFolder_Click,this.menuIcons.Images[11]));
			this.menu_items.Add(new DevExpress.Utils.Menu.DXMenuItem(EVA.DrukujZaznaczone, this.PrintSelected_Click,this.menuIcons.Images[12]));
			var downloadItem = new DevExpress.Utils.Menu.DXMenuItem(EVA.PobierzPonownieZApi, this.DownloadInvoiceAgain_Click)
			{
				Tag = "DownloadAgain"
			};
			this.menu_items.Add(downloadItem);
			if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Optima)
			{
				var optimaItem = new DevExpress.Utils.Menu.DXMenuItem(EVA.OtworzWOknieOptimy, OpenOptima_Click,this.menuIcons.Images[12])
				{
					Tag = "OpenOptimaItem"
				};
				this.menu_items.Add(optimaItem);
			}
		}

		/// <summary>
		/// Opens the focused row's file in MeltalixReader.exe from the application folder, with the
		/// path quoted so spaces survive; a missing file is reported instead. The waiter closes in
		/// finally, also after the early return.
		/// </summary>
		private void OtwórzPlikDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var row = GetSelectedRow();
			if (row == null)
			{
				return;
			}
			if (!File.Exists(row.DaneFaktury.PdfName))
			{
				CommonDialogs.MessageBoxError(String.Format(MainLang.NoFile, row.DaneFaktury.PdfName));
				return;
			}
			try
			{
				Context.ShowWaiter(EVA.TrwaOtwieranieAplikacji, "Proszę czekać");
				Process.Start(Path.Combine(Application.StartupPath, "MeltalixReader.exe"), "\"" + row.DaneFaktury.PdfName + "\"");
				return;

			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
			finally
			{
				Context.CloseWaiter();
			}
		}

		private void EvaSend_Click(object sender, EventArgs e)
		{
			SendInvoiceToServer(true);
		}

		private void EvaSendWithAssist_Click(object sender, EventArgs e)
		{
			SendInvoiceToServer(false);
		}

		/// <summary>
		/// Copies the focused row's file path to the clipboard.
		/// </summary>
		private void KopiujŚcieżkeDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var row = GetSelectedRow();
			if (row != null)
			{
				Clipboard.SetText(row.DaneFaktury.PdfName);
			}
		}

		/// <summary>
		/// Opens Explorer with the file selected, after checking that the file exists.
		/// </summary>
		private void PrzejdźDoKataloguSkanowaniaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var row = GetSelectedRow();
			if (row == null)
			{
				return;
			}
			if (!File.Exists(row.DaneFaktury.PdfName))
			{
				CommonDialogs.MessageBoxInfo(String.Format(MainLang.NoFile, (row.DaneFaktury.PdfName)));
				return;
			}
			Process.Start("explorer.exe", "/select," + row.DaneFaktury.PdfName);
		}

		private void UsuńZaznaczoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteRekords();
		}

		/// <summary>
		/// Also bound to Ctrl+L in ProcessCmdKey; it toggles the not-to-book flag of the focused
		/// row in its own transaction.
		/// </summary>
		private void DokumentNieKsięgowalnyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var row = GetSelectedRow();
			if (row == null)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			using (var transaction = Context.DbSession.BeginTransaction())
			{
				// A document already NieDoKsiegowania has both flags cleared and becomes
				// WymagaUwagi; any other document becomes NieDoKsiegowania with NieKsiegowac and
				// PrzetworzonoPlik set.
				row.DaneFaktury.NieKsiegowac = row.DaneFaktury.Status != DaneFakturyStatus.NieDoKsiegowania;
				row.DaneFaktury.PrzetworzonoPlik = row.DaneFaktury.NieKsiegowac;
				row.DaneFaktury.Status = row.DaneFaktury.NieKsiegowac ? DaneFakturyStatus.NieDoKsiegowania : DaneFakturyStatus.WymagaUwagi;
				Context.DbSession.Update(row.DaneFaktury);
				transaction.Commit();
				mainGrid.RefreshDataSource();
			}
		}

		/// <summary>
		/// Passes the file paths of the selected rows to the mail client, with a subject built from
		/// the client's Optima login; a false return is turned into an exception so its error text
		/// is shown.
		/// </summary>
		private void ĄToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var s = this.GetSelectedRows();
			if (s.Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_row_at_least_one);
				return;
			}
			try
			{
				this.Context.ShowWaiter(EVA.TrwaUruchamianieKlientaPoczty, "Proszę czekać");
				Mailer.CustomMailSender mail_sender = new Mailer.CustomMailSender();
				List<string> files = s.Select(b => b.DaneFaktury.PdfName).ToList();
				string error = string.Empty;
				if (!mail_sender.SendClientMail(files, ref error, "Dokumenty firmy: " + login_knt.OptimaLogin))
				{
					throw new Exception(error);
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
			finally
			{
				this.Context.CloseWaiter();
			}
		}

		/// <summary>
		/// Admin-only permanent delete of the focused row whatever its status: the entity is
		/// deleted and committed first, then the file is removed and the row dropped from the grid.
		/// </summary>
		private void DeleteAdmin_Click(object sender, EventArgs e)
		{
			if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest + "\n" + MainLang.doc_is_confirmed) == DialogResult.No)
			{
				return;
			}
			var selected_row = this.mainView.FocusedRowHandle;
			if (selected_row < 0)
			{
				return;
			}
			var row = this.mainView.GetFocusedRow() as ScanDataClass;
			try
			{
				using (var transaction = Context.DbSession.BeginTransaction())
				{
					Cursor.Current = Cursors.WaitCursor;
					var file_path = row.DaneFaktury.PdfName;
					Context.DbSession.Delete(row.DaneFaktury);
					transaction.Commit();
					if (File.Exists(file_path))
					{
						File.Delete(file_path);
					}
					scanDataClassBindingSource.Remove(row);
					mainGrid.RefreshDataSource();
					CommonDialogs.MessageBoxInfo(MainLang.delete_correctly);
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}

		}

		/// <summary>
		/// Admin entry: after confirmation, sets the focused document's status to PoprawiaProgramFK
		/// in its own transaction.
		/// </summary>
		private void NieprzetworzonoMenuItem_Click(object sender, EventArgs e)
		{

			if (CommonDialogs.MessageBoxYesNo(MainLang.doc_set_unprocessed) == DialogResult.No)
			{
				return;
			}
			var selected_row = this.mainView.FocusedRowHandle;
			if (selected_row < 0)
			{
				return;
			}
			var row = this.mainView.GetFocusedRow() as ScanDataClass;
			try
			{
				using (var transaction = Context.DbSession.BeginTransaction())
				{
					Cursor.Current = Cursors.WaitCursor;
					row.DaneFaktury.Status = DaneFakturyStatus.PoprawiaProgramFK;
					Context.DbSession.Update(row.DaneFaktury);
					transaction.Commit();
					mainGrid.RefreshDataSource();
					CommonDialogs.MessageBoxInfo(MainLang.successful);
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		/// <summary>
		/// Moves the ticked documents to another client using a fresh API connection. For each one
		/// the API is told the new client's EVA id, the file moves into that client's done folder
		/// for purchases or sales, and PdfName is updated. All entity updates commit together at
		/// the end, and the list reloads on success.
		/// </summary>
		private void ChangeClientDocs_Click(object sender, EventArgs e)
		{
			if (this.mainView.SelectedRowsCount < 1)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_row_at_least_one);
				return;
			}
			if (CommonDialogs.MessageBoxYesNo(MainLang.doc_move_another_customer_quest) == DialogResult.No)
			{
				return;
			}

			var rows = this.mainView.GetSelectedRows();
			var faktury = new List<ScanDataClass>();
			foreach (int r in rows)
			{
				faktury.Add(mainView.GetRow(r) as ScanDataClass);
			}

			ClientsListDialog dlg;
			dlg = new ClientsListDialog { Context = this.Context };
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				var c_paths = new ClientMainPathGenerator(dlg.Client);
				using (var transaction = Context.DbSession.BeginTransaction())
				{
					Context.ShowWaiter(EVA.TrwaPrzenoszenie, "Proszę czekać");
					var moved = new List<KeyValuePair<ScanDataClass, string>>();
					try
					{
						EvaAPI api = new EvaAPI(Context.Licencja.ServiceEvaUrl);
						api.Login(ContextApp.EvaApiUser, ContextApp.EvaApiPassword);
						foreach (var d in faktury)
						{
							d.DaneFaktury.Kontrahent = dlg.Client;
							FileInfo file = new FileInfo(d.DaneFaktury.PdfName);
							// Any answer other than exactly "OK" aborts the whole move; files
							// already moved in earlier iterations are moved back and the
							// transaction is not committed.
							if (!api.ChangeDocumentClient(d.DaneFaktury.WebIndeks, dlg.Client.EvaApiId).Equals("OK"))
							{
								throw new Exception("Błąd zmiany na serwerze API");
							}
							// TypeDoc Zakup goes to the purchase done folder and any other type to
							// the sales one.
							string dir_done = d.DaneFaktury.TypeDoc == TypRejestruView.Zakup ? c_paths.ZakupPath.DoneDirFull : c_paths.SprzedazPath.DoneDirFull;
							var kop = Path.Combine(dir_done, file.Name);
							file.MoveTo(kop);
							// Keeps the old path so the catch block can move the file back.
							moved.Add(new KeyValuePair<ScanDataClass, string>(d, d.DaneFaktury.PdfName));
							d.DaneFaktury.PdfName = kop;
							this.Context.AddLog("Przesieniono plik " + file.Name + " do klienta " + dlg.Client.OptimaLogin);
							Context.DbSession.Update(d.DaneFaktury);
						}
						transaction.Commit();
						this.BtnGetDok_ItemClick(sender, null);
					}
					catch (Exception ex)
					{
						foreach (var m in moved)
						{
							File.Move(m.Key.DaneFaktury.PdfName, m.Value);
							m.Key.DaneFaktury.PdfName = m.Value;
						}
						CommonDialogs.MessageBoxError(ex);
					}
					finally
					{
						Context.CloseWaiter();
					}
				}
			}
		}

		private void SendAgain_Click(object sender, EventArgs e)
		{
			this.SendInvoicesAgain();
		}

		/// <summary>
		/// Checks the VAT taxpayer status of the focused row's contractor NIP, or asks for a row
		/// when none is focused.
		/// </summary>
		private void CheckStatus_Click(object sender, EventArgs e)
		{
			var row = GetSelectedRow();
			if (row == null)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_doc_check);
				return;
			}
			StatusVatChecker.CheckStatusVat(row.Faktura.Kontrahent.NIP, Context);
		}

		/// <summary>
		/// Fetches data in a progress dialog for ticked rows whose StatusEva is Nowy, one by one
		/// through GetOneDocumentFromEva; the first error ends the loop and is shown.
		/// </summary>
		private void DoWorkFromEvaSelected(ProgressDialog2 dlg, object o)
		{
			try
			{
				dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = EVA.ZaczynamDzialanie });
				var selected = GetSelectedRows().Where(x => x.DaneFaktury.StatusEva == DocumentStatusWWW.Nowy).ToList();
				dlg.SetProgress(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = selected.Count });
				var kosz_sek = Calculators.GetKosztPracyEvaSek(this.Context.DbSession);
				EvaAPI api = new EvaAPI(Context.Licencja.ServiceEvaUrl);
				api.Login(ContextApp.EvaApiUser, ContextApp.EvaApiPassword);
				for (int i = 0; i < selected.Count; i++)
				{
					dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = (i + 1), Label = String.Format(EVA.PobieranieDokumentu, i + 1, selected.Count)});
					GetOneDocumentFromEva(selected[i]);
				}
				dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = EVA.PobieranieDokumentu });
			}
			catch (Exception e1)
			{
				CommonDialogs.MessageBoxError(e1);
			}
		}

		/// <summary>
		/// Downloads corrected data again for each selected row behind a waiter; the first
		/// exception stops the rest, and the grid is refreshed afterwards either way.
		/// </summary>
		private void DownloadInvoiceAgain_Click(object sender, EventArgs e)
		{
			var selected_rows = GetSelectedRows();
			if (selected_rows.Count == 0)
			{
				return;
			}
			Context.ShowWaiter(EVA.PobieranieDokumentu, "Proszę czekać");
			try
			{
				foreach (var s in selected_rows)
				{
					GetAgainOneDocumentFromEva(s);
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
			finally
			{
				Context.CloseWaiter();
			}
			this.mainView.RefreshData();
		}

		/// <summary>
		/// A null answer leaves the document unchanged. Otherwise XML and status are stored in a
		/// transaction and the row's Faktura is rebuilt from the XML, or left blank when it is
		/// empty; StatusEva is not changed here, unlike in GetOneDocumentFromEva.
		/// </summary>
		private void GetAgainOneDocumentFromEva(ScanDataClass s)
		{
			var file = api.DownloadCorrectInvoiceAgain(s.DaneFaktury.WebIndeks);
			if (file == null)
			{
				return;
			}
			using (var transaction = Context.DbSession.BeginTransaction())
			{
				s.DaneFaktury.Xml = file.CorrectXml;
				s.DaneFaktury.Status = (DaneFakturyStatus)file.Status;
				Context.DbSession.Update(s.DaneFaktury);
				transaction.Commit();
			}
			s.Faktura = !string.IsNullOrEmpty(s.DaneFaktury.Xml) ? Faktura.DeserializeXml(s.DaneFaktury.Xml) : new Faktura();
		}

		/// <summary>
		/// Same steps as GetAgainOneDocumentFromEva, but the data comes from DownloadInvoiceData
		/// and StatusEva is stored as well.
		/// </summary>
		private void GetOneDocumentFromEva(ScanDataClass s)
		{
			var file = api.DownloadInvoiceData(s.DaneFaktury.WebIndeks);
			if (file == null)
			{
				return;
			}
			using (var transaction = Context.DbSession.BeginTransaction())
			{
				s.DaneFaktury.Xml = file.CorrectXml;
				s.DaneFaktury.Status = (DaneFakturyStatus)file.Status;
				s.DaneFaktury.StatusEva = (DocumentStatusWWW)file.StatusEva;
				Context.DbSession.Update(s.DaneFaktury);
				transaction.Commit();
			}
			s.Faktura = !string.IsNullOrEmpty(s.DaneFaktury.Xml) ? Faktura.DeserializeXml(s.DaneFaktury.Xml) : new Faktura();
			
		}
		/// <summary>
		/// Copies each selected file into a chosen folder; a name clash gets a new GUID name with a
		/// .pdf extension instead of overwriting. The folder opens after all copies, and an error
		/// stops further copies.
		/// </summary>
		private void CopyToFolder_Click(object sender, EventArgs e)
		{
			var faktury = GetSelectedRows();
			if (faktury.Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_rows);
				return;
			}
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string path = dlg.SelectedPath;
			try
			{
				foreach (var f in faktury)
				{
					var file = new FileInfo(f.DaneFaktury.PdfName);
					var to_save = Path.Combine(path, file.Name);
					if (File.Exists(to_save))
					{
						to_save = Path.Combine(path, Guid.NewGuid().ToString() + ".pdf");
					}
					file.CopyTo(to_save);
				}
				System.Diagnostics.Process.Start(path);
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		/// <summary>
		/// Sends the files of the selected rows to PrintHelper.MultiPrint in one call.
		/// </summary>
		private void PrintSelected_Click(object sender, EventArgs e)
		{
			var selected = GetSelectedRows();
			if (selected.Count == 0)
			{
				return;
			}
			var to_print = selected.Select(q => q.DaneFaktury.PdfName).ToList();
			var print_helper = new PrintHelper();
			print_helper.MultiPrint(to_print.ToArray());
		}

		private void OpenOptima_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs DoWorkFromEvaSelected in a modal progress dialog.
		/// </summary>
		private void PobierzZpominieciemAsystyMenuItem_Click(object sender, EventArgs e)
		{
			using (var processDlg = new ProgressDialog2(DoWorkFromEvaSelected))
			{
				processDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the client errors dialog only when it reports Show_Form.
		/// </summary>
		private void GetClientErrors()
		{
			ClientErrorsDialog dlg = new ClientErrorsDialog(login_knt) { Context=this.Context};
			if (dlg.Show_Form)
			{
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// A double click opens the row for editing.
		/// </summary>
		private void MainView_RowClick(object sender, RowClickEventArgs e)
		{
			if (e.Clicks == 2)
			{
				this.EditFaktura();
			}
		}

		/// <summary>
		/// Ticked or focused rows get the highlight background; the fore colour is then set from
		/// the status, dark green for confirmed and blue otherwise, and this replaces the highlight
		/// fore colour.
		/// </summary>
		private void MainView_RowStyle(object sender, RowStyleEventArgs e)
		{
			var view = sender as GridView;
			if (view.IsRowSelected(e.RowHandle) || view.FocusedRowHandle == e.RowHandle)
			{
				e.Appearance.BackColor = Color.FromArgb(109, 237, 205);
				e.Appearance.ForeColor = Color.FromArgb(16, 74, 60);
				e.HighPriority = true;
			}
			var bmw = (ScanDataClass)this.mainView.GetRow(e.RowHandle);
			if (bmw == null)
			{
				return;
			}
			if (bmw.DaneFaktury.Status == DaneFakturyStatus.Zatwierdzony)
			{
				e.Appearance.ForeColor = Color.FromArgb(16, 74, 60);
			}
			else
			{
				e.Appearance.ForeColor = Color.FromArgb(70, 59, 235);
			}
		}

		/// <summary>
		/// Focuses the right-clicked row, then adds every stored menu entry. Entries with known
		/// Tags are enabled or renamed for that row: StatusVat needs PrzetworzonoPlik; withdrawing
		/// confirmation also needs ID_Wpis of -1; the not-to-book entry is disabled for processed
		/// rows without NieKsiegowac and otherwise named by status; download-again needs
		/// SafeErrorUpdate, Wyslany or PoprawiaProgramFK; moving needs a status other than Wyslany.
		/// </summary>
		private void MainView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (!e.HitInfo.InRow || e.Menu == null)
			{
				return;
			}
			(sender as GridView).FocusedRowHandle = e.HitInfo.RowHandle; //obtain the FocusedRowHandle from the HitInfo and focus the row manually

			var fak = (ScanDataClass)this.mainView.GetRow(e.HitInfo.RowHandle);
			if (fak == null)
			{
				return;
			}
			for (int i = 0; i < menu_items.Count; i++)
			{
				var index = menu_items[i].Tag?.ToString();
				switch (index)
				{
					case "PoprawItem":
					case "OpenOptimaItem":
					case "StatusVat":
						menu_items[i].Enabled = fak.DaneFaktury.PrzetworzonoPlik == true;
						break;
					case "NieprzetworzonyFlag":
						menu_items[i].Enabled = fak.DaneFaktury.PrzetworzonoPlik == true && fak.ID_Wpis == -1;
						break;
					case "NieKsiegowacItem":
						menu_items[i].Enabled = true;
						if (fak.DaneFaktury.PrzetworzonoPlik == true && !fak.DaneFaktury.NieKsiegowac)
						{
							menu_items[i].Enabled = false;
						}
						else if (fak.DaneFaktury.Status == DaneFakturyStatus.NieDoKsiegowania)
						{
							menu_items[i].Caption = EVA.CofnijFlageNieDoKsiegowania;
						}
						else
						{
							menu_items[i].Caption = EVA.DokumentNieDoKsiegowania;
						}
						break;
					case "DownloadAgain":
						menu_items[i].Enabled = fak.DaneFaktury.Status == DaneFakturyStatus.SafeErrorUpdate ||
							fak.DaneFaktury.Status == DaneFakturyStatus.Wyslany ||
							fak.DaneFaktury.Status == DaneFakturyStatus.PoprawiaProgramFK;
						break;
					case "PrzeniesDoInnegoKlienta":
						menu_items[i].Enabled = fak.DaneFaktury.Status != DaneFakturyStatus.Wyslany;
						break;
				}
				e.Menu.Items.Add(menu_items[i]);
			}
		}
		#endregion

		#region Filters
		/// <summary>
		/// Builds the grid filter from the ticked status boxes, whose Tags hold numeric status
		/// values, and the type combo. With Nowy (0) and Zatwierdzony (1) ticked and ZAKUP chosen
		/// it yields ([DaneFaktury.Status] = 0 OR [DaneFaktury.Status] = 1) AND
		/// [DaneFaktury.TypeDoc] = 0. With no box ticked only the type part remains.
		/// </summary>
		private void FilterData()
		{
			var titles = new List<CheckEdit> { nowyCheck, poprawionyCheck, nieczytelnyCheck, zatwierdzonyCheck, wyslanyCheck, wymagaUwagiCheck, nieDoKsiegCheck };
			var id_status = titles.Where(q => q.Checked).Select(q => Convert.ToInt32(q.Tag)).ToList();
			var condition = id_status.Count > 0 ? "(" : string.Empty;
			for (int i = 0; i < id_status.Count; i++)
			{
				condition += string.Format("[DaneFaktury.Status] = {0}", id_status[i]);
				if (i < id_status.Count - 1)
				{
					condition += " OR ";
				}
			}
			if (id_status.Count > 0)
			{
				condition += ")";
			}
			// AND joins the parts only when both a status group and a type filter exist; index 0,
			// all types, adds nothing.
			if (!string.IsNullOrEmpty(condition) && typDocEdit.SelectedIndex > 0)
			{
				condition += " AND ";
			}
			switch (typDocEdit.SelectedIndex)
			{
				case 1:
					condition += "[DaneFaktury.TypeDoc] = 0";
					break;
				case 2:
					condition += "[DaneFaktury.TypeDoc] = 1";
					break;
			}
			this.mainView.ActiveFilterString = condition;
		}

		private void EtapDokCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			FilterData();
		}

		private void StatusCheck_CheckedChanged(object sender, EventArgs e)
		{
			FilterData();
		}
		#endregion

		/// <summary>
		/// Virtual so derived views can change what Ctrl+A selects.
		/// </summary>
		protected virtual void SelectAll()
		{
			this.mainView.SelectAll();
		}

		/// <summary>
		/// Ctrl+A selects all rows and Ctrl+L toggles the not-to-book flag of the focused row.
		/// Every key then restarts logout_timer while it runs and goes on to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			if (keyData == (Keys.A | Keys.Control))
			{
				SelectAll();
			}
			else if(keyData == (Keys.L | Keys.Control))
			{
				DokumentNieKsięgowalnyToolStripMenuItem_Click(null, new EventArgs());
			}


			if (this.logout_timer?.IsRunning ?? false)
			{
				this.logout_timer.Restart();
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// The button clears both the shown text and the SearchCol filter set by Search_ItemClick.
		/// </summary>
		private void SearchEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.searchEdit.Text = string.Empty;
			this.colSearch.FilterInfo = new ColumnFilterInfo();
		}

		/// <summary>
		/// Disposes the designer components before the base cleanup.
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
		/// Designer layout: binds the grid to scanDataClassBindingSource with check-box
		/// multi-select, sets column field paths such as DaneFaktury.Status, and tags each status
		/// box with the number FilterData compares. It also tags the copy menu items with false,
		/// true or nothing and loads menuIcons in the index order CreateMenuItems relies on, so
		/// changes here affect those methods.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseModuleView));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.scanDataClassBindingSource = new System.Windows.Forms.BindingSource();
			this.colDataSkanowania = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDataDokF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDataWplywu = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNumerDokumentu = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNetto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.currencyItemEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colVat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBrutto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colID_Wpis = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colProcentRozpoznania = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCzasWprowadzania = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colKontrahentStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colKontrahent = new DevExpress.XtraGrid.Columns.GridColumn();
			this.sendInvoicesMenu = new DevExpress.XtraBars.PopupMenu();
			this.copyFileMenu = new DevExpress.XtraBars.PopupMenu();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.openDocumentsDialog = new System.Windows.Forms.OpenFileDialog();
			this.infoTimer = new System.Windows.Forms.Timer();
			this.updateWorker = new System.ComponentModel.BackgroundWorker();
			this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
			this.searchEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.nieDoKsiegCheck = new DevExpress.XtraEditors.CheckEdit();
			this.wymagaUwagiCheck = new DevExpress.XtraEditors.CheckEdit();
			this.wyslanyCheck = new DevExpress.XtraEditors.CheckEdit();
			this.zatwierdzonyCheck = new DevExpress.XtraEditors.CheckEdit();
			this.nieczytelnyCheck = new DevExpress.XtraEditors.CheckEdit();
			this.poprawionyCheck = new DevExpress.XtraEditors.CheckEdit();
			this.nowyCheck = new DevExpress.XtraEditors.CheckEdit();
			this.typDocEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.typDocLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.programFkUserLabel = new DevExpress.XtraBars.BarButtonItem();
			this.colCzasOcr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCzasPracySpr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStatusEva = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSearch = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.menuIcons = new DevExpress.Utils.ImageCollection();
			((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scanDataClassBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyItemEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sendInvoicesMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.copyFileMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
			this.layoutControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nieDoKsiegCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wymagaUwagiCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wyslanyCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zatwierdzonyCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nieczytelnyCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.poprawionyCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nowyCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typDocEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typDocLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuIcons)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGrid
			// 
			this.mainGrid.DataSource = this.scanDataClassBindingSource;
			this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.currencyItemEdit});
			this.mainGrid.Size = new System.Drawing.Size(1102, 332);
			this.mainGrid.TabIndex = 0;
			// 
			// mainView
			// 
			this.mainView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.mainView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.mainView.Appearance.FocusedRow.Options.UseBackColor = true;
			this.mainView.Appearance.FooterPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.mainView.Appearance.FooterPanel.Options.UseFont = true;
			this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
			this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.mainView.Appearance.Row.Options.UseFont = true;
			this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDataSkanowania,
            this.colFilePath,
            this.colStatus,
            this.colDataDokF,
            this.colDataWplywu,
            this.colNumerDokumentu,
            this.colKontrahent,
            this.colNetto,
            this.colVat,
            this.colBrutto,
            this.colID_Wpis,
            this.colProcentRozpoznania,
            this.colCzasWprowadzania,
            this.colKontrahentStatus,
            this.colCzasOcr,
            this.colCzasPracySpr,
            this.colId,
            this.colStatusEva,
            this.colSearch,
            this.gridColumn1});
			this.mainView.OptionsFind.AlwaysVisible = true;
			this.mainView.OptionsSelection.MultiSelect = true;
			this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
			this.mainView.OptionsView.ShowAutoFilterRow = true;
			this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.mainView.OptionsView.ShowFooter = true;
			this.mainView.OptionsView.ShowGroupPanel = false;
			this.mainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.MainView_RowClick);
			this.mainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.MainView_CustomDrawCell);
			this.mainView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.MainView_RowStyle);
			this.mainView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.MainView_PopupMenuShowing);
			this.mainView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainView_KeyUp);
			// 
			// groupControl1
			// 
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
			this.groupControl1.Controls.Add(this.layoutControl2);
			this.groupControl1.Location = new System.Drawing.Point(12, 363);
			this.groupControl1.Size = new System.Drawing.Size(1102, 89);
			this.groupControl1.TabIndex = 2;
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.ItemLinks.Add(this.programFkUserLabel);
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 632);
			this.ribbonStatusBar.Size = new System.Drawing.Size(1126, 24);
			// 
			// ribbon
			// 
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.programFkUserLabel});
			this.ribbon.MaxItemId = 7;
			this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
			this.ribbon.SearchEditItem.EditWidth = 150;
			this.ribbon.SearchEditItem.Id = -5000;
			this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.ribbon.Size = new System.Drawing.Size(1126, 168);
			this.ribbon.Toolbar.ShowCustomizeItem = false;
			// 
			// scanDataClassBindingSource
			// 
			this.scanDataClassBindingSource.DataSource = typeof(Common.Scan.ScanDataClass);
			// 
			// colDataSkanowania
			// 
			this.colDataSkanowania.Caption = "Data skanowania";
			this.colDataSkanowania.FieldName = "DaneFaktury.DataSkanowania";
			this.colDataSkanowania.MaxWidth = 105;
			this.colDataSkanowania.Name = "colDataSkanowania";
			this.colDataSkanowania.OptionsColumn.AllowEdit = false;
			this.colDataSkanowania.OptionsColumn.ReadOnly = true;
			this.colDataSkanowania.Visible = true;
			this.colDataSkanowania.VisibleIndex = 1;
			this.colDataSkanowania.Width = 101;
			// 
			// colFilePath
			// 
			this.colFilePath.Caption = "Ścieżka pliku";
			this.colFilePath.FieldName = "DaneFaktury.PdfName";
			this.colFilePath.Name = "colFilePath";
			this.colFilePath.OptionsColumn.AllowEdit = false;
			this.colFilePath.OptionsColumn.ReadOnly = true;
			this.colFilePath.Visible = true;
			this.colFilePath.VisibleIndex = 10;
			this.colFilePath.Width = 109;
			// 
			// colDataDokF
			// 
			this.colDataDokF.Caption = "Data dokumentu";
			this.colDataDokF.FieldName = "DataDokF";
			this.colDataDokF.Name = "colDataDokF";
			this.colDataDokF.OptionsColumn.AllowEdit = false;
			this.colDataDokF.OptionsColumn.ReadOnly = true;
			this.colDataDokF.Visible = true;
			this.colDataDokF.VisibleIndex = 3;
			this.colDataDokF.Width = 92;
			// 
			// colDataWplywu
			// 
			this.colDataWplywu.Caption = "Data wpływu";
			this.colDataWplywu.FieldName = "DataWplywu";
			this.colDataWplywu.Name = "colDataWplywu";
			this.colDataWplywu.OptionsColumn.AllowEdit = false;
			this.colDataWplywu.OptionsColumn.ReadOnly = true;
			this.colDataWplywu.Visible = true;
			this.colDataWplywu.VisibleIndex = 4;
			this.colDataWplywu.Width = 82;
			// 
			// colNumerDokumentu
			// 
			this.colNumerDokumentu.Caption = "Nr. dokumentu (program FK)";
			this.colNumerDokumentu.FieldName = "NumerDokumentu";
			this.colNumerDokumentu.Name = "colNumerDokumentu";
			this.colNumerDokumentu.OptionsColumn.AllowEdit = false;
			this.colNumerDokumentu.OptionsColumn.ReadOnly = true;
			this.colNumerDokumentu.Visible = true;
			this.colNumerDokumentu.VisibleIndex = 5;
			this.colNumerDokumentu.Width = 82;
			// 
			// colNetto
			// 
			this.colNetto.ColumnEdit = this.currencyItemEdit;
			this.colNetto.FieldName = "Netto";
			this.colNetto.Name = "colNetto";
			this.colNetto.OptionsColumn.AllowEdit = false;
			this.colNetto.OptionsColumn.ReadOnly = true;
			this.colNetto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Netto", "{0:n2}")});
			this.colNetto.Visible = true;
			this.colNetto.VisibleIndex = 7;
			this.colNetto.Width = 81;
			// 
			// currencyItemEdit
			// 
			this.currencyItemEdit.AutoHeight = false;
			this.currencyItemEdit.Mask.EditMask = "n2";
			this.currencyItemEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.currencyItemEdit.Mask.UseMaskAsDisplayFormat = true;
			this.currencyItemEdit.Name = "currencyItemEdit";
			// 
			// colVat
			// 
			this.colVat.ColumnEdit = this.currencyItemEdit;
			this.colVat.FieldName = "Vat";
			this.colVat.Name = "colVat";
			this.colVat.OptionsColumn.AllowEdit = false;
			this.colVat.OptionsColumn.ReadOnly = true;
			this.colVat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Vat", "{0:n2}")});
			this.colVat.Visible = true;
			this.colVat.VisibleIndex = 8;
			this.colVat.Width = 81;
			// 
			// colBrutto
			// 
			this.colBrutto.ColumnEdit = this.currencyItemEdit;
			this.colBrutto.FieldName = "Brutto";
			this.colBrutto.Name = "colBrutto";
			this.colBrutto.OptionsColumn.AllowEdit = false;
			this.colBrutto.OptionsColumn.ReadOnly = true;
			this.colBrutto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Brutto", "{0:n2}")});
			this.colBrutto.Visible = true;
			this.colBrutto.VisibleIndex = 9;
			this.colBrutto.Width = 84;
			// 
			// colID_Wpis
			// 
			this.colID_Wpis.FieldName = "ID_Wpis";
			this.colID_Wpis.Name = "colID_Wpis";
			this.colID_Wpis.OptionsColumn.AllowEdit = false;
			this.colID_Wpis.OptionsColumn.ReadOnly = true;
			// 
			// colProcentRozpoznania
			// 
			this.colProcentRozpoznania.FieldName = "ProcentRozpoznania";
			this.colProcentRozpoznania.Name = "colProcentRozpoznania";
			this.colProcentRozpoznania.OptionsColumn.AllowEdit = false;
			this.colProcentRozpoznania.OptionsColumn.ReadOnly = true;
			// 
			// colCzasWprowadzania
			// 
			this.colCzasWprowadzania.FieldName = "CzasWprowadzania";
			this.colCzasWprowadzania.Name = "colCzasWprowadzania";
			this.colCzasWprowadzania.OptionsColumn.AllowEdit = false;
			this.colCzasWprowadzania.OptionsColumn.ReadOnly = true;
			// 
			// colKontrahentStatus
			// 
			this.colKontrahentStatus.FieldName = "KontrahentStatus";
			this.colKontrahentStatus.Name = "colKontrahentStatus";
			this.colKontrahentStatus.OptionsColumn.AllowEdit = false;
			this.colKontrahentStatus.OptionsColumn.ReadOnly = true;
			// 
			// colStatus
			// 
			this.colStatus.Caption = "Status";
			this.colStatus.FieldName = "DaneFaktury.Status";
			this.colStatus.MinWidth = 180;
			this.colStatus.Name = "colStatus";
			this.colStatus.OptionsColumn.AllowEdit = false;
			this.colStatus.OptionsColumn.ReadOnly = true;
			this.colStatus.Visible = true;
			this.colStatus.VisibleIndex = 2;
			this.colStatus.Width = 180;
			// 
			// colKontrahent
			// 
			this.colKontrahent.Caption = "Kontrahent";
			this.colKontrahent.FieldName = "Faktura.Kontrahent.NIP";
			this.colKontrahent.Name = "colKontrahent";
			this.colKontrahent.OptionsColumn.AllowEdit = false;
			this.colKontrahent.OptionsColumn.ReadOnly = true;
			this.colKontrahent.Visible = true;
			this.colKontrahent.VisibleIndex = 6;
			this.colKontrahent.Width = 82;
			// 
			// sendInvoicesMenu
			// 
			this.sendInvoicesMenu.Name = "sendInvoicesMenu";
			this.sendInvoicesMenu.Ribbon = this.ribbon;
			// 
			// copyFileMenu
			// 
			this.copyFileMenu.ItemLinks.Add(this.barButtonItem2);
			this.copyFileMenu.ItemLinks.Add(this.barButtonItem3);
			this.copyFileMenu.ItemLinks.Add(this.barButtonItem4);
			this.copyFileMenu.Name = "copyFileMenu";
			this.copyFileMenu.Ribbon = this.ribbon;
			// 
			// barButtonItem2
			// 
			this.barButtonItem2.Caption = "Faktury jednostronnicowe";
			this.barButtonItem2.Id = 2;
			this.barButtonItem2.Name = "barButtonItem2";
			this.barButtonItem2.Tag = false;
			this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyFileItem_ItemClick);
			// 
			// barButtonItem3
			// 
			this.barButtonItem3.Caption = "Faktury wielostronnicowe";
			this.barButtonItem3.Id = 3;
			this.barButtonItem3.Name = "barButtonItem3";
			this.barButtonItem3.Tag = true;
			this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyFileItem_ItemClick);
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.Caption = "Faktury pisane ręcznie";
			this.barButtonItem4.Id = 4;
			this.barButtonItem4.Name = "barButtonItem4";
			this.barButtonItem4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyFileItem_ItemClick);
			// 
			// openDocumentsDialog
			// 
			this.openDocumentsDialog.Filter = "Plik PDF(*pdf)|*.pdf|Plik grafiki|*.jpg; *.jpeg; *.tiff; *.tif; *.png";
			this.openDocumentsDialog.Multiselect = true;
			// 
			// infoTimer
			// 
			this.infoTimer.Tick += new System.EventHandler(this.InfoTimer_Tick);
			// 
			// updateWorker
			// 
			this.updateWorker.WorkerSupportsCancellation = true;
			this.updateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UpdateWorker_DoWork);
			// 
			// layoutControl2
			// 
			this.layoutControl2.AutoScroll = false;
			this.layoutControl2.Controls.Add(this.searchEdit);
			this.layoutControl2.Controls.Add(this.labelControl1);
			this.layoutControl2.Controls.Add(this.nieDoKsiegCheck);
			this.layoutControl2.Controls.Add(this.wymagaUwagiCheck);
			this.layoutControl2.Controls.Add(this.wyslanyCheck);
			this.layoutControl2.Controls.Add(this.zatwierdzonyCheck);
			this.layoutControl2.Controls.Add(this.nieczytelnyCheck);
			this.layoutControl2.Controls.Add(this.poprawionyCheck);
			this.layoutControl2.Controls.Add(this.nowyCheck);
			this.layoutControl2.Controls.Add(this.typDocEdit);
			this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl2.Location = new System.Drawing.Point(2, 23);
			this.layoutControl2.Name = "layoutControl2";
			this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(612, 209, 250, 350);
			this.layoutControl2.Root = this.layoutControlGroup1;
			this.layoutControl2.Size = new System.Drawing.Size(1098, 64);
			this.layoutControl2.TabIndex = 25;
			this.layoutControl2.Text = "layoutControl2";
			// 
			// searchEdit
			// 
			this.searchEdit.Location = new System.Drawing.Point(830, 32);
			this.searchEdit.MenuManager = this.ribbon;
			this.searchEdit.Name = "searchEdit";
			this.searchEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.searchEdit.Properties.Appearance.Options.UseFont = true;
			editorButtonImageOptions1.Image = global::Meltalix.EVA.View.Properties.Resources.Dodatkowe3Usun16x16;
			this.searchEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.searchEdit.Properties.ReadOnly = true;
			this.searchEdit.Size = new System.Drawing.Size(148, 24);
			this.searchEdit.StyleController = this.layoutControl2;
			this.searchEdit.TabIndex = 34;
			this.searchEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.SearchEdit_ButtonClick);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(7, 8);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(103, 17);
			this.labelControl1.StyleController = this.layoutControl2;
			this.labelControl1.TabIndex = 33;
			this.labelControl1.Text = "Status dokumentu:";
			// 
			// nieDoKsiegCheck
			// 
			this.nieDoKsiegCheck.EditValue = true;
			this.nieDoKsiegCheck.Location = new System.Drawing.Point(399, 33);
			this.nieDoKsiegCheck.MenuManager = this.ribbon;
			this.nieDoKsiegCheck.Name = "nieDoKsiegCheck";
			this.nieDoKsiegCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.nieDoKsiegCheck.Properties.Appearance.Options.UseFont = true;
			this.nieDoKsiegCheck.Properties.Caption = "Dokument nie do księgowania";
			this.nieDoKsiegCheck.Size = new System.Drawing.Size(308, 21);
			this.nieDoKsiegCheck.StyleController = this.layoutControl2;
			this.nieDoKsiegCheck.TabIndex = 32;
			this.nieDoKsiegCheck.Tag = "100";
			this.nieDoKsiegCheck.CheckedChanged += new System.EventHandler(this.StatusCheck_CheckedChanged);
			// 
			// wymagaUwagiCheck
			// 
			this.wymagaUwagiCheck.EditValue = true;
			this.wymagaUwagiCheck.Location = new System.Drawing.Point(190, 33);
			this.wymagaUwagiCheck.MenuManager = this.ribbon;
			this.wymagaUwagiCheck.Name = "wymagaUwagiCheck";
			this.wymagaUwagiCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.wymagaUwagiCheck.Properties.Appearance.Options.UseFont = true;
			this.wymagaUwagiCheck.Properties.Caption = "Wymaga uwagi";
			this.wymagaUwagiCheck.Size = new System.Drawing.Size(205, 21);
			this.wymagaUwagiCheck.StyleController = this.layoutControl2;
			this.wymagaUwagiCheck.TabIndex = 31;
			this.wymagaUwagiCheck.Tag = "103";
			this.wymagaUwagiCheck.CheckedChanged += new System.EventHandler(this.StatusCheck_CheckedChanged);
			// 
			// wyslanyCheck
			// 
			this.wyslanyCheck.EditValue = true;
			this.wyslanyCheck.Location = new System.Drawing.Point(114, 33);
			this.wyslanyCheck.MenuManager = this.ribbon;
			this.wyslanyCheck.Name = "wyslanyCheck";
			this.wyslanyCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.wyslanyCheck.Properties.Appearance.Options.UseFont = true;
			this.wyslanyCheck.Properties.Caption = "Wysłany";
			this.wyslanyCheck.Size = new System.Drawing.Size(72, 21);
			this.wyslanyCheck.StyleController = this.layoutControl2;
			this.wyslanyCheck.TabIndex = 30;
			this.wyslanyCheck.Tag = "102";
			this.wyslanyCheck.CheckedChanged += new System.EventHandler(this.StatusCheck_CheckedChanged);
			// 
			// zatwierdzonyCheck
			// 
			this.zatwierdzonyCheck.EditValue = true;
			this.zatwierdzonyCheck.Location = new System.Drawing.Point(604, 8);
			this.zatwierdzonyCheck.MenuManager = this.ribbon;
			this.zatwierdzonyCheck.Name = "zatwierdzonyCheck";
			this.zatwierdzonyCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.zatwierdzonyCheck.Properties.Appearance.Options.UseFont = true;
			this.zatwierdzonyCheck.Properties.Caption = "Zatwierdzony";
			this.zatwierdzonyCheck.Size = new System.Drawing.Size(103, 21);
			this.zatwierdzonyCheck.StyleController = this.layoutControl2;
			this.zatwierdzonyCheck.TabIndex = 29;
			this.zatwierdzonyCheck.Tag = "1";
			this.zatwierdzonyCheck.CheckedChanged += new System.EventHandler(this.StatusCheck_CheckedChanged);
			// 
			// nieczytelnyCheck
			// 
			this.nieczytelnyCheck.EditValue = true;
			this.nieczytelnyCheck.Location = new System.Drawing.Point(399, 8);
			this.nieczytelnyCheck.MenuManager = this.ribbon;
			this.nieczytelnyCheck.Name = "nieczytelnyCheck";
			this.nieczytelnyCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.nieczytelnyCheck.Properties.Appearance.Options.UseFont = true;
			this.nieczytelnyCheck.Properties.Caption = "Dokument nieczytelny";
			this.nieczytelnyCheck.Size = new System.Drawing.Size(201, 21);
			this.nieczytelnyCheck.StyleController = this.layoutControl2;
			this.nieczytelnyCheck.TabIndex = 28;
			this.nieczytelnyCheck.Tag = "2";
			this.nieczytelnyCheck.CheckedChanged += new System.EventHandler(this.StatusCheck_CheckedChanged);
			// 
			// poprawionyCheck
			// 
			this.poprawionyCheck.EditValue = true;
			this.poprawionyCheck.Location = new System.Drawing.Point(190, 8);
			this.poprawionyCheck.MenuManager = this.ribbon;
			this.poprawionyCheck.Name = "poprawionyCheck";
			this.poprawionyCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.poprawionyCheck.Properties.Appearance.Options.UseFont = true;
			this.poprawionyCheck.Properties.Caption = "Poprawiony (do zatwierdzenia)";
			this.poprawionyCheck.Size = new System.Drawing.Size(205, 21);
			this.poprawionyCheck.StyleController = this.layoutControl2;
			this.poprawionyCheck.TabIndex = 27;
			this.poprawionyCheck.Tag = "3";
			this.poprawionyCheck.CheckedChanged += new System.EventHandler(this.StatusCheck_CheckedChanged);
			// 
			// nowyCheck
			// 
			this.nowyCheck.EditValue = true;
			this.nowyCheck.Location = new System.Drawing.Point(114, 8);
			this.nowyCheck.MenuManager = this.ribbon;
			this.nowyCheck.Name = "nowyCheck";
			this.nowyCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.nowyCheck.Properties.Appearance.Options.UseFont = true;
			this.nowyCheck.Properties.Caption = "Nowy";
			this.nowyCheck.Size = new System.Drawing.Size(71, 21);
			this.nowyCheck.StyleController = this.layoutControl2;
			this.nowyCheck.TabIndex = 26;
			this.nowyCheck.Tag = "0";
			this.nowyCheck.CheckedChanged += new System.EventHandler(this.StatusCheck_CheckedChanged);
			// 
			// typDocEdit
			// 
			this.typDocEdit.EditValue = "WSZYSTKIE";
			this.typDocEdit.Location = new System.Drawing.Point(830, 8);
			this.typDocEdit.Name = "typDocEdit";
			this.typDocEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.typDocEdit.Properties.Appearance.Options.UseFont = true;
			this.typDocEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75F);
			this.typDocEdit.Properties.AppearanceDropDown.Options.UseFont = true;
			this.typDocEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.typDocEdit.Properties.Items.AddRange(new object[] {
            "WSZYSTKIE",
            "ZAKUP",
            "SPRZEDAŻ"});
			this.typDocEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.typDocEdit.Size = new System.Drawing.Size(148, 24);
			this.typDocEdit.StyleController = this.layoutControl2;
			this.typDocEdit.TabIndex = 22;
			this.typDocEdit.SelectedIndexChanged += new System.EventHandler(this.EtapDokCombo_SelectedIndexChanged);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.typDocLayoutItem,
            this.emptySpaceItem3,
            this.emptySpaceItem5,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.layoutControlItem9});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 6, 2);
			this.layoutControlGroup1.Size = new System.Drawing.Size(1098, 70);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// typDocLayoutItem
			// 
			this.typDocLayoutItem.Control = this.typDocEdit;
			this.typDocLayoutItem.Location = new System.Drawing.Point(731, 0);
			this.typDocLayoutItem.MaxSize = new System.Drawing.Size(244, 0);
			this.typDocLayoutItem.MinSize = new System.Drawing.Size(244, 24);
			this.typDocLayoutItem.Name = "typDocLayoutItem";
			this.typDocLayoutItem.Size = new System.Drawing.Size(244, 24);
			this.typDocLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.typDocLayoutItem.Text = "Typ dokumentu:";
			this.typDocLayoutItem.TextSize = new System.Drawing.Size(89, 17);
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.Location = new System.Drawing.Point(704, 0);
			this.emptySpaceItem3.MaxSize = new System.Drawing.Size(27, 0);
			this.emptySpaceItem3.MinSize = new System.Drawing.Size(27, 10);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(27, 52);
			this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem5
			// 
			this.emptySpaceItem5.AllowHotTrack = false;
			this.emptySpaceItem5.Location = new System.Drawing.Point(975, 0);
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			this.emptySpaceItem5.Size = new System.Drawing.Size(113, 52);
			this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.nowyCheck;
			this.layoutControlItem5.Location = new System.Drawing.Point(107, 0);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(75, 25);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(75, 25);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(76, 25);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.poprawionyCheck;
			this.layoutControlItem1.Location = new System.Drawing.Point(183, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(209, 25);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(209, 25);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(209, 25);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.nieczytelnyCheck;
			this.layoutControlItem2.Location = new System.Drawing.Point(392, 0);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(205, 25);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(205, 25);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(205, 25);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.zatwierdzonyCheck;
			this.layoutControlItem3.Location = new System.Drawing.Point(597, 0);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(107, 25);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(107, 25);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(107, 25);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.wyslanyCheck;
			this.layoutControlItem6.Location = new System.Drawing.Point(107, 25);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(76, 27);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.wymagaUwagiCheck;
			this.layoutControlItem7.Location = new System.Drawing.Point(183, 25);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(209, 27);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.nieDoKsiegCheck;
			this.layoutControlItem8.Location = new System.Drawing.Point(392, 25);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(312, 27);
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(107, 52);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(981, 10);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.labelControl1;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(107, 62);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.searchEdit;
			this.layoutControlItem9.Location = new System.Drawing.Point(731, 24);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(244, 28);
			this.layoutControlItem9.Text = "Filtr treści:";
			this.layoutControlItem9.TextSize = new System.Drawing.Size(89, 17);
			// 
			// programFkUserLabel
			// 
			this.programFkUserLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.programFkUserLabel.Caption = "Zaloguj do programu FK...";
			this.programFkUserLabel.Id = 5;
			this.programFkUserLabel.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.White;
			this.programFkUserLabel.ItemAppearance.Disabled.Options.UseForeColor = true;
			this.programFkUserLabel.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.White;
			this.programFkUserLabel.ItemAppearance.Hovered.Options.UseForeColor = true;
			this.programFkUserLabel.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
			this.programFkUserLabel.ItemAppearance.Normal.Options.UseForeColor = true;
			this.programFkUserLabel.ItemAppearance.Pressed.ForeColor = System.Drawing.Color.White;
			this.programFkUserLabel.ItemAppearance.Pressed.Options.UseForeColor = true;
			this.programFkUserLabel.Name = "programFkUserLabel";
			// 
			// colCzasOcr
			// 
			this.colCzasOcr.Caption = "Czas OCR";
			this.colCzasOcr.FieldName = "DaneFaktury.OcrTime";
			this.colCzasOcr.Name = "colCzasOcr";
			this.colCzasOcr.OptionsColumn.AllowEdit = false;
			this.colCzasOcr.OptionsColumn.ReadOnly = true;
			// 
			// colCzasPracySpr
			// 
			this.colCzasPracySpr.Caption = "Czas pracy spr.";
			this.colCzasPracySpr.FieldName = "DaneFaktury.WorkingTimeBySpr";
			this.colCzasPracySpr.Name = "colCzasPracySpr";
			this.colCzasPracySpr.OptionsColumn.AllowEdit = false;
			this.colCzasPracySpr.OptionsColumn.ReadOnly = true;
			// 
			// colId
			// 
			this.colId.Caption = "ID";
			this.colId.FieldName = "DaneFaktury.ID";
			this.colId.Name = "colId";
			this.colId.OptionsColumn.AllowEdit = false;
			this.colId.OptionsColumn.ReadOnly = true;
			// 
			// colStatusEva
			// 
			this.colStatusEva.Caption = "Status EVA";
			this.colStatusEva.FieldName = "DaneFaktury.StatusEva";
			this.colStatusEva.Name = "colStatusEva";
			this.colStatusEva.OptionsColumn.AllowEdit = false;
			this.colStatusEva.OptionsColumn.ReadOnly = true;
			this.colStatusEva.Visible = true;
			this.colStatusEva.VisibleIndex = 11;
			// 
			// colSearch
			// 
			this.colSearch.FieldName = "SearchCol";
			this.colSearch.Name = "colSearch";
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "ID EVA";
			this.gridColumn1.FieldName = "DaneFaktury.WebIndeks";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowEdit = false;
			this.gridColumn1.OptionsColumn.ReadOnly = true;
			// 
			// menuIcons
			// 
			this.menuIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("menuIcons.ImageStream")));
			this.menuIcons.Images.SetKeyName(0, "DokumentNieczytelny.png");
			this.menuIcons.Images.SetKeyName(1, "OtworzPlikDokumentu.png");
			this.menuIcons.Images.SetKeyName(2, "KopiujSciezkeDokumentu.png");
			this.menuIcons.Images.SetKeyName(3, "PrzejdzDoKataloguSkanowania.png");
			this.menuIcons.Images.SetKeyName(4, "UsunZaznaczone.png");
			this.menuIcons.Images.SetKeyName(5, "PoprawDokument.png");
			this.menuIcons.Images.SetKeyName(6, "DokumentNieDoKsiegowania.png");
			this.menuIcons.Images.SetKeyName(7, "WyslijDokumentPoczta.png");
			this.menuIcons.Images.SetKeyName(8, "CofnijZatwierdzenie.png");
			this.menuIcons.Images.SetKeyName(9, "PrzeniesDoInnegoKlienta.png");
			this.menuIcons.Images.SetKeyName(10, "SprawdzStatusPodatnika.png");
			this.menuIcons.Images.SetKeyName(11, "ZapiszWWybranejLokalizacji.png");
			this.menuIcons.Images.SetKeyName(12, "DrukujZaznaczone.png");
			this.menuIcons.Images.SetKeyName(13, "UsunPernamentnie.png");
			this.menuIcons.Images.SetKeyName(14, "16x16_wyślij_do_EVA.png");
			this.menuIcons.Images.SetKeyName(15, "16x16_wyślij_do_EVA_z_asysta.png");
			// 
			// BaseModuleView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1126, 656);
			this.HelpUrl = "https://help.example/wiedza/eva-ksiegowanie-dokumentow/";
			this.IconOptions.ShowIcon = false;
			this.Name = "BaseModuleView";
			this.Text = "BaseModuleView";
			((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scanDataClassBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyItemEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sendInvoicesMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.copyFileMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
			this.layoutControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nieDoKsiegCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wymagaUwagiCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wyslanyCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zatwierdzonyCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nieczytelnyCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.poprawionyCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nowyCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typDocEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typDocLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuIcons)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}

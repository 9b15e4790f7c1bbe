/*
 * Provides the base grid module for scanned documents. Its ribbon has groups for file processing,
 * sending and fetching documents, KSeF download, e-mail import and utility actions, and each
 * button runs a handler in this class. The constructor loads the FK settings and creates the SOAP
 * client, the BIR search service and the OCR engine; an OCR failure is shown to the user but not
 * rethrown, so ocr can stay null. CreateMenu builds the date editors that DataOd, DataDo and
 * ChangeFirm read, so it must run before any of them. Editing a row passes the session state held
 * in the fields to FakturaCoreDialog, and ClosingModule releases OCR, timers and the worker before
 * saving statistics.
 */
using BIRService;
using Common.Core.Items;
using Common.Core.View.Dialogs;
using Common.Core.View.Views;
using Common.Core.WindowsService;
using Common.Enums;
using Common.FK.Core.Dialogs;
using Common.Functions;
using Common.Scan.Langs;
using Common.Scan.View.Dialogs;
using Common.Scaning;
using Common.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Business.Wrappers;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using Meltalix.Lang;
using DalreFen;
using SpyService.Wrapper;
using SpyService.Wrapper.Property;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Meltalix.Utils;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using KSeF.Logic;

namespace Common.Scan.View.Modules {
    using Scan = Common.Scan.Langs.Scan;

    public partial class ScanPanelBase : Common.Core.View.Views.BaseGridFkView {
        #region variables
        protected Statystyki statystyka;
        /// <summary>
        /// Null when the OcrMainClass constructor threw, and again after ClosingModule disposes it.
        /// It is handed to FakturaCoreDialog as is.
        /// </summary>
        protected OcrMainClass ocr;

        /// <summary>
        /// Stopped and set to null in ClosingModule.
        /// </summary>
        protected Stopwatch stop_watch;

        /// <summary>
        /// Client used by the scan, copy, OCR, open-folder and send dialogs. Only
        /// OpenClientDirItem_ItemClick checks it for null, so the other handlers expect a logged-in
        /// client.
        /// </summary>
        protected Kontrahenci login_knt;
        /// <summary>
        /// Created in CreateMenu as a drop-down button bound to downloadFvatMenu.
        /// </summary>
        protected BarButtonItem getDokument;

        protected SOAPMeltalix soap;

        /// <summary>
        /// Passed unchanged to FakturaCoreDialog on every edit.
        /// </summary>
        protected bool faster_input;
        protected BIRSearchService gus;

        protected List<DevExpress.Utils.Menu.DXMenuItem> menu_items;
        protected ClientMainPathGenerator client_paths;

        private Stopwatch logout_timer;
        private BarEditItem edit_date_od;
        private BarEditItem edit_date_do;

        protected ScanViewerSettings scanViewerSettings;

        /// <summary>
        /// Copied into LoginFkDialogResult.Niezatwierdzone when the firm changes.
        /// </summary>
        private bool tylko_niezatwierdzone = false;
        protected bool correction_mode;
        protected bool zakupSprzedazZlozony;
        /// <summary>
        /// Set on the first edit in correction mode, so the read-only notice appears once per
        /// module instance.
        /// </summary>
        private bool alert_correction_show = false;

        protected bool isEODMode;
        protected bool odwzorowanie_kategorii = false;

        /// <summary>
        /// Starts at DateTime.MinValue. It is passed unchanged to the invoice dialog and to the
        /// login result in ChangeFirm.
        /// </summary>
        protected DateTime okres_roboczy = DateTime.MinValue;
        /// <summary>
        /// Sent as the NIP with every file that ItemSendServer_ItemClick uploads.
        /// </summary>
        protected string NIP_Firmy = string.Empty;

        protected string default_rejestr = string.Empty;

        /// <summary>
        /// Casts the editor created in CreateFilters and drops the time part. It throws before
        /// CreateMenu has run, or when EditValue does not hold a DateTime.
        /// </summary>
        protected DateTime DataOd => ((DateTime)edit_date_od.EditValue).Date;
        /// <summary>
        /// Uses the same cast as DataOd, then passes the date through EndDay so that it can serve
        /// as the upper bound of the range.
        /// </summary>
        protected DateTime DataDo => ((DateTime)edit_date_do.EditValue).Date.EndDay();

        private TimeSpan totalTime;

        /// <summary>
        /// Filled once in CreateMenu. EnableDisableControls shows or hides all of these groups
        /// together.
        /// </summary>
        private List<RibbonPageGroup> groups = new List<RibbonPageGroup>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource scanDataClassBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit notatkaItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit qualityPdfItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nipItemEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEditItem;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colNrDok;
        private DevExpress.XtraGrid.Columns.GridColumn colIsPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colDataDok;
        private DevExpress.XtraGrid.Columns.GridColumn colDataWplywu;
        private DevExpress.XtraGrid.Columns.GridColumn colNumerDokumentu;
        private DevExpress.XtraGrid.Columns.GridColumn colKontrahent;
        private DevExpress.XtraGrid.Columns.GridColumn colNetto;
        private DevExpress.XtraGrid.Columns.GridColumn colVat;
        private DevExpress.XtraGrid.Columns.GridColumn colBrutto;
        private DevExpress.XtraGrid.Columns.GridColumn colCzasWprow;
        private DevExpress.XtraGrid.Columns.GridColumn colRozp;
        private DevExpress.XtraGrid.Columns.GridColumn colDataSkan;
        private DevExpress.XtraGrid.Columns.GridColumn colPath;
        private DevExpress.XtraGrid.Columns.GridColumn colQuality;
        private DevExpress.XtraGrid.Columns.GridColumn colSprzedaz;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusKnt;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        protected DevExpress.XtraEditors.ComboBoxEdit typDocEdit;
        private DevExpress.XtraEditors.ComboBoxEdit statusCombo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem typDocLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        protected System.Windows.Forms.Timer infoTimer;
        private System.ComponentModel.BackgroundWorker updateWorker;
        private System.Windows.Forms.OpenFileDialog openDocumentsDialog;
        private DevExpress.XtraBars.PopupMenu downloadFvatMenu;
        private DevExpress.XtraBars.PopupMenu copyFileMenu;
        private DevExpress.XtraBars.PopupMenu scanMenu;
        private DevExpress.XtraBars.BarStaticItem loginStatuaLabel;
        protected DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit notatkaSerwEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem czaspracyLabel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraGrid.Columns.GridColumn colIdKsiegowe;
        protected DevExpress.Utils.ImageCollection menuIcons;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraGrid.Columns.GridColumn colSearch;
        private DevExpress.XtraEditors.ButtonEdit searchEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn colNotatka;
        private DevExpress.XtraGrid.Columns.GridColumn colCatalogWeb;
        private DevExpress.XtraGrid.Columns.GridColumn colNettoOcr;
        private DevExpress.XtraGrid.Columns.GridColumn colVatOcr;
        private DevExpress.XtraGrid.Columns.GridColumn colBruttoOcr;
        private DevExpress.XtraGrid.Columns.GridColumn colIdWeb;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem ksefSprzedazItem;
        private DevExpress.XtraBars.BarButtonItem ksefZakupItem;
        private DevExpress.XtraBars.PopupMenu ksefDownloadMenu;
        private DevExpress.XtraGrid.Columns.GridColumn colZrodlo;
        private DevExpress.XtraGrid.Columns.GridColumn colEodStatus;
        private DevExpress.XtraEditors.CheckEdit eodCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colEODAkceptancji;

        #endregion variables
        #region UI
        /// <summary>
        /// view_version is set before InitializeComponent. Everything after that relies on the
        /// designer-created controls.
        /// </summary>
        public ScanPanelBase() {

            view_version = 2;
            this.InitializeComponent();

            this.stop_watch = new Stopwatch();
            this.logout_timer = new Stopwatch();
            // A new Setting object replaces the one in the shared ContextApp slot each time a
            // panel is constructed, and it is loaded at once.
            ContextApp.SETTING_FK = new Common.Settings.Setting();
            ContextApp.SETTING_FK.Load();
            this.soap = new SOAPMeltalix();
            InitGus();
            this.scanViewerSettings = new ScanViewerSettings();
            // An OCR construction failure only shows an error dialog. The panel keeps working with
            // ocr left null.
            try {
                this.ocr = new OcrMainClass();
            }
            catch(Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }

            // Merge hides the first group of the owner's "Skoroszyt" page and UnMerge shows it
            // again, so the two handlers must stay paired.
            this.ribbon.Merge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.Ribbon_Merge);
            this.ribbon.UnMerge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.Ribbon_UnMerge);
        }

        private void Ribbon_UnMerge(object sender, DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e) {
            e.MergeOwner.Pages["Skoroszyt"].Groups[0].Visible = true;
        }

        private void Ribbon_Merge(object sender, DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e) {
            e.MergeOwner.Pages["Skoroszyt"].Groups[0].Visible = false;
        }

        private void InitGus() {
            // Uses the API key held in ContextApp.
            this.gus = new BIRSearchService(ContextApp.GusApiKey, true);
        }

        /// <summary>
        /// Write-only switch. true sets the document-type filter item to Never, false sets it to
        /// Always.
        /// </summary>
        protected bool HideTypDocFilter {
            set {
                if(value) {
                    this.typDocLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else {
                    this.typDocLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }
        }

        /// <summary>
        /// CreateMenuItems runs before the groups are built. base.CreateMenu runs after them, and
        /// EnableDisableControls(true) then hides the new groups until the controls are enabled.
        /// </summary>
        public override void CreateMenu(string name) {
            CreateMenuItems();

            var fileOperationsGroup = base.CreateGroup(Scan.Przetwarzanie);

            BarButtonItem btnScan = base.CreateButtonItem(Scan.Skanuj, fileOperationsGroup, 9, ItemScan_ItemClick, false);
            // ItemScan_ItemClick converts this Tag with Convert.ToBoolean and passes it to Scan. A
            // null Tag would make that handler do nothing.
            btnScan.Tag = false;
            btnScan.ButtonStyle = BarButtonStyle.DropDown;
            btnScan.DropDownControl = this.scanMenu;

            BarButtonItem btnCopy = base.CreateButtonItem(Scan.WczytajPlik, fileOperationsGroup, 6, CopyFileItem_ItemClick);
            btnCopy.ButtonStyle = BarButtonStyle.DropDown;
            btnCopy.DropDownControl = this.copyFileMenu;
            BarButtonItem btnStartOCR = base.CreateButtonItem(Scan.OcrNaZadanie, fileOperationsGroup, 5, StartOcrItem_ItemClick);

            var serverOperationsGroup = base.CreateGroup(Scan.PobieranieWysylanie);

            BarButtonItem btnSend = base.CreateButtonItem(Scan.WyslijDoChmury, serverOperationsGroup, 8, ItemSendServer_ItemClick);
            getDokument = base.CreateButtonItem(Scan.PobierzDokumenty, serverOperationsGroup, 4, BtnGetDok_ItemClick);
            getDokument.ButtonStyle = BarButtonStyle.DropDown;
            getDokument.DropDownControl = this.downloadFvatMenu;

            //KSeF
            this.ksefZakupItem.Tag = TypFakturyKsef.Zakup;
            this.ksefSprzedazItem.Tag = TypFakturyKsef.Sprzedaz;
            BarButtonItem btnKsefSprzedaz = base.CreateButtonItem("Pobierz z KSeF", serverOperationsGroup, 13, PobierzKsef_ItemClick);
            btnKsefSprzedaz.Tag = TypFakturyKsef.Sprzedaz;
            btnKsefSprzedaz.ButtonStyle = BarButtonStyle.DropDown;
            btnKsefSprzedaz.DropDownControl = this.ksefDownloadMenu;

            BarButtonItem btnEmailImport = base.CreateButtonItem("E-mail", serverOperationsGroup, 31, EmailItem_ItemClick);
            // ActAsDropDown makes the button behave as a drop-down on click instead of running
            // only EmailItem_ItemClick.
            btnEmailImport.ActAsDropDown = true;


            // The date range editors go into the server group, next to the download buttons.
            this.CreateFilters(serverOperationsGroup);

            var utilsGroup = base.CreateGroup(Scan.Narzedzia);
            base.CreateButtonItem("Księguj poprawione", utilsGroup, 88, ExportToFk_ItemClick);
            base.CreateButtonItem(Scan.OtworzKatalogKlienta, utilsGroup, 7, OpenClientDirItem_ItemClick);
            BarButtonItem btnSendToClent = base.CreateButtonItem(Scan.WyslijDokKlientowi, utilsGroup, 10, SendDocsByRodzaj_ItemClick);
            BarButtonItem btnAddClientFromGUS = base.CreateButtonItem(Scan.DodajKntZGUS, utilsGroup, 11, GetKontrahentsFromGUS_ItemClick);
            BarButtonItem btnExportXml = base.CreateButtonItem(Scan.ExportDoXML, utilsGroup, 12, ExportToXml_ItemClick);
            BarButtonItem btnSearch = base.CreateButtonItem(Scan.Wyszukaj, utilsGroup, 62, Search_ItemClick);

            // Only these three groups are tracked, so EnableDisableControls toggles exactly these.
            this.groups.AddRange(new List<RibbonPageGroup>() { serverOperationsGroup, fileOperationsGroup, utilsGroup });

            base.CreateMenu(name);
            this.EnableDisableControls(true);

            // With the Custom summary type, the grid asks for the footer value through its custom
            // summary event instead of aggregating colRozp itself.
            this.colRozp.SummaryItem.SetSummary(DevExpress.Data.SummaryItemType.Custom, string.Empty);

            // A demo licence disables sending to a client, sending to the cloud, on-demand OCR and
            // adding a client from GUS.
            if(base.Context.Licencja.TypLicencji == LicenseType.Demo) {
                btnSendToClent.Enabled = false;
                btnSend.Enabled = false;
                btnStartOCR.Enabled = false;
                btnAddClientFromGUS.Enabled = false;
            }

            this.barButtonItem8.Visibility = base.Context.Vars.EvaEnable ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// The footer is turned on so that the colRozp summary is visible. The login item is then
        /// clicked from code to start the login flow.
        /// </summary>
        protected override void LoadData() {
            base.LoadData();
            this.mainView.OptionsView.ShowFooter = true;

            this.loginItem.PerformClick();
        }

        protected override void OnShownModule() {
            base.OnShownModule();
        }

        public override void AfterLoad() {
            base.AfterLoad();
        }

        /// <summary>
        /// The default range runs from 14 days ago to today. For example, when today is day 20 the
        /// range is day 6 to day 20, and AddDays handles month boundaries.
        /// </summary>
        private void CreateFilters(RibbonPageGroup g) {

            base.CreateStaticItem(Scan.ZakresDatSkanowania, g);
            this.edit_date_od = base.CreateDateItem(Scan.Od + " ", g, DateTime.Today.AddDays(-14), false, false, 100);
            this.edit_date_od.ImageIndex = 81;
            this.edit_date_do = base.CreateDateItem(Scan.Do + " ", g, DateTime.Today, false, false, 100);
            this.edit_date_do.ImageIndex = 81;
        }

        /// <summary>
        /// The UTF-8 bytes are read back through code page 28591, which turns each byte into one
        /// char. For example, "ó" becomes the two bytes C3 B3, which come back as "Ã³". Null or
        /// empty input returns an empty string.
        /// </summary>
        private string EncodeString(string str) {
            byte[] bytes = Encoding.UTF8.GetBytes(str ?? string.Empty);
            string tytul = string.Empty;

            if(!string.IsNullOrEmpty(str)) {
                tytul = Encoding.GetEncoding(28591).GetString(bytes);
            }

            return tytul;
        }

        /// <summary>
        /// Flow: pick files, choose the client, document type and note in the dialog, then send
        /// each file under one session key. A single sendNewDocumentInfo call follows once all
        /// files are sent.
        /// </summary>
        private void SendDocsByRodzaj_ItemClick(Object sender, ItemClickEventArgs e) {
            if(this.openDocumentsDialog.ShowDialog() == DialogResult.OK) {
                string[] paths = this.openDocumentsDialog.FileNames;
                SendToClientDirDialog dlg = new SendToClientDirDialog(this.login_knt) { Context = base.Context };
                if(dlg.ShowDialog() == DialogResult.OK) {
                    base.Context.ShowWaiter();
                    var soap = new SOAPMeltalix();
                    try {
                        string error = string.Empty;
                        string session = soap.GetSessionKey();
                        // Any exception ends the loop, so files after the failing one are not sent
                        // and the success message is skipped. CloseWaiter follows the catch, so
                        // the waiter closes in both cases.
                        for(int i = 0; i < paths.Length; i++) {
                            FileInfo fi = new FileInfo(paths[i]);
                            soap.Service.sendCustomerDocument(session, ContextApp.API_KEY, dlg.Kontrahent.NIP, FileFunctions.GetBase64Doc(fi), EncodeString(fi.Name), EncodeString(fi.Name), EncodeString(dlg.Notatka), dlg.TypDok.Wartosc.ToString(), out error);
                            fi = null;
                        }
                        soap.Service.sendNewDocumentInfo(session, ContextApp.API_KEY, dlg.Kontrahent.NIP, out error);
                        CommonDialogs.MessageBoxInfo(MainLang.file_send_platform);
                    }
                    catch(Exception ex) {
                        CommonDialogs.MessageBoxError(ex);
                    }
                    base.Context.CloseWaiter();
                }
            }
        }

        /// <summary>
        /// The date is chosen first, and cancelling it ends the action before the file dialog
        /// opens.
        /// </summary>
        private void ItemSendServer_ItemClick(Object sender, ItemClickEventArgs e) {
            DateTimeChooseDialog dlg = new DateTimeChooseDialog();
            if(dlg.ShowDialog() != DialogResult.OK)
                return;

            DateTime secondDate = dlg.SelectedDate;
            if(this.openDocumentsDialog.ShowDialog() == DialogResult.OK) {
                Cursor.Current = Cursors.WaitCursor;
                SOAPMeltalix soap = new SOAPMeltalix();
                string[] paths = this.openDocumentsDialog.FileNames;
                string results = string.Empty;
                string result = null;

                foreach(string path in paths) {
                    FileInfo fi = new FileInfo(path);
                    try {
                        // Each file requests its own session key, and a failure on one file does
                        // not stop the remaining uploads. The chosen date is sent as yyyy-MM-dd.
                        soap.Service.sendCustomerScan(soap.GetSessionKey(), ContextApp.API_KEY, NIP_Firmy, FileFunctions.GetBase64Doc(fi), fi.Name, secondDate.ToString("yyyy-MM-dd"), out result);
                    }
                    catch(Exception ex) {
                        // Errors are concatenated per file. When any error occurred, the combined
                        // text is shown and the success message is skipped.
                        results += string.Format(MainLang.error_file_send_serwer, path, ex.Message);
                    }
                }

                if(!string.IsNullOrEmpty(results)) {
                    CommonDialogs.MessageBoxError(results);
                    return;
                }
                CommonDialogs.MessageBoxInfo(MainLang.file_send_serwer);
            }
        }

        private void PobierzKsef_ItemClick(object sender, ItemClickEventArgs e) {
            TypFakturyKsef typ = (TypFakturyKsef)e.Item.Tag;
            // ProgressDialog2 runs DoWorkKsef with the chosen invoice type, and the using block
            // disposes the dialog afterwards.
            using(ProgressDialog2 dlg = new ProgressDialog2(DoWorkKsef, typ)) {
                dlg.ShowDialog();
            }
        }

        private void EmailItem_ItemClick(Object sender, EventArgs e) {
            try {
                // The missing configuration is thrown as an exception so that the shared catch
                // shows it as an error message.
                if(!base.Context.ImapGlobalSettings.IsConfigSet) {
                    throw new Exception("Brak konfiguracji serwera IMAP");
                }

                ImapImportDocsDialog frm = new ImapImportDocsDialog(this.login_knt,false) {
                    Context = base.Context
                };
                frm.ShowDialog();
            }
            catch(Exception a) {
                CommonDialogs.MessageBoxError(a);
            }
        }

        #endregion UI

        #region METHOD

        /// <summary>
        /// On OK the FK login is completed again, and the current date range, period, filter flag,
        /// program and correction mode are carried over to the new firm. Here the raw EditValue is
        /// used, without the Date/EndDay trimming that DataOd and DataDo apply.
        /// </summary>
        protected override void ChangeFirm() {
            base.ChangeFirm();

            ChangeFirmDialog dlg = new ChangeFirmDialog(this.program,false) { Context = base.Context };
            if(dlg.ShowDialog() == DialogResult.OK) {
                LoginFkSuccess();

                LoginFkDialogResult loginResult = new LoginFkDialogResult {
                    DataOd = (DateTime)this.edit_date_od.EditValue,
                    DataDo = (DateTime)this.edit_date_do.EditValue,
                    OkresRoboczy = this.okres_roboczy,
                    Niezatwierdzone = this.tylko_niezatwierdzone,
                    ProgramFK = this.program,
                    TrybPoprawiania = this.correction_mode
                };

                this.InitLoginParameters(loginResult);
            }
        }

        /// <summary>
        /// Counts rows whose PrzetworzonoPlik is false; for example, the values false, true, false
        /// give 2. A null PrzetworzonoPlik or a row that is not a ScanDataClass throws inside the
        /// loop, and the count reached so far is returned.
        /// </summary>
        private int GetNiezatwierdzone() {
            int niezat = 0;
            try {
                foreach(ScanDataClass z in this.scanDataClassBindingSource.List) {
                    if(!z.DaneFaktury.PrzetworzonoPlik.Value)
                        niezat++;
                }
            }
            catch {
            }
            return niezat;
        }

        /// <summary>
        /// true clears the grid's data source and hides the tracked groups. false shows the groups
        /// and leaves the data as it is.
        /// </summary>
        protected override void EnableDisableControls(bool enable) {
            base.EnableDisableControls(enable);

            if(enable) {
                this.mainGrid.DataSource = null;
            }
            groups.ForEach(q => q.Visible = !enable);
        }

        /// <summary>
        /// statusCombo index 0 or any unknown index gives no status filter, 1 gives Nowy, 2 gives
        /// Zatwierdzony and 3 gives DokumentNieczytelny. For typDocEdit, 1 gives Zakup, 2 gives
        /// Sprzedaz and anything else gives no type filter.
        /// </summary>
        private void FilterData() {
            CriteriaOperator crOr = null;
            CriteriaOperator crStatus;
            switch(this.statusCombo.SelectedIndex) {
                case 0:
                    crStatus = null;
                    crOr = null;
                    break;
                case 1:
                    crStatus = new BinaryOperator("DaneFaktury.Status", (int)DaneFakturyStatus.Nowy, BinaryOperatorType.Equal);
                    break;
                case 2:
                    crStatus = new BinaryOperator("DaneFaktury.Status", (int)DaneFakturyStatus.Zatwierdzony, BinaryOperatorType.Equal);
                    break;
                case 3:
                    crStatus = new BinaryOperator("DaneFaktury.Status", (int)DaneFakturyStatus.DokumentNieczytelny, BinaryOperatorType.Equal);
                    break;
                default:
                    crStatus = null;
                    break;
            }
            CriteriaOperator crType;

            switch(this.typDocEdit.SelectedIndex) {
                case 1:
                    crType = new BinaryOperator("DaneFaktury.TypeDoc", (int)TypRejestruView.Zakup, BinaryOperatorType.Equal);
                    break;
                case 2:
                    crType = new BinaryOperator("DaneFaktury.TypeDoc", (int)TypRejestruView.Sprzedaz, BinaryOperatorType.Equal);
                    break;
                default:
                    crType = null;
                    break;
            }

            // When the box is checked, only rows whose StatusEOD is greater than Niezdefiniowany
            // are kept.
            var eodCrit = eodCheck.Checked ? (CriteriaOperator)new OperandProperty("DaneFaktury.StatusEOD") > (int)Meltalix.DB.EODStatus.Niezdefiniowany : null;

            // With every part null the filter is cleared. Otherwise the parts are joined with
            // GroupOperator's default AND. For example, status 2 and type 1 give Status =
            // Zatwierdzony AND TypeDoc = Zakup.
            mainView.ActiveFilterCriteria = crStatus == null && crOr == null && crType == null && eodCrit == null
                ? null
                : new GroupOperator(crStatus, crOr, crType, eodCrit);
        }

        /// <summary>
        /// Base cleanup runs first, then OCR, the timer and the stopwatch are released and nulled.
        /// The null checks let the method run more than once.
        /// </summary>
        protected override void ClosingModule() {
            base.ClosingModule();

            if(this.ocr != null) {
                this.ocr.Dispose();
                this.ocr = null;
            }

            if(this.infoTimer != null) {
                this.infoTimer.Stop();
                this.infoTimer = null;
            }
            if(this.stop_watch != null) {
                this.stop_watch.Stop();
                this.stop_watch = null;
            }
            this.logout_timer = null;
            // CancelAsync only requests cancellation, so a running update may still finish after
            // the module closes.
            this.updateWorker.CancelAsync();
            this.czaspracyLabel.Caption = Scan.CzasPracy + " -------";
            this.loginStatuaLabel.Caption = Scan.ZalogujDoFK;

            this.mainView.ActiveFilterCriteria = null;

            // Statistics are saved last, after the labels and the grid filter have been reset.
            SaveStats();
        }

        #endregion METHOD

        #region EVENTS

        /// <summary>
        /// A negative focused handle means no data row is focused, and null is returned. The as
        /// cast also yields null for any row that is not a ScanDataClass.
        /// </summary>
        protected ScanDataClass GetSelectedRow() {
            if(this.mainView.FocusedRowHandle > -1) {
                return this.mainView.GetFocusedRow() as ScanDataClass;
            }
            return null;
        }

        /// <summary>
        /// The stopwatch starts before the dialog opens, so the time measured covers the whole
        /// editing session. OnEditFaktura passes it on to CommitFvat.
        /// </summary>
        private void EditFaktura(bool edit) {
            if(correction_mode && !alert_correction_show) {
                CommonDialogs.InformationMessage(MainLang.program_read_only, MainLang.attention);
                alert_correction_show = true;
            }
            Cursor.Current = Cursors.WaitCursor;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            OnEditFaktura(edit, sw);
        }

        /// <summary>
        /// Overridable edit path. On OK the document is reloaded by its FK id before CommitFvat, so
        /// the commit works on current data. The finally block refocuses the grid, refreshes the
        /// row and stops the timing whatever the outcome.
        /// </summary>
        protected virtual void OnEditFaktura(bool edit, Stopwatch sw) {
            ScanDataClass row = GetSelectedRow();
            try {
                FakturaCoreDialog frm = new FakturaCoreDialog(
                   row, edit, this.program, this.ocr, this.okres_roboczy, this.faster_input, this.default_rejestr,
                   this.gus, this.odwzorowanie_kategorii,this.scanViewerSettings, this.correction_mode, base.Context, this.zakupSprzedazZlozony, isEODMode);
                if(frm.ShowDialog() == DialogResult.OK) {
                    this.LoadDocumentByID(row, row.DaneFaktury.IdDokProgramFK);
                    this.CommitFvat(frm.CommitItem, frm.DefaultRejestr, sw);
                }
            }
            catch(Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
            finally {
                this.mainView.Focus();
                this.mainView.UpdateCurrentRow();
                sw.Stop();
            }
        }

        private void BtnGetDok_ItemClick(Object sender, ItemClickEventArgs e) {
            // The ribbon download button and ReLoadData make the same SendDosuments(true, true,
            // false) call, so the two behave identically.
            this.SendDosuments(true, true, false);
        }

        protected override void ReLoadData() {
            base.ReLoadData();

            this.SendDosuments(true, true, false);
        }

        private void StartOcrItem_ItemClick(Object sender, ItemClickEventArgs e) {
            // The client is refreshed from the database first, so Zczytuje reflects reads started
            // elsewhere.
            base.Context.DbSession.Refresh(this.login_knt);
            if(this.login_knt.Zczytuje) {
                CommonDialogs.MessageBoxInfo(MainLang.customer_get_currently_read);
                return;
            }
            try {
                // On-demand OCR runs only while the Windows service is not running. Otherwise the
                // user is told and nothing starts.
                if(ServiceTools.CheckStatusService(ContextApp.ServiceName) == StatusWinService.Uruchomiona) {
                    CommonDialogs.MessageBoxInfo(Scan.msgInfo_6);
                    return;
                }
                base.Context.AddLog("Włączono OCR na żądanie klienta " + this.login_knt.OptimaLogin);
                ScanInvoiceWorkManual scan = new ScanInvoiceWorkManual(base.Context.DbSession);
                ScanInvoiceOcrParams parameters = new ScanInvoiceOcrParams{
                    Klient = this.login_knt
                };
                // LoggerDialog runs ScanOCR with the parameters and is disposed when it closes.
                using(LoggerDialog dlg = new LoggerDialog("Proces OCR", scan.ScanOCR, parameters)) {
                    dlg.ShowDialog();
                }
            }
            catch(Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        private void ItemScan_ItemClick(Object sender, ItemClickEventArgs e) {
            if(e.Item.Tag == null)
                return;

            // The main scan button's Tag is false; any other item that raises this handler must
            // carry a Tag that Convert.ToBoolean accepts.
            new MainScanning(this.login_knt, this.Context).Scan(Convert.ToBoolean(e.Item.Tag));
        }

        private void CopyFileItem_ItemClick(Object sender, ItemClickEventArgs e) {
            // The client's ScanSale flag is passed through, together with the constants false and
            // -1.
            ClientFileWrapper.CopyFile(base.Context, this.login_knt, false, this.login_knt.ScanSale, -1);
        }

        private void OpenClientDirItem_ItemClick(Object sender, ItemClickEventArgs e) {
            if(this.login_knt == null)
                return;

            // An existing folder is opened through the shell. A missing one shows an error that
            // includes the path.
            if(Directory.Exists(this.login_knt.FolderPath))
                System.Diagnostics.Process.Start(this.login_knt.FolderPath);
            else
                CommonDialogs.MessageBoxError(string.Format(MainLang.no_directory, this.login_knt.FolderPath));
        }


        #endregion EVENTS
    }
}

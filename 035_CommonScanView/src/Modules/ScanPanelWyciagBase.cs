/*
 * Provides a grid-based panel for bank statement imports. After a successful FK login it finds the
 * matching customer and turns that customer's not-yet-converted scanned statements (DaneWyciag)
 * into BankImport records with transactions. It then lists the imports and offers actions on the
 * selected rows: edit, delete, merge, export to MT940, import into FK, open, mail and print.
 * Control runs LoginFK → InitLoginParameters → GetDosuments → DoWork (inside a ProgressDialog) →
 * CreateBankImport/CreateImport → GetScanData → AddToSource. The fields customer and program and
 * the binding source are shared by every action. Most handlers assume InitLoginParameters has
 * already set customer and program.
 */
namespace Common.Scan.View.Modules {
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Mailer;
    using Common.UI;
    using Common.Core.View.Views;
    using Meltalix.DB.Model;
    using Meltalix.Business.Wrappers;
    using DevExpress.Utils.Menu;
    using Common.Core.Items;
    using DalreFen.WyciagBnk.Classes;
    using DevExpress.Utils;
    using Meltalix.Business;
    using DevExpress.Data.Filtering;
    using NHibernate.Linq;
    using Meltalix.Lang;
    using Meltalix.Utils;
    using Common.Migrations.View.Dialogs;
    using Common.Scan.View.Dialogs;
    using Common.Core.View.Dialogs;
    using Common.FK.Core.Dialogs;
    using SpyService.Wrapper.Property;
    using Common.Optima;
    using Meltalix.Data.ProgramFkItems;
    using Meltalix.Data.Interfaces;
    using DevExpress.XtraGrid;
    using DevExpress.XtraEditors;
    using Common.Scan.Helpers;
    using Meltalix.Data.Items;
    using Common.FK.Core;
    using Common.Functions;
    using SpyService.Wrapper;
    using Common.Scaning;
    using Common.Core.Interfaces;
    using Common.Scan.Classes;
    using System.Threading;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using static DalreFen.WyciagBnk.Helpers.WyciagToolsItems;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    /// <summary>
    /// Wyrzÿniety modul skanowania dokumentów
    /// </summary>
    public partial class ScanPanelWyciagBase : BaseGridFkView {

        // klient
        protected Kontrahenci customer;

        // pobierz dokumenty z serwera
        protected DevExpress.XtraBars.BarButtonItem getDokument;

        // menu
        protected List<DXMenuItem> menu_items;

        // wychwytuj
        protected string default_rejestr = String.Empty;

        // cieki klienta
        protected ClientMainPathGenerator client_paths;

        //Ustawienia pobierania i podgladu dokumenu
        protected ScanViewerSettings scanViewerSettings;

        // lista grup
        private readonly List<RibbonPageGroup> groups = new List<RibbonPageGroup>();

        /// <summary>
        /// Konstruktor SC
        /// </summary>
        public ScanPanelWyciagBase() {
            // InitializeComponent has to run first, because it creates groupControl1 and the other
            // controls that the rest of the constructor and later calls use.
            InitializeComponent();

            // Odczytanie ustawieñ FK
            ContextApp.SETTING_FK = new Common.Settings.Setting();
            // The loaded settings go into the static ContextApp.SETTING_FK, so each newly built
            // panel replaces the settings object for the whole application.
            ContextApp.SETTING_FK.Load();

            //Ustawienia pobierania i podgladu dokumenu
            scanViewerSettings = new ScanViewerSettings();

            // ukryj dok
            this.groupControl1.Visible = false;
        }

        /// <summary>
        /// Builds the ribbon groups before base.CreateMenu runs. The groups are kept in the groups
        /// list, which EnableDisableControls uses to show or hide them with the login state. The
        /// numeric argument of each CreateButtonItem call is passed through unchanged.
        /// </summary>
        public override void CreateMenu(string name) {
            // iconki z menu
            CreateMenuItems();

            var group1 = this.CreateGroup(Langs.Scan.Przetwarzanie);
            CreateButtonItem(Langs.Scan.WczytajPlikWyciagu, group1, 6, this.CopyFileItem_ItemClick);
            // The OCR button is kept in a local so it can be disabled further down for a basic
            // licence.
            var startocr = CreateButtonItem(Langs.Scan.OcrStart, group1, 5, this.StartOcrItem_ItemClick);
            CreateButtonItem(Langs.Scan.ImportESzmal, group1, 59, this.EmSzmal_ItemClick);

            RibbonPageGroup group2 = CreateGroup(Langs.Scan.Narzedzia);
            CreateButtonItem(Langs.Scan.OtworzKatalogKlienta, group2, 7, this.OpenClientDirItem_ItemClick);
            CreateButtonItem(Langs.Scan.PolaczWyciagi, group2, 51, this.JoinDocuments_ItemClick);
            CreateButtonItem(Langs.Scan.GetFileMt940, group2, 52, this.SaveFileMt940_Click);
            // The FK import button is added only for the ProgramFKTyp.Optima program type.
            // CreateMenuItems applies the same condition to the context menu, and ImportToFk
            // relies on it when it casts program.
            if (ContextApp.PROGRAM_TYP == Common.Enums.ProgramFKTyp.Optima)
                CreateButtonItem(Langs.Scan.ImportFK, group2, 53, this.ImportToFKDocuments_ItemClick);

            // Once stored here, the groups are visible only while EnableDisableControls has been
            // called with false, which is the logged-in state.
            this.groups.AddRange(new List<RibbonPageGroup>() { group1, group2 });

            // After the base menu is built, the panel starts in the logged-out state: the grid has
            // no data source and the processing groups are hidden.
            base.CreateMenu(name);
            this.EnableDisableControls(true);

            // przy licencji podstawowej wyłącz OCR
            if (this.Context.Licencja.TypLicencji == Common.Enums.LicenseType.Basic) {
                // The button stays in the ribbon but cannot be clicked under a Basic licence.
                startocr.Enabled = false;
            }
        }

        /// <summary>
        /// Tworzy menu podrêczne
        /// </summary>
        protected virtual void CreateMenuItems() {
            // Each image index points into menuIcons, whose keys the designer sets in index order
            // 0 to 12.
            List<DXMenuItem> menu_list = new List<DXMenuItem>();

            if (ContextApp.PROGRAM_TYP == Common.Enums.ProgramFKTyp.Optima)
                menu_list.Add(new DXMenuItem(Langs.Scan.ImportFK, this.ImportToFKDocuments_ItemClick, menuIcons.Images[12]));

            menu_list.Add(new DXMenuItem(Langs.Scan.GetFileMt940, this.SaveFileMt940_Click, menuIcons.Images[11]));
            menu_list.Add(new DXMenuItem(Langs.Scan.PolaczWyciagi, this.JoinDocuments_ItemClick, menuIcons.Images[0]));
            menu_list.Add(new DXMenuItem(Langs.Scan.OtworzPlikDokumentu, this.OtworzPlikDokumentuToolStripMenuItem_Click, menuIcons.Images[1]));
            menu_list.Add(new DXMenuItem(Langs.Scan.KopiujSciezkeDok, this.KopiujSciezkeDokumentuToolStripMenuItem_Click, menuIcons.Images[2]));
            menu_list.Add(new DXMenuItem(Langs.Scan.PrzejdzDoKataloguSkanowania, this.PrzejdzDoKataloguSkanowaniaToolStripMenuItem_Click, menuIcons.Images[3]));
            menu_list.Add(new DXMenuItem(Langs.Scan.UsunZaznaczone, this.UsunZaznaczoneToolStripMenuItem_Click, menuIcons.Images[4]));
            menu_list.Add(new DXMenuItem(Langs.Scan.WyslijDokPoczta, this.WyslijDokumentPocztaToolStripMenuItem_Click, menuIcons.Images[5]));
            menu_list.Add(new DXMenuItem(Langs.Scan.DrukujZaznaczone, this.PrintSelected_Click, menuIcons.Images[8]));
            // The list is replaced as a whole. The popup handler adds these same item instances
            // each time a menu is shown.
            this.menu_items = menu_list;
        }

        /// <summary>
        /// Load dokuemtn³w z bazy
        /// </summary>
        protected override void LoadData() {
            // The footer is turned on after the base load. LoginFK then runs the login flow, which
            // may open dialogs and, on success, fills the grid.
            base.LoadData();
            mainView.OptionsView.ShowFooter = true;
            this.LoginFK();
        }

        /// <summary>
        /// Zmiana firmy
        /// </summary>
        protected override void ChangeFirm() {
            // Runs the base firm change first and then asks for a firm in a dialog. Only OK
            // reloads the panel.
            base.ChangeFirm();
            ChangeFirmDialog cfd = new ChangeFirmDialog(this.program, false) { Context = this.Context };

            if (cfd.ShowDialog() == DialogResult.OK) {
                // The casts need both date editors to hold a DateTime. An earlier
                // InitLoginParameters call sets both, so a firm change is expected only after
                // login.
                this.InitLoginParameters((DateTime)okresOdDateEdit.EditValue, (DateTime)okresDoDateEdit.EditValue, this.program);
            }
        }

        /// <summary>
        /// Wysietl kontolki
        /// </summary>
        /// <param name="enable"></param>
        protected override void EnableDisableControls(bool enable) {
            // A value of true means the logged-out state: the grid loses its data source and the
            // ribbon groups are hidden. A value of false shows the groups and leaves the grid
            // binding as it is.
            base.EnableDisableControls(enable);

            if (enable) {
                this.mainGrid.DataSource = null;
            }

            groups.ForEach(q => q.Visible = !enable);
        }

        /// <summary>
        /// Zwraca zaznaczony wiersz z tabli widoku
        /// </summary>
        /// <returns></returns>
        protected ScanBankImportsDataClass GetSelectedRow() {
            // Negative handles, such as the auto-filter row or the no-row marker, are excluded, so
            // null means nothing usable is focused.
            if (mainView.FocusedRowHandle > -1) {
                return this.mainView.GetFocusedRow() as ScanBankImportsDataClass;
            }

            return null;
        }

        /// <summary>
        /// Edytuj wyci¹g
        /// </summary>
        protected virtual void EditWyciag() {
            // Picks an editor by where the import came from. Imports with no DaneWyciag open
            // EmSzmalWyciagDialog, and scanned ones open WyciagCoreDialog with the current viewer
            // settings. In both cases only OK leads to CommitWyciag.
            var item = GetSelectedRow();

            if (item.Import.DaneWyciag == null) {
                EmSzmalWyciagDialog email_form = new EmSzmalWyciagDialog(item, program) { Context = this.Context };

                if (email_form.ShowDialog() == DialogResult.OK) {
                    CommitWyciag(email_form.CommitItem);
                }

                email_form.Dispose();
            } else {
                WyciagCoreDialog form = new WyciagCoreDialog(item, program, this.scanViewerSettings) { Context = this.Context };

                if (form.ShowDialog() == DialogResult.OK) {
                    this.CommitWyciag(form.CommitItem);
                }

                form.Dispose();
            }

            // The wait cursor is set after the dialog has closed and the commit has finished.
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Saves the edited import in its own transaction and keeps the viewer settings the dialog
        /// returned, so the next WyciagCoreDialog opens with them. Any exception, including a
        /// failed commit, is shown in a message box rather than passed on.
        /// </summary>
        public void CommitWyciag(CommitWyciagItem commit_item) {
            try {
                ScanBankImportsDataClass item = commit_item.Data;
                scanViewerSettings = commit_item.ScanViewerSettings;
                using (var trs = this.Context.DbSession.BeginTransaction()) {
                    this.Context.DbSession.Update(item.Import);
                    trs.Commit();
                }

                // OpenNext can call EditWyciag again, which comes back here. A run of "open next"
                // confirmations therefore nests one call deeper per statement.
                if (commit_item.OpenNext) {
                    this.OpenNext();
                }
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Walks forward from the focused row, moving focus onto each row it checks. It opens the
        /// editor for the first row whose item is a ScanDataClass with PrzetworzonoPlik false. If
        /// none matches, focus is left on the last row checked.
        /// </summary>
        private void OpenNext() {
            int start = this.mainView.FocusedRowHandle;

            // Returns early when the focused handle equals RowCount. In that case the loop below
            // would have no rows to check either.
            if (start == this.mainView.RowCount) {
                return;
            }

            for (int i = start; i < this.mainView.RowCount; i++) {
                ScanDataClass item = mainView.GetRow(i) as ScanDataClass;
                this.mainView.FocusedRowHandle = i;

                // Rows that aren't ScanDataClass give null here and are passed over, as are rows
                // already marked as processed.
                if (item != null && !item.DaneFaktury.PrzetworzonoPlik.Value) {
                    this.EditWyciag();
                    return;
                }
            }
        }

        /// <summary>
        /// Uruchom pracê OCR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartOcrItem_ItemClick(object sender, ItemClickEventArgs e) {
            this.StartOcrWB();
        }

        /// <summary>
        /// Startuj OCR i zaciagnij wyciagi
        /// </summary>
        private void StartOcrWB() {
            // The customer is reloaded from the database, so the OCR parameters carry its current
            // state.
            this.Context.DbSession.Refresh(customer);
            try {
                ScanWyciagOcrParam param = new ScanWyciagOcrParam() { Klient = customer };
                ScanWyciagWorkManual manual = new ScanWyciagWorkManual(this.Context.DbSession);

                // The OCR work runs inside the LoggerDialog as manual.Start with the parameters.
                // The dialog is disposed once it closes.
                using (LoggerDialog logger = new LoggerDialog("Proces OCR", manual.Start, param)) {
                    logger.ShowDialog();
                }

                // Reloads the grid. GetDosuments also converts any newly created unconverted
                // statements into imports.
                this.GetDosuments();
            } catch (Exception e) {
                CommonDialogs.MessageBoxError(e);
            }
        }

        /// <summary>
        /// Skanowanie dokumentów
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemScan_ItemClick(object sender, ItemClickEventArgs e) {
            // A null Tag makes the click a no-op. For the designer's "Skan" item the Tag is the
            // string "false", which Convert.ToBoolean turns into false.
            if (e.Item.Tag == null) {
                return;
            }

            MainScanning scan = new MainScanning(this.customer, this.Context);
            scan.Scan(Convert.ToBoolean(e.Item.Tag));
        }


        /// <summary>
        /// Wczytaniue pliku ze skanera
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyFileItem_ItemClick(object sender, ItemClickEventArgs e) {
            // Copies the chosen file into the customer's documents with the "_WB" suffix and then
            // starts OCR on it at once. The other arguments are passed through unchanged.
            ClientFileWrapper.CopyFile(this.Context, customer, true, false, -1, false, "_WB", true);
            StartOcrWB();
        }

        private void EmSzmal_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                // Only active accounts of this customer that have a provider with ProviderId above
                // 0 are offered to the import dialog.
                var listbank = this.Context.DbSession.Query<BankAccount>()
                    .Where(x => x.Active == true && x.Kontrahent == customer && x.Provider != null && x.Provider.ProviderId > 0)
                    .ToList();
                EmSzmalImportDialog esd = new EmSzmalImportDialog(customer, listbank, this.Context);
                esd.ShowDialog();
                // The grid is reloaded whatever the dialog returned.
                this.GetDosuments();
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Otwórz katalog dokumentu klienta
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenClientDirItem_ItemClick(object sender, ItemClickEventArgs e) {
            // With no customer, meaning not logged in, there is no folder to open.
            if (customer == null) {
                return;
            }

            ClientMainPathGenerator cust_path = new ClientMainPathGenerator(customer);

            if (Directory.Exists(cust_path.WyciagPath.DocumentPath)) {
                // Starting a process on a directory path opens it in the Windows shell.
                System.Diagnostics.Process.Start(cust_path.WyciagPath.DocumentPath);
            } else {
                CommonDialogs.MessageBoxError(String.Format(MainLang.no_directory, cust_path.WyciagPath.DocumentPath));
            }
        }

        /// <summary>
        /// Zwraca wiersze gridview
        /// </summary>
        /// <returns></returns>
        protected List<ScanBankImportsDataClass> GetSelectedRows() {
            // Checkbox-selected rows take priority. With none ticked, the focused data row is
            // used. With neither, the list is empty, and callers check Count.
            List<ScanBankImportsDataClass> list = new List<ScanBankImportsDataClass>();

            if (mainView.SelectedRowsCount > 0) {
                foreach (int handle in mainView.GetSelectedRows()) {
                    list.Add(this.mainView.GetRow(handle) as ScanBankImportsDataClass);
                }
            } else if (this.mainView.FocusedRowHandle > -1) {
                list.Add(this.mainView.GetFocusedRow() as ScanBankImportsDataClass);
            }
            return list;
        }

        private void SelectFocusedRow() {
            // Makes the focused row count as selected, so a delete works on the row under the
            // cursor even if its checkbox wasn't ticked.
            mainView.SelectRow(mainView.FocusedRowHandle);
        }

        /// <summary>
        /// Usuwanie dokumentu
        /// </summary>
        private void DeleteRekords() {
            // Requires at least one selected row and a Yes answer before anything is deleted.
            try {
                this.SelectFocusedRow();
                if (mainView.SelectedRowsCount < 1) {
                    CommonDialogs.MessageBoxInfo(MainLang.select_row_delete);
                    return;
                }

                if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest) == DialogResult.No) {
                    return;
                }

                List<ScanBankImportsDataClass> listDatasource = scanDataClassBindingSource.List.Cast<ScanBankImportsDataClass>().ToList();
                // Handles are turned into row objects before any removal, because removing items
                // from the binding source shifts the row handles.
                int[] selected = mainView.GetSelectedRows();
                List<ScanBankImportsDataClass> list = new List<ScanBankImportsDataClass>();

                foreach (int rowHandel in selected) {
                    list.Add(mainView.GetRow(rowHandel) as ScanBankImportsDataClass);
                }

                var pliki_do_usuniecia = new List<string>();
                // All database deletions share one transaction. Each row is also removed from the
                // binding source and logged with its import ID.
                using (var trs = this.Context.DbSession.BeginTransaction()) {
                    foreach (var v in list) {
                        // PDF files are removed from disk only after the database deletions are
                        // committed.
                        if (v.Import.DaneWyciag != null) {
                            pliki_do_usuniecia.Add(v.Import.DaneWyciag.PdfName);
                        }

                        this.Context.DbSession.Delete(v.Import);
                        this.scanDataClassBindingSource.Remove(v);
                        this.Context.AddLog("Usunięto wyciag -> " + v.Import.ID);
                    }
                    trs.Commit();
                }

                // Paths whose file no longer exists are skipped without a message.
                foreach (string plik in pliki_do_usuniecia) {
                    if (File.Exists(plik)) {
                        File.Delete(plik);
                        this.Context.AddLog("Usunięto plik -> " + plik);
                    }
                }

                // RefreshData redraws the grid after the binding source changed, and then a single
                // summary message is shown.
                mainView.RefreshData();
                CommonDialogs.MessageBoxInfo(MainLang.rows_delete);
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Po zatwierdzeniu wciciea edytowania wyci¹gu
        /// gdy wyci¹g nie istnieje przejdŸ dalej
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainView_KeyUp(object sender, KeyEventArgs e) {
            // Only the Enter key, on its release, opens the editor for a focused data row.
            if (e.KeyCode != Keys.Return)
                return;

            if (mainView.FocusedRowHandle > -1) {
                this.EditWyciag();
            }
        }

        protected void CreateBankImport(DaneWyciag dw) {
            // A statement that already has a BankImportId is never converted twice, which keeps
            // repeated DoWork passes from creating duplicates.
            if (dw.BankImportId.HasValue)
                return;

            // When WyciagPopJson is not null it takes precedence over WyciagJson as the source of
            // the statement data.
            WyciagBankowy wyciagDane = dw.WyciagPopJson == null ? WyciagBankowy.DeserializeObject(dw.WyciagJson) : WyciagBankowy.DeserializeObject(dw.WyciagPopJson);
            CreateImport(dw, wyciagDane);
        }

        protected ScanBankImportsDataClass GetScanData(BankImport import) {
            // The account number loses spaces and hyphens before it is compared exactly with the
            // program's accounts. For example, "12 3456-78" becomes "12345678".
            var nr = import.AccountNr.Replace(" ", "").Replace("-", "");
            return new ScanBankImportsDataClass {
                Import = import,
                SaldoPoczatkowe = import.SaldoPoczatkowe,
                SaldoKoncowe = import.SaldoKoncowe,
                NumerKonta = GetNrKontaFormat(import.AccountNr),
                Bank = import.BankName.GetValueOrDefault(),
                KontoBankoweIstnieje = program.RachunkiBankowe.Any(z => z.NrRachunku == nr) ? 1 : 0,
            };
        }

        /// <summary>
        /// Builds and saves one BankImport with all of its transactions in a single transaction,
        /// and links it back to its source statement. The stored AccountNr is the number with
        /// spaces and hyphens removed.
        /// </summary>
        private BankImport CreateImport(DaneWyciag dw, WyciagBankowy wyciagDane) {
            string AccountNrNor = wyciagDane.NrKontaWlasciciela.Replace(" ", "").Replace("-", "");

            using (var trs = this.Context.DbSession.BeginTransaction()) {
                BankImport import = new BankImport() {
                    AccountNr = AccountNrNor,
                    Currency = wyciagDane.Waluta,
                    BankName = wyciagDane.RodzajBanku,
                    DaneWyciag = dw,
                    CreatedOn = DateTime.Now,
                    PeriodFrom = wyciagDane.Okres.OkresOd,
                    PeriodTo = wyciagDane.Okres.OkresDo,
                    PersonImport = dw.OsobaSkanujaca,
                    SaldoPoczatkowe = wyciagDane.SaldoPoczatkowe,
                    SaldoKoncowe = wyciagDane.SaldoKoncowe,
                    NrWyciagu = wyciagDane.NrWyciagu,
                    Transakcje = new List<BankTransaction>(),
                };

                // Transactions are keyed by a hash, so identical statement lines can be told apart
                // and each one gets its own RefNumber.
                var transaction = new Dictionary<int, BankTransaction>();

                for (int i = 0; i < wyciagDane.Pozycje.Count; i++) {
                    var trn = CreateTransaction(wyciagDane.Pozycje[i]);
                    trn.GroupImport = import;

                    // The key text joins the booking date as yyMMdd with type, amount, balance,
                    // partner account and description, separated by slashes, and is then hashed
                    // with String.GetHashCode.
                    string key_tmp = string.Format("{0:yyMMdd}{1}/{2}/{3}/{4}/{5}", trn.BookingDate, trn.Typ, trn.Amount, trn.Balance, trn.PartnerAccountNo, trn.Description);
                    int key = key_tmp.GetHashCode();

                    // On a clash, the line's position is appended and the text is hashed again.
                    // For example, identical lines at positions 3 and 5 give the base key first
                    // and then the key of the text with "5" appended. If that second key also
                    // exists, Dictionary.Add throws and nothing is committed.
                    if (transaction.ContainsKey(key)) {
                        key_tmp += i.ToString();
                        key = key_tmp.GetHashCode();
                    }

                    // This replaces the NrTransakcji value set in CreateTransaction with statement
                    // ID / statement number / key.
                    trn.RefNumber = string.Format("{0}/{1}/{2}", dw.ID, import.NrWyciagu, key);

                    transaction.Add(key, trn);
                }

                import.Transakcje = transaction.Values.ToList();

                // The import is saved first, so its ID exists before it is written into the
                // statement. Setting BankImportId keeps the statement out of DoWork's next
                // conversion query, and both changes commit together.
                this.Context.DbSession.Save(import);
                dw.BankImportId = import.ID;
                this.Context.DbSession.Update(dw);

                trs.Commit();
                return import;
            }
        }

        /// <summary>
        /// Copies one statement line into a BankTransaction. Opis, NazwaKontrahenta,
        /// AdresKontrahenta and NrTransakcji must not be null, because each is trimmed.
        /// </summary>
        private BankTransaction CreateTransaction(Pozycja pozycja) {
            BankTransaction trn = new BankTransaction() {
                Amount = pozycja.Kwota,
                Balance = pozycja.KwotaPo,
                BookingDate = pozycja.DataKsiegowania,
                OperationDate = pozycja.DataOperacji,
                Description = pozycja.Opis.Trim(),
                PartnerAccountNo = pozycja.NrKontaKontrahenta,
                PartnerName = pozycja.NazwaKontrahenta.Trim(),
                PartnerAddress = pozycja.AdresKontrahenta.Trim(),
                Typ = pozycja.TypOperacji,
                RefNumber = pozycja.NrTransakcji.Trim(),
            };

            // The type is cut to its first 100 characters, so a 130-character type keeps
            // characters 0 to 99. The partner name and address below are cut to 250 characters
            // each.
            if (trn.Typ.Length > 100) {
                trn.Typ = trn.Typ.Substring(0, 100);
            }

            if (trn.PartnerName.Length > 250) {
                trn.PartnerName = trn.PartnerName.Substring(0, 250);
            }

            if (trn.PartnerAddress.Length > 250) {
                trn.PartnerAddress = trn.PartnerAddress.Substring(0, 250);
            }

            return trn;
        }

        /// <summary>
        /// Pobierz dokumenty do skanowania
        /// </summary>
        protected void GetDosuments() {
            // Clears the grid's filter and rows and runs DoWork modally in a ProgressDialog. It
            // then shows the row count and rebinds the grid. Any exception is shown in a message
            // box.
            try {
                // Clearing the filter means a reload always shows the full list. The bank and
                // account filters have to be applied again with Filtruj.
                this.mainView.ActiveFilterCriteria = null;
                this.scanDataClassBindingSource.Clear();
                using (ProgressDialog pDialog = new ProgressDialog(this.DoWork, Langs.Scan.DocWaitDownload)) {
                    pDialog.ShowDialog();
                }
                this.SetStatusLab(String.Format("{0} {1}", Langs.Scan.DokumentowNaLiscie, scanDataClassBindingSource.Count));

                // DoWork marshals its grid updates, so the binding may be reached from a thread
                // other than the grid's, and the assignment is routed through Invoke when needed.
                if (mainGrid.InvokeRequired) {
                    mainGrid.Invoke((MethodInvoker)(() => {
                        mainGrid.DataSource = scanDataClassBindingSource;
                    }));
                } else {
                    mainGrid.DataSource = scanDataClassBindingSource;
                }
            } catch (Exception e) {
                CommonDialogs.MessageBoxError(e);
            }
        }

        private void LoadRachunkiSource() {
            // The "Wszystkie" entry with Id -1 is always first. FilterData treats Id -1 as no
            // account filter.
            var lista = new List<RachunekBnkItem>() {
                    new RachunekBnkItem { NrRachunku = "Wszystkie", Id = -1 }
                };

            lista.AddRange(this.program.RachunkiBankowe);
            this.kontoComboBoxEdit.Properties.DataSource = lista;

            // ForceInitialize makes the lookup take in the new data source before EditValue -1 is
            // matched against its Id values.
            this.kontoComboBoxEdit.Properties.ForceInitialize();
            this.kontoComboBoxEdit.EditValue = -1;
        }

        /// <summary>
        /// Metoda wszystkie operacje dla pobranych dokumentów do datasource
        /// </summary>
        private void DoWork(IProgress<ProgressItem> progress) {
            // Fills the binding source for the current customer and date range. It first converts
            // unconverted statements, then loads the matching imports. Progress goes to the dialog
            // through the optional reporter.
            progress?.Report(new ProgressItem(Common.Enums.ProgressDialogFlag.ProgressStep) { Value = 0, Label = Langs.Scan.ZaczynamDzialanie });

            Cursor.Current = Cursors.WaitCursor;

            // Without a customer it returns after the first progress message, and the list stays
            // empty.
            if (customer == null)
                return;

            var data_od = okresOdDateEdit.DateTime;
            var data_do = okresDoDateEdit.DateTime;

            List<DaneWyciag> wyciagiPrzetworzone = new List<DaneWyciag>();

            // Index 0 ("Data wysłania") filters statements by scan date and index 1 ("Okres") by
            // statement period. Both cases take only statements of this customer that have no
            // BankImportId yet.
            if (typFilterGroup.SelectedIndex == 0) {
                wyciagiPrzetworzone = this.Context.DbSession.Query<DaneWyciag>()
                .Where(r => r.BankImportId == null && r.DataSkanowania.Value.Date >= data_od.Date && r.DataSkanowania.Value.Date <= data_do.Date)
                .Where(r => r.Kontrahent.ID == customer.ID)
                .ToList();
            } else {
                wyciagiPrzetworzone = this.Context.DbSession.Query<DaneWyciag>()
                .Where(r => r.BankImportId == null && r.OkresOd.Value.Date >= data_od.Date && r.OkresDo.Value.Date <= data_do.Date)
                .Where(r => r.Kontrahent.ID == customer.ID)
                .ToList();
            }

            // Each statement is converted in its own transaction, so if one conversion throws, the
            // statements converted before it stay saved.
            for (int i = 0; i < wyciagiPrzetworzone.Count; i++) {
                this.CreateBankImport(wyciagiPrzetworzone[i]);
            }

            // tutaj pobierz dokumenty
            var listaImport = new List<BankImport>();

            // In scan-date mode, imports are chosen by CreatedOn from data_od up to the end of
            // data_do's day. Freshly converted imports have CreatedOn set to now, so they are
            // listed only if today falls in the range. Imports with no source statement are
            // matched through their account's owner.
            if (typFilterGroup.SelectedIndex == 0) {
                listaImport = this.Context.DbSession.Query<BankImport>()
                 .Where(r => r.CreatedOn.Value >= data_od && r.CreatedOn.Value <= data_do.EndDay())
                 .Where(r => r.DaneWyciag.Kontrahent.ID == customer.ID || (r.DaneWyciag == null && r.Account.Kontrahent.ID == customer.ID))
                 .ToList();
            } else {
                // In period mode, an import must start on or after data_od and end by the end of
                // data_do's day.
                listaImport = this.Context.DbSession.Query<BankImport>()
                   .Where(r => r.PeriodFrom.Value >= data_od && r.PeriodTo.Value <= data_do.Date.EndDay())
                   .Where(r => r.DaneWyciag.Kontrahent.ID == customer.ID || (r.DaneWyciag == null && r.Account.Kontrahent.ID == customer.ID))
                   .ToList();
            }

            // The maximum is set to the import count, then each step reports i + 1, giving 1 of 5,
            // 2 of 5 and so on.
            progress?.Report(new ProgressItem(Common.Enums.ProgressDialogFlag.MaxValueSet) { MaxValue = listaImport.Count });
            for (int i = 0; i < listaImport.Count; i++) {
                progress?.Report(new ProgressItem(Common.Enums.ProgressDialogFlag.ProgressStep) { Value = i + 1, Label = String.Format(Langs.Scan.PobieranieDokLokalnie, i + 1, listaImport.Count) });
                // Each import is wrapped with its formatted account number and an account-exists
                // flag before being added.
                ScanBankImportsDataClass item = this.GetScanData(listaImport[i]);
                this.AddToSource(item);
            }
            progress?.Report(new ProgressItem(Common.Enums.ProgressDialogFlag.ProgressStep) { Value = 0, Label = Langs.Scan.PobieranieZBazyMeltalix });
            Thread.Sleep(200); // Na wszelki wypadek zwalniam w¹tek, ¿eby inny w¹tek móg³ wykonaæ zamierzone operacje.
        }

        /// <summary>
        /// Teskt wyciagu
        /// </summary>
        /// <param name="v"></param>
        private void SetStatusLab(string v) {
            // The status label can be set from any thread. Off the UI thread the assignment runs
            // through Invoke.
            if (statusLabel.InvokeRequired) {
                statusLabel.Invoke((MethodInvoker)(() => { statusLabel.Text = v; }));
            } else {
                statusLabel.Text = v;
            }
        }

        /// <summary>
        /// Dodaje do Source
        /// </summary>
        /// <param name="sdc"></param>
        private void AddToSource(ScanBankImportsDataClass sdc) {
            // Items are added on the grid's thread, because DoWork may call this from elsewhere.
            if (mainGrid.InvokeRequired) {
                mainGrid.Invoke((MethodInvoker)(() => { this.scanDataClassBindingSource.Add(sdc); }));
            } else {
                this.scanDataClassBindingSource.Add(sdc);
            }
        }

        /// <summary>
        /// Report double click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainView_RowClick(object sender, RowClickEventArgs e) {
            // Only a left double-click on a data row (handle 0 or more) opens the editor.
            if (e.RowHandle >= 0 && e.Clicks == 2 && e.Button == MouseButtons.Left) {
                this.EditWyciag();
            }
        }

        #region LoginFK

        /// <summary>
        /// Wypenimie danych
        /// </summary>
        /// <param name="skanOd"></param>
        /// <param name="skanDo"></param>
        protected void InitLoginParameters(DateTime skanOd, DateTime skanDo, IProgramFKClass program) {
            // Sets up the panel after an FK login or a firm change. It finds the customer, loads
            // the documents for the given dates and fills the filter choices. The order matters:
            // customer and dates must be set before GetDosuments reads them.
            this.program = program;

            // The customer is the first loaded Kontrahenci record whose OptimaLogin equals the FK
            // firm name. If several match, the first one wins.
            customer = Meltalix.DB.DataLoaders.LoadKontrahenci(this.Context.DbSession, true, false, Common.Enums.TypPodmiotuDB.KontrahentMob)
                .FirstOrDefault(k => k.OptimaLogin == this.program.Firma.NazwaProgramFK);

            // With no matching customer the user is told, and the whole session is logged out.
            // program is already set at this point, so LogoutFk logs out of it too.
            if (customer == null) {
                CommonDialogs.MessageBoxInfo(MainLang.customer_no_database);
                this.LogoutFk();
                return;
            }

            client_paths = new ClientMainPathGenerator(customer);

            // infoTimer, with its 1000 ms interval from the designer, runs only while a customer
            // is loaded. LogoutFk stops it.
            infoTimer.Start();

            // The date editors take the range first, because DoWork reads them directly.
            okresOdDateEdit.EditValue = skanOd;
            okresDoDateEdit.EditValue = skanDo;

            // This is the logged-in state: the ribbon groups become visible.
            this.EnableDisableControls(false);
            this.GetDosuments();
            // The status-bar caption shows the firm name and its NIP.
            loginStatuaLabel.Caption = string.Format("{0} {1} [NIP: {2}]", Langs.Scan.Firma, this.program.Firma.NazwaProgramFK, this.program.Firma.NIP);

            GetClientErrors();
            // The account and bank choices are reloaded after the grid is filled, which resets
            // both to "Wszystkie".
            LoadRachunkiSource();
            LoadNazwyBankow();
        }

        private void LoadNazwyBankow() {
            this.bankComboBoxEdit.Properties.Items.Clear();
            this.bankComboBoxEdit.Properties.Items.Add("Wszystkie");
            // The distinct bank names are sorted after "Wszystkie". FilterData therefore treats
            // any SelectedIndex above 0 as a real bank.
            this.bankComboBoxEdit.Properties.Items.AddRange(this.program.RachunkiBankowe.Select(z => z.NazwaBanku).Distinct().Select(x => x).OrderBy(x => x).ToList());
        }
        #endregion

        protected virtual void SelectAll() {
            // Virtual, so derived panels can change what Ctrl+A selects.
            mainView.SelectAll();
        }

        #region Keys

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData) {
            // Ctrl+A selects all rows and F12 reloads. The key is still passed to the base class,
            // so these shortcuts don't consume it.
            if (keyData == (Keys.Control | Keys.A)) {
                this.SelectAll();
            } else if (keyData == Keys.F12) {
                this.GetDosuments();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region menu
        /// <summary>
        /// Otwóz plik dokumentu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OtworzPlikDokumentuToolStripMenuItem_Click(object sender, EventArgs e) {
            ScanBankImportsDataClass item = this.GetSelectedRow();

            if (item == null)
                return;

            // Imports with no source statement have no PDF to open.
            if (item.Import.DaneWyciag == null) {
                CommonDialogs.MessageBoxInfo(MainLang.FilePDFNoExist);
                return;
            }

            if (!File.Exists(item.Import.DaneWyciag.PdfName)) {
                CommonDialogs.MessageBoxError(String.Format(MainLang.NoFile, item.Import.DaneWyciag.PdfName));
                return;
            }

            try {
                // The waiter is closed in finally whether or not the process starts.
                this.Context.ShowWaiter(MainLang.TrwaOtwieranieAplikacji, "Proszę czekać");
                // The PDF path is quoted so a path containing spaces reaches the reader executable
                // in the startup folder as one argument.
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "MeltalixReader.exe"), "\"" + item.Import.DaneWyciag.PdfName + "\"");
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            } finally {
                this.Context.CloseWaiter();
            }
        }

        /// <summary>
        /// Skopiuj cieku dokumentu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KopiujSciezkeDokumentuToolStripMenuItem_Click(object sender, EventArgs e) {
            ScanBankImportsDataClass item = this.GetSelectedRow();

            if (item == null)
                return;

            if (item.Import.DaneWyciag == null) {
                CommonDialogs.MessageBoxInfo(MainLang.FilePDFNoExist);
                return;
            }

            // Clipboard.SetText throws for a null or empty path, and this handler doesn't catch
            // it.
            Clipboard.SetText(item.Import.DaneWyciag.PdfName);
        }

        /// <summary>
        /// Otwórz katalog dokumentu wyciagu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrzejdzDoKataloguSkanowaniaToolStripMenuItem_Click(object sender, EventArgs e) {
            ScanBankImportsDataClass item = this.GetSelectedRow();

            if (item == null)
                return;

            if (item.Import.DaneWyciag == null) {
                CommonDialogs.MessageBoxInfo(MainLang.FilePDFNoExist);
                return;
            }

            if (File.Exists(item.Import.DaneWyciag.PdfName)) {
                // The /select switch opens Explorer on the file's folder with the file
                // highlighted.
                System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + item.Import.DaneWyciag.PdfName + "\"");
            } else {
                CommonDialogs.MessageBoxInfo(String.Format(MainLang.NoFile, item.Import.DaneWyciag.PdfName));
            }
        }

        /// <summary>
        /// Usuñ wszystkie zaznaczone wiersze
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UsunZaznaczoneToolStripMenuItem_Click(object sender, EventArgs e) {
            this.DeleteRekords();
        }

        /// <summary>
        /// Wylij dokument pocztg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WyslijDokumentPocztaToolStripMenuItem_Click(object sender, EventArgs e) {
            // Works on every selected row, but only rows with a source statement add a PDF to the
            // mail.
            var list = GetSelectedRows();

            if (list.Count == 0) {
                CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
                return;
            }

            try {
                this.Context.ShowWaiter(MainLang.TrwaUruchamianieKlientaPoczty, "Proszę czekać");
                // szykuj pocztê
                CustomMailSender sender_mail = new CustomMailSender();
                List<String> filesList = list.Where(x => x.Import.DaneWyciag != null).Select(b => b.Import.DaneWyciag.PdfName).ToList();
                string error = string.Empty;

                // A false result turns the error text filled in by SendClientMail into an
                // exception. The catch below shows it, and the waiter still closes.
                if (!sender_mail.SendClientMail(filesList, ref error, String.Concat(Langs.Scan.DokumentyFirmy, " ", customer.OptimaLogin), "", "")) {
                    throw new Exception(error);
                }
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            } finally {
                this.Context.CloseWaiter();
            }
        }

        /// <summary>
        /// Drukuj zaznaczone
        /// </summary>
        private void PrintSelected_Click(object sender, EventArgs e) {
            // Returns silently when nothing is selected, unlike the mail action, which shows a
            // message.
            var list = GetSelectedRows();

            if (list.Count == 0)
                return;

            // Rows without a source statement are dropped, and the remaining PDF paths are printed
            // in one batch.
            var arrayLists = list.Where(x => x.Import.DaneWyciag != null).Select(q => q.Import.DaneWyciag.PdfName).ToList();

            new PrintHelper().MultiPrint(arrayLists.ToArray());
        }
        #endregion

        private void GetClientErrors() {
            ClientErrorsDialog med = new ClientErrorsDialog(this.customer) { Context = this.Context };

            // The dialog is shown only when it reports that there is something to show.
            if (med.Show_Form) {
                med.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the FK login flow only when a context exists and CanLoginFk allows it. A null
        /// dialog result means the login was cancelled and nothing changes.
        /// </summary>
        protected override void LoginFK() {
            if (this.Context == null)
                return;

            if (!this.CanLoginFk()) return;

            base.LoginFK();

            LoginFkDialogResult result = LoginFkCore.LoginFkWithModules(new LoginParams(this.Context, false, true) {
                HelpUrl = "https://pomoc.example/wiedza/wyciagi-bankowe/"
            });

            if (result == null)
                return; 

            program = result.ProgramFK;
            // Uses the date range chosen in the login dialog. LoginFkSuccess runs only after the
            // panel has been set up.
            this.InitLoginParameters(result.DataOd, result.DataDo, program);
            this.LoginFkSuccess();
        }

        /// <summary>
        /// Wylogowanie z FK
        /// </summary>
        protected override void LogoutFk() {
            // Resets the panel to the logged-out state: timer stopped, customer cleared, rows and
            // binding removed, groups hidden. The FK logout and caption reset happen only when a
            // program is still set.
            base.LogoutFk();
            infoTimer.Stop();

            this.customer = null;
            scanDataClassBindingSource.Clear();
            mainGrid.DataSource = null;
            this.EnableDisableControls(true);
            // jeli nie jest zalogowany
            if (program == null)
                return;
            program.Wyloguj();
            program = null;
            loginStatuaLabel.Caption = Langs.Scan.ZalogujDoFK;
            // CancelAsync only asks the worker to stop. It doesn't wait for the worker to finish.
            if (updateWorker.IsBusy) {
                updateWorker.CancelAsync();
            }
        }

        private void GetButton1_Click(object sender, EventArgs e) {
            GetDosuments();
        }

        private void FiltrButton1_Click(object sender, EventArgs e) {
            this.FilterData();
        }

        /// <summary>
        /// Builds the grid filter from the bank and account choices. With neither set, the filter
        /// is cleared.
        /// </summary>
        private void FilterData() {
            BinaryOperator operator1 = null;
            if (bankComboBoxEdit.SelectedIndex > 0) {
                // The bank name text is parsed into Common.Enums.BankEnum. If parsing fails,
                // result keeps the enum's default value, and that value is used in the comparison.
                Enum.TryParse(bankComboBoxEdit.SelectedItem.ToString(), out Common.Enums.BankEnum result);
                operator1 = new BinaryOperator("Import.Account.Bank", (int)result, BinaryOperatorType.Equal);
            }

            BinaryOperator operator2 = null;
            var row = this.kontoComboBoxEdit.GetSelectedDataRow() as RachunekBnkItem;

            // A null row or the sentinel Id -1 adds no account criterion.
            if (row?.Id > -1) {
                operator2 = new BinaryOperator("Import.Account.Number", row.NrRachunku, BinaryOperatorType.Equal);
            }

            // When at least one criterion exists, the two are joined in a GroupOperator, which
            // defaults to And.
            mainView.ActiveFilterCriteria = (operator1 == null && operator2 == null) ? null : new GroupOperator(operator1, operator2);
        }

        /// <summary>
        /// Merges the selected imports of a single account into a new, unsaved BankImport. Its
        /// AccountNr and BankName come from the first import, and its transactions are concatenated
        /// in row order. For example, two rows for account A and one for B open the account choice
        /// dialog, and choosing A merges the two A imports.
        /// </summary>
        private BankImport JoinRows(List<ScanBankImportsDataClass> rows) {
            var pogrubioneGrupypoNumerzeWyciagu = rows.Select(x => x.Import).GroupBy(x => x.AccountNr);

            List<BankImport> importdos = new List<BankImport>();

            if (pogrubioneGrupypoNumerzeWyciagu.Count() > 1) {
                ChooseKontoDialog ko = new ChooseKontoDialog(pogrubioneGrupypoNumerzeWyciagu.Select(x => x.Key).ToList());

                // Cancelling the account choice throws, and the caller shows that as an error.
                if (ko.ShowDialog() == DialogResult.OK) {
                    var konto = ko.NrKonta;
                    importdos = pogrubioneGrupypoNumerzeWyciagu.First(x => x.Key.Equals(konto)).ToList();
                } else {
                    throw new Exception(MainLang.select_no_rows);
                }
            } else {
                importdos = pogrubioneGrupypoNumerzeWyciagu.First().ToList();
            }

            if (importdos.Count == 0) {
                throw new Exception(MainLang.select_no_rows);
            }

            var import = importdos.First();
            // Only account and bank are copied, so the merged import's periods and statement
            // number stay unset.
            BankImport import1 = new BankImport() {
                AccountNr = import.AccountNr,
                BankName = import.BankName,
            };

            List<BankTransaction> transList = new List<BankTransaction>();

            foreach (var import2 in importdos) {
                transList.AddRange(import2.Transakcje);
            }

            import1.Transakcje = transList;
            return import1;
        }

        private void JoinDocuments_ItemClick(object sender, EventArgs e) {
            this.Join();
        }

        private void JoinDocuments_ItemClick(object sender, ItemClickEventArgs e) {
            this.Join();
        }

        /// <summary>
        /// Writes the merged import as an MT940 file into a folder the user picks and then opens
        /// that folder. Because the periods are unset, the file name has empty date parts.
        /// </summary>
        private void Join() {
            List<ScanBankImportsDataClass> rows = GetSelectedRows();

            if (rows.Count == 0) {
                CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
                return;
            }

            try {
                var importbo = this.JoinRows(rows);
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                if (fbd.ShowDialog() != DialogResult.OK)
                    return;

                var importg = fbd.SelectedPath;
                this.CreateFile(importg, importbo);

                System.Diagnostics.Process.Start(importg);
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        private void SaveFileMt940_Click(object sender, ItemClickEventArgs e) {
            this.SaveMt940();
        }

        private void SaveFileMt940_Click(object sender, EventArgs e) {
            this.SaveMt940();
        }

        /// <summary>
        /// Writes one MT940 file per selected import. Every selected import must have a statement
        /// number. Returns inside the try still pass through finally, so the waiter always closes.
        /// </summary>
        private void SaveMt940() {
            try {
                this.Context.ShowWaiter(MainLang.WaitFileMt940, "Proszę czekać");
                var listSelectedRow = GetSelectedRows();

                if (listSelectedRow.Count == 0) {
                    CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
                    return;
                }

                if (listSelectedRow.Any(z => string.IsNullOrEmpty(z.Import.NrWyciagu))) {
                    CommonDialogs.MessageBoxInfo("W celu eksportu danych do pliku MT940 nalezy w wyciągach uzupełnić dane takie jak:\nnumer wyciągu");
                    return;
                }

                FolderBrowserDialog ofd = new FolderBrowserDialog();

                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                var dest = ofd.SelectedPath;

                // Imports with the same bank and the same period dates get the same file name, so
                // a later one overwrites the earlier file.
                foreach (var item in listSelectedRow) {
                    this.CreateFile(dest, item.Import);
                }

                System.Diagnostics.Process.Start(dest);
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            } finally {
                this.Context.CloseWaiter();
            }
        }

        private void CreateFile(string dest, BankImport wyciag) {
            // The file name combines the bank name with the period start and end, each formatted
            // as ddMMyy, and uses the .sta extension. File.WriteAllText replaces any existing
            // file.
            var mt940 = Mt940Generate.ToMt940(wyciag);
            string fileName = string.Format("wyciag_{0}_{1:ddMMyy}_{2:ddMMyy}.sta", wyciag.BankName, wyciag.PeriodFrom, wyciag.PeriodTo);
            File.WriteAllText(Path.Combine(dest, fileName), mt940);
        }

        private void ImportToFKDocuments_ItemClick(object sender, EventArgs e) {
            this.ImportToFk();
        }

        private void ImportToFKDocuments_ItemClick(object sender, ItemClickEventArgs e) {
            this.ImportToFk();
        }

        private void ImportToFk() {
            // The waiter is shown before the selection check. The empty path closes it itself,
            // because that return comes before the try/finally.
            this.Context.ShowWaiter(MainLang.WaitFileMt940, "Proszę czekać");
            var listSelectedRow = GetSelectedRows();

            if (listSelectedRow.Count == 0) {
                this.Context.CloseWaiter();
                CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
                return;
            }

            try {
                // The selected rows are merged first, so the dialog receives one combined import
                // for a single account. The cast to OptimaClass matches the program type that
                // shows this action.
                var importbo = JoinRows(listSelectedRow);
                ZapisyKBImportWBDialog zik = new ZapisyKBImportWBDialog((OptimaClass)program, importbo) { Context = this.Context };

                // The flag is set on the loaded imports of the merged account after the dialog
                // closes with OK.
                if (zik.ShowDialog() == DialogResult.OK) {
                    listSelectedRow.Where(x => x.Import.AccountNr == importbo.AccountNr).ToList().ForEach(x => {
                        x.Import.ImportFk = true;
                    });
                }
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            } finally {
                this.Context.CloseWaiter();
            }
        }

        private void MainView_PopupMenuShowing_1(object sender, PopupMenuShowingEventArgs e) {

            // A menu is added only for clicks on a row, and the row under the mouse becomes the
            // focused row, so the menu actions work on it.
            if (!e.HitInfo.InRow)
                return;

            (sender as GridView).FocusedRowHandle = e.HitInfo.RowHandle;
            var gridView = mainView.GetRow(e.HitInfo.RowHandle) as ScanBankImportsDataClass;

            // The shared menu items are added only when the clicked row holds an import.
            if (gridView == null)
                return;

            for (int i = 0; i < menu_items.Count; i++)
                e.Menu.Items.Add(menu_items[i]);
        }
    }
}

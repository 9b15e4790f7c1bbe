/*
 * Lists the bank statements stored for the customer linked to the logged-in FK program, and turns
 * each statement's JSON into a bank import with its transactions the first time it is read.
 * Logging in (LoginFK, then InitLoginParameters) finds the customer, loads its bank accounts, sets
 * the date range, shows the ribbon groups and calls GetDosuments. GetDosuments runs DoWork inside
 * a modal progress dialog; DoWork queries the statements, builds rows through GetScanData and
 * collects bank names for the bank combo. The customer, program, bankAccounts, banks and the
 * binding source are shared between these steps. LogoutFk clears that state, and FilterData
 * narrows the loaded rows by bank and account.
 */
using Common.Core.Items;
using Common.Core.View.Dialogs;
using Common.Core.View.Views;
using Common.Enums;
using Common.FK.Core;
using Common.FK.Core.Dialogs;
using Common.Functions;
using Common.Scaning;
using Common.Scan.Langs;
using Common.Scan.View.Dialogs;
using Common.Scan.View.Properties;
using Common.Settings;
using Common.UI;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.Business.Wrappers;
using Meltalix.Data.Interfaces;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Meltalix.Utils;
using DalreFen.WyciagBnk.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace Common.Scan.View.Modules;

public class ScanPanelWyciagAccount : BaseGridFkView
{
    /// <summary>
    /// Set only by InitLoginParameters and cleared by LogoutFk; OpenClientDirItem_ItemClick and
    /// DoWork return early while it is null.
    /// </summary>
    protected Kontrahenci customer;
    protected DevExpress.XtraBars.BarButtonItem getDokument;
    protected List<DXMenuItem> menu_items;
    protected ClientMainPathGenerator client_paths;

    protected string default_rejestr = string.Empty;

    /// <summary>
    /// Ribbon groups built in CreateMenu; EnableDisableControls hides them in the logged-out state
    /// and shows them after login.
    /// </summary>
    private readonly List<RibbonPageGroup> _groups = new List<RibbonPageGroup>();
    protected ScanViewerSettings scanViewerSettings;

    /// <summary>
    /// Bank descriptions collected by DoWork; the set keeps each description once, and GetDosuments
    /// copies them sorted into the bank combo.
    /// </summary>
    private readonly HashSet<string> banks = new HashSet<string>();

    /// <summary>
    /// Passed to the eSzmal import dialog; filled with this customer's accounts in
    /// InitLoginParameters and reassigned from the full account query in DoWork.
    /// </summary>
    private List<BankAccount> bankAccounts;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource scanDataClassBindingSource;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit currencyItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nipItemEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEditItem;
    private DevExpress.XtraGrid.Columns.GridColumn colBank;
    private DevExpress.XtraGrid.Columns.GridColumn colDataDok;
    private DevExpress.XtraGrid.Columns.GridColumn colOkresOd;
    private DevExpress.XtraGrid.Columns.GridColumn colOkresDo;
    private DevExpress.XtraGrid.Columns.GridColumn colDataSkan;
    private DevExpress.XtraGrid.Columns.GridColumn colPath;
    private DevExpress.XtraGrid.Columns.GridColumn colStatusKnt;
    private DevExpress.XtraGrid.Columns.GridColumn colNrKonta;
    private DevExpress.XtraGrid.Columns.GridColumn colNrDokument;
    private DevExpress.XtraGrid.Columns.GridColumn colSaldoKoncowe;
    private DevExpress.XtraGrid.Columns.GridColumn colImport;
    private DevExpress.XtraLayout.LayoutControl layoutControl2;
    private DevExpress.XtraEditors.PictureEdit pictureEdit1;
    private DevExpress.XtraEditors.LabelControl statusLabel;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    protected System.Windows.Forms.Timer infoTimer;
    private System.ComponentModel.BackgroundWorker updateWorker;
    private System.Windows.Forms.OpenFileDialog openDocumentsDialog;
    private DevExpress.XtraBars.BarStaticItem loginStatuaLabel;
    private DevExpress.XtraBars.BarButtonItem czaspracyLabel;
    private DevExpress.XtraBars.BarButtonItem barButtonItem6;
    protected DevExpress.Utils.ImageCollection menuIcons;
    private DevExpress.XtraGrid.Columns.GridColumn colSaldoPocz;
    private DevExpress.XtraEditors.DateEdit okresOdDateEdit;
    private DevExpress.XtraEditors.DateEdit okresDoDateEdit;
    private DevExpress.XtraLayout.LayoutControlItem okresOdControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem okresDoControlItem2;
    private DevExpress.XtraEditors.SimpleButton getDocButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private System.Windows.Forms.FolderBrowserDialog saveFileBrowserDialog1;
    private DevExpress.XtraEditors.ComboBoxEdit kontoComboBoxEdit;
    private DevExpress.XtraEditors.ComboBoxEdit bankComboBoxEdit;
    private DevExpress.XtraLayout.LayoutControlItem kontoControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem bankControlItem7;
    private DevExpress.XtraEditors.SimpleButton filtrujButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraEditors.RadioGroup typFilterGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    

    #region costructors


    /// <summary>
    /// Loads the FK settings into the shared ContextApp before any login, and hides the
    /// filter/status panel until it is needed.
    /// </summary>
    public ScanPanelWyciagAccount()
    {
        InitializeComponent();
        // ContextApp.SETTING_FK is replaced and reloaded each time a panel of this type is
        // constructed.
        ContextApp.SETTING_FK = new Setting();
        ContextApp.SETTING_FK.Load();

        scanViewerSettings = new ScanViewerSettings();
        

        groupControl1.Visible = false;
    }




    #endregion


    #region Menu



    /// <summary>
    /// Adds a processing group (load statement file, OCR start, eSzmal import) and a tools group
    /// (open client folder) to the ribbon, then starts in the logged-out state.
    /// </summary>
    public override void CreateMenu(string name)
    {
        base.CreateMenu(name);
  
        CreateMenuItems();
        var docPage = CreateGroup(Langs.Scan.Przetwarzanie);
        CreateButtonItem(Langs.Scan.WczytajPlikWyciagu, docPage, 6, CopyFileItem_ItemClick);

        var btnStartOcr = CreateButtonItem(Langs.Scan.OcrStart, docPage, 5, StartOcrItem_ItemClick);
        CreateButtonItem(Langs.Scan.ImportESzmal, docPage, 59, EmSzmal_ItemClick);

        var toolsPage = CreateGroup(Langs.Scan.Narzedzia);
        CreateButtonItem(Langs.Scan.OtworzKatalogKlienta, toolsPage, 7, OpenClientDirItem_ItemClick);

        // Registering the groups here is what lets EnableDisableControls toggle their visibility
        // later.
        _groups.AddRange(new List<RibbonPageGroup> { docPage, toolsPage });


        // Passing true means logged out: the grid is detached and the new groups stay hidden until
        // InitLoginParameters passes false.
        EnableDisableControls(true);

        // The FKFree licence keeps the OCR button visible but disabled.
        if (Context.Licencja.TypLicencji == LicenseType.FKFree)
            btnStartOcr.Enabled = false;
    }


    /// <summary>
    /// Builds the row context-menu items that MainView_PopupMenuShowing adds for data rows; virtual
    /// so a subclass can replace the list.
    /// </summary>
    protected virtual void CreateMenuItems()
    {
        menu_items = new List<DXMenuItem>
        {
            new DXMenuItem(Langs.Scan.UsunZaznaczone, UsunZaznaczoneToolStripMenuItem_Click, menuIcons.Images[4]),
        };
    }

    #endregion

    #region LoadControls

    /// <summary>
    /// Turns on the grid footer and then starts the FK login, so the panel loads its data only
    /// after a successful login.
    /// </summary>
    protected override void LoadData()
    {
        base.LoadData();

        mainView.OptionsView.ShowFooter = true;
        
        LoginFK();
    }

    protected override void OnShownModule()
    {
        base.OnShownModule();
    }

    public override void AfterLoad()
    {
        base.AfterLoad();
    }



    /// <summary>
    /// After the base handling, a confirmed firm change re-runs InitLoginParameters with the dates
    /// currently in the editors; both editors must hold DateTime values or the casts throw.
    /// </summary>
    protected override void ChangeFirm()
    {
        base.ChangeFirm();
        var changeFirmDialog = new ChangeFirmDialog(program, false);
        changeFirmDialog.Context = Context;
        if (changeFirmDialog.ShowDialog() == DialogResult.OK)
        {
            InitLoginParameters((DateTime)okresOdDateEdit.EditValue, (DateTime)okresDoDateEdit.EditValue, program);
        }

    }



    /// <summary>
    /// The flag is inverted with respect to the ribbon groups: true clears the grid source and
    /// hides the groups, false leaves the grid alone and shows them.
    /// </summary>
    protected override void EnableDisableControls(bool enable)
    {

        base.EnableDisableControls(enable);

       if (enable)
            mainGrid.DataSource = null;
        _groups.ForEach(q => q.Visible = !enable);
    }

    /// <summary>
    /// A negative focused handle means no data row is focused, so null is returned.
    /// </summary>
    protected ScanAccountsDataClass GetSelectedRow()
    {
        if (mainView.FocusedRowHandle > -1)
            return (mainView.GetFocusedRow() as ScanAccountsDataClass);
        return null;
    }

    #endregion




    #region events

    /// <summary>
    /// Empty hook called on Enter and on a left double click of a data row; subclasses override it
    /// to open the statement.
    /// </summary>
    protected virtual void EditWyciag()
    {
    }

 

    private void BtnGetDok_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        GetDosuments();
    }

    private void StartOcrItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        StartOcrWB();
    }


    /// <summary>
    /// Reloads the customer from the database before reloading the list, so the query uses current
    /// customer data; errors from the reload are shown rather than thrown.
    /// </summary>
    void StartOcrWB()
    {
        
        Context.DbSession.Refresh(customer);
        try
        {
            GetDosuments();
        }
        catch (Exception e)
        {
            CommonDialogs.MessageBoxError(e);
        }

    }




    /// <summary>
    /// The button Tag holds a string such as "false" that Convert.ToBoolean parses into the scan
    /// mode; an item without a Tag does nothing.
    /// </summary>
    private void ItemScan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (e.Item.Tag == null) return;

        var scanning = new MainScanning(customer, Context);
        scanning.Scan(Convert.ToBoolean(e.Item.Tag));
    }


    /// <summary>
    /// Copies a client file with the "_WB" suffix through ClientFileWrapper, then runs the same
    /// reload as the OCR button.
    /// </summary>
    private void CopyFileItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        ClientFileWrapper.CopyFile(Context, customer, true, false, -1, false, "_WB", true);
        
        StartOcrWB();
    }

    /// <summary>
    /// Hands the current bankAccounts list to the import dialog; any exception while building or
    /// showing it is reported in a message box.
    /// </summary>
    private void EmSzmal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        try
        {
            var dialog = new EmSzmalImportDialog(customer, bankAccounts, Context);
            dialog.ShowDialog();
        }
        catch (Exception exception)
        {
            CommonDialogs.MessageBoxError(exception);
        }
    }

    /// <summary>
    /// Opens the customer's statement document folder in the shell when it exists, otherwise shows
    /// a message with the missing path.
    /// </summary>
    private void OpenClientDirItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (customer == null) return;

        var path = new ClientMainPathGenerator(customer);

        if (Directory.Exists(path.WyciagPath.DocumentPath))
        {
            Process.Start(path.WyciagPath.DocumentPath);
            return;
        }

        CommonDialogs.MessageBoxError(string.Format(MainLang.no_directory, path.WyciagPath.DocumentPath));
    }

    #endregion

    #region grid-events

    /// <summary>
    ///  Zwraca listę wierszy
    /// </summary>
    /// <returns></returns>
    protected List<ScanAccountsDataClass> GetSelectedRows()
    {
        // Checked rows take priority; only when none are checked does the focused row count, and
        // with neither the list is empty.
        var docsList = new List<ScanAccountsDataClass>();
        if( mainView.SelectedRowsCount>0)
            foreach (var row in mainView.GetSelectedRows())
            {
                docsList.Add(mainView.GetRow(row) as ScanAccountsDataClass);
            }
        else if (mainView.FocusedRowHandle > -1)
            docsList.Add(mainView.GetFocusedRow() as ScanAccountsDataClass); 
        return docsList;
    }

    private void SelectFocusedRow()
    {
        mainView.SelectRow(mainView.FocusedRowHandle);
    }

    /// <summary>
    /// Selecting the focused row first means a row that is only focused still counts as selected
    /// for the delete.
    /// </summary>
    private void DeleteRekords()
    {
        try
        {
            SelectFocusedRow();
            if (mainView.SelectedRowsCount < 1)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_row_delete);
                return;
            }

            // Answering No leaves the grid and database untouched.
            if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest) == DialogResult.No) return;

            var data = scanDataClassBindingSource.List.Cast<ScanAccountsDataClass>().ToList();

            // Handles are captured before the loop below unselects rows, because unselecting would
            // otherwise empty the selection being tested.
            var selectedRows = mainView.GetSelectedRows();

            var deleteRows = new List<ScanAccountsDataClass>();

            foreach (var rowHandle in selectedRows)
            {
                deleteRows.Add(mainView.GetRow(rowHandle) as ScanAccountsDataClass);
            }

            using (var tr = Context.DbSession.BeginTransaction())
            {
                foreach (var row in deleteRows)
                {
                }

                tr.Commit();
            }

            // Walking from the last handle down keeps the remaining handles valid: with rows 1 and
            // 3 selected, row 3 is deleted first, so row 1 has not shifted when it is reached.
            for (var i = mainView.RowCount - 1; i >= 0; i--)
            {
                mainView.UnselectRow(i);
                if (selectedRows.Contains(i))
                    mainView.DeleteRow(i);
            }
            mainView.RefreshData();

            CommonDialogs.MessageBoxInfo(MainLang.rows_delete);

        }
        catch (Exception e)
        {
            CommonDialogs.MessageBoxError(e);
        }
    }

    #endregion

    #region methods

    private void UpdateWorker_DoWork(object sender, DoWorkEventArgs e)
    {

    }


    /// <summary>
    /// Enter opens the focused statement through the EditWyciag hook; other keys are ignored.
    /// </summary>
    private void MainView_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Return) return;

        if (mainView.FocusedRowHandle > -1)
            EditWyciag();
    }


    /// <summary>
    /// Reads the corrected JSON when WyciagPopJson is set and falls back to WyciagJson otherwise.
    /// </summary>
    protected ScanAccountsDataClass GetScanData(DaneWyciag dw)
    {
        var wyciagDane = dw.WyciagPopJson == null
            ? WyciagBankowy.DeserializeObject( dw.WyciagJson)
            : WyciagBankowy.DeserializeObject(dw.WyciagPopJson);

        BankImport wyciagImport = null;
        // A statement without BankImportId has not been imported yet, so CreateImport builds and
        // saves the import; later loads fetch the saved import by ID instead.
        if (!dw.BankImportId.HasValue)
        {
            wyciagImport = CreateImport(dw, wyciagDane);
        }
        else
        {
            wyciagImport = Context.DbSession
                .Query<BankImport>()
                .Where(x => x.ID == dw.BankImportId)
                .FirstOrDefault();
        }
        
        var scan = new ScanAccountsDataClass();

        return scan;
    }

    /// <summary>
    /// Everything in one transaction: find or create the account, build the import and its
    /// transactions, save them and link the statement row to the import; a failure before Commit
    /// leaves nothing committed.
    /// </summary>
    private BankImport CreateImport(DaneWyciag dw,WyciagBankowy wyciagDane)
    {
        var accountNo = wyciagDane.NrKontaWlasciciela;

        using (var tr = Context.DbSession.BeginTransaction())
        {
            // Spaces are stripped before comparing, so "12 3456 7890" in the JSON matches a stored
            // number "1234567890".
            var account = Context.DbSession.Query<BankAccount>().FirstOrDefault(x => x.Number == accountNo.Replace(" ", ""));

            if (account == null)
            {
                // A new account is created for the current customer, using the statement's
                // currency and the scan date as its last transaction fetch.
                account = new BankAccount
                {
                    Number = accountNo.Replace(" ", ""),
                    CreatedOn = DateTime.Now,
                    Kontrahent = customer,
                    Currency = wyciagDane.Waluta,
                    LastGetTransaction = dw.DataSkanowania,
                    Active = true,
                    
                };
                // The display name is the bank's description attribute, falling back to the enum
                // name when the description is empty.
                account.Name = account.Bank.DescriptionAttr();
                if(string.IsNullOrEmpty(account.Name))
                    account.Name = account.Bank.ToString();

                Context.DbSession.Save(account);
            }


            var bankImport = new BankImport
            {
                Account = account,
                DaneWyciag = dw,
                CreatedOn = DateTime.Now,
                PeriodFrom = wyciagDane.Okres.OkresOd,
                PeriodTo = wyciagDane.Okres.OkresDo,
                PersonImport = dw.OsobaSkanujaca,
                SaldoPoczatkowe = wyciagDane.SaldoPoczatkowe,
                SaldoKoncowe = wyciagDane.SaldoKoncowe,
                NrWyciagu=wyciagDane.NrWyciagu,
                Transakcje = new List<BankTransaction>()
            };

            // Keyed by the hash that becomes part of RefNumber; the dictionary rejects duplicate
            // keys, which is why a repeated hash is altered before Add.
            var dicHash = new Dictionary<int, BankTransaction>();

            for (var i = 0; i < wyciagDane.Pozycje.Count; i++)
            {
                var transaction = CreateTransaction(wyciagDane.Pozycje[i]);
                transaction.Account = account;
                transaction.GroupImport = bankImport;

                // The key text joins booking date (yyMMdd), type, amount, balance, partner account
                // and description, for example a date prefix followed by "PRZELEW/100/250/…/opis".
                var hashSource = $"{transaction.BookingDate:yyMMdd}{transaction.Typ}/{transaction.Amount}/{transaction.Balance}/{transaction.PartnerAccountNo}/{transaction.Description}";
                var hash = hashSource.GetHashCode();
                if (dicHash.ContainsKey(hash))
                {
                    // Two identical items at positions 2 and 5 give the same text; the second gets
                    // "5" appended and is hashed again, so both are kept.
                    hashSource += i.ToString();
                    hash = hashSource.GetHashCode();
                }
                // RefNumber replaces the value copied from the item in CreateTransaction and has
                // the form statement ID / statement number / hash.
                transaction.RefNumber = $"{dw.ID}/{bankImport.NrWyciagu}/{hash}";

                dicHash.Add(hash, transaction);
            }

            // Only the transactions stored in the dictionary become the import's transaction list.
            bankImport.Transakcje = dicHash.Values.ToList();

            Context.DbSession.Save(bankImport);

            // The import ID is read after Save so the statement row points at the stored import
            // and is not imported again next time.
            dw.BankImportId = bankImport.ID;
            Context.DbSession.Update(dw);
            tr.Commit();

            return bankImport;
        }

    }

    /// <summary>
    /// Maps one parsed statement item onto a transaction; Account, GroupImport and the final
    /// RefNumber are filled in by CreateImport.
    /// </summary>
    private BankTransaction CreateTransaction(Pozycja pozycja)
    {
      var transaction =   new BankTransaction
        {
            Amount = pozycja.Kwota,
            Balance = pozycja.KwotaPo,
            BookingDate = pozycja.DataKsiegowania,
            OperationDate = pozycja.DataOperacji,
            Description =pozycja.Opis,
            PartnerAccountNo = pozycja.NrKontaKontrahenta,
            PartnerName = pozycja.NazwaKontrahenta,
            PartnerAddress = pozycja.AdresKontrahenta,
            Typ = pozycja.TypOperacji,
            
            RefNumber = pozycja.NrTransakcji,

        };

        // Type text longer than 100 characters is cut to its first 100, so a 130-character type
        // keeps characters 0–99; a null type is left as is.
        if ((transaction.Typ != null) && (transaction.Typ.Length > 100))
            transaction.Typ = transaction.Typ.Substring(0, 100);

        return transaction;
    }

    /// <summary>
    /// Clears the grid filter and rows, loads everything through DoWork in a modal progress dialog,
    /// then rebinds the grid and rebuilds the bank combo.
    /// </summary>
    protected void GetDosuments()
    {
        try
        {

            mainView.ActiveFilterCriteria = null;
            scanDataClassBindingSource.Clear();


            using (var d = new ProgressDialog(DoWork, Langs.Scan.DocWaitDownload))
            {
                d.ShowDialog();
            }

            // The count is taken after DoWork, so it shows how many rows were added in this load.
            SetStatusLab(Langs.Scan.DokumentowNaLiscie + " " + scanDataClassBindingSource.Count);

            // The grid is rebound on its own thread when this runs off the UI thread.
            if (mainGrid.InvokeRequired)
            {
                mainGrid.Invoke(new MethodInvoker(() => mainGrid.DataSource = scanDataClassBindingSource));
            }
            else
            {
                mainGrid.DataSource = scanDataClassBindingSource;
            }


            bankComboBoxEdit.Properties.Items.Clear();
            // "Wszystkie" is inserted first so that index 0 means all banks, which FilterData
            // treats as no bank filter.
            bankComboBoxEdit.Properties.Items.Add("Wszystkie");
            bankComboBoxEdit.Properties.Items.AddRange(banks.OrderBy(x => x).ToList());
        }
        catch (Exception e)
        {
            CommonDialogs.MessageBoxError(e);
        }
    }

    /// <summary>
    /// Runs inside the progress dialog, which is why row adds and label updates go through the
    /// Invoke helpers below; a null progress just skips reporting.
    /// </summary>
    private void DoWork(IProgress<ProgressItem> progress)
    {
        if (progress != null) progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = Langs.Scan.ZaczynamDzialanie });

        Cursor.Current = Cursors.WaitCursor;




        if (customer == null)
            return;

        // Only the date parts are compared, and both editors must hold DateTime values for the
        // casts to succeed.
        var data_od = ((DateTime) okresOdDateEdit.EditValue).Date;
        var data_do = ((DateTime) okresDoDateEdit.EditValue).Date;

        // A statement is listed only when its whole period lies inside the chosen range; one that
        // starts inside the range but ends after its end date is left out.
        var daneWyciag = Context.DbSession.Query<DaneWyciag>().Where(r =>
                r.OkresOd.Value.Date >= data_od.Date && r.OkresDo.Value.Date <= data_do.Date && r.Kontrahent.ID == customer.ID)
            .ToList();


        // The maximum is the statement count, matching the 1-based step values reported in the
        // loop.
        if (progress != null)
            progress.Report(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = daneWyciag.Count });


        for (var i = 0; i < daneWyciag.Count; i++)
        {
            if (progress != null)
                progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i + 1, Label = string.Format(Langs.Scan.PobieranieDokLokalnie, i + 1, daneWyciag.Count) });

            // Statements without JSON are skipped, so they never reach GetScanData or the grid.
            if (string.IsNullOrEmpty(daneWyciag[i].WyciagJson)) continue;


            var sdc = GetScanData(daneWyciag[i]);
            AddToSource(sdc);
            banks.Add(sdc.Konto.Bank.DescriptionAttr());
        }



        bankAccounts = Context.DbSession.Query<BankAccount>().ToList();



        if (progress != null)
            progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = Langs.Scan.PobieranieZBazyMeltalix });


        Thread.Sleep(200);
    }

    /// <summary>
    /// Writes the status text directly on the UI thread and through Invoke from any other thread.
    /// </summary>
    private void SetStatusLab(string v)
    {
        if (statusLabel.InvokeRequired)
        {
            statusLabel.Invoke(new MethodInvoker(() => { statusLabel.Text = v; }));
        }
        else
        {
            statusLabel.Text = v;
        }
    }

    /// <summary>
    /// Adds the row directly on the UI thread and through Invoke from any other thread, because the
    /// binding source feeds the grid.
    /// </summary>
    private void AddToSource(ScanAccountsDataClass sdc)
    {
        if (mainGrid.InvokeRequired)
        {
            mainGrid.Invoke(new MethodInvoker(() => scanDataClassBindingSource.Add(sdc)));
        }
        else
        {
            scanDataClassBindingSource.Add(sdc);
        }
    }

    #endregion



    /// <summary>
    /// Negative handles belong to non-data rows and are ignored; only a left double click opens the
    /// statement.
    /// </summary>
    private void MainView_RowClick(object sender, RowClickEventArgs e)
    {
        if (e.RowHandle < 0) return;

        if (e.Clicks == 2 && e.Button == MouseButtons.Left)
        {
            EditWyciag();
        }
    }

    /// <summary>
    /// The order matters: the customer must be found before paths and accounts are built, and
    /// controls are switched to the logged-in state before GetDosuments so the grid is not detached
    /// after loading.
    /// </summary>
    protected void InitLoginParameters(DateTime skanOd, DateTime skanDo, IProgramFKClass program)
    {
        this.program = program;

        // The customer is matched by comparing its OptimaLogin with the FK firm name; with no
        // match the user is told and the session is logged out.
        customer = DataLoaders.LoadKontrahenci(Context.DbSession, true)
            .FirstOrDefault(k => k.OptimaLogin == program.Firma.NazwaProgramFK);
        if (customer == null)
        {
            CommonDialogs.MessageBoxInfo(MainLang.customer_no_database);
            LogoutFk();
            return;
        }

        client_paths = new ClientMainPathGenerator(customer);


        bankAccounts = Context.DbSession.Query<BankAccount>().Where(x => x.Kontrahent == customer).ToList();


        // The timer ticks every 1000 ms while logged in; LogoutFk stops it.
        infoTimer.Start();

        okresOdDateEdit.EditValue = skanOd;
        okresDoDateEdit.EditValue = skanDo;


        EnableDisableControls(false);
        GetDosuments();

        loginStatuaLabel.Caption = Langs.Scan.Firma + " " + program.Firma.NazwaProgramFK + " [NIP: " + program.Firma.NIP + "]";

       // Shown last, after the list and status caption are in place.
       GetClientErrors();
    }

    private void TwainScanItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        GetDosuments();
    }

    private void WiaScanItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        GetDosuments();
    }

    protected virtual void SelectAll()
    {
        mainView.SelectAll();
    }

    /// <summary>
    /// Ctrl+A selects every row and F12 reloads the list; the key is still passed to the base
    /// handler afterwards.
    /// </summary>
    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
    {
        if (keyData == (Keys.Control | Keys.A))
            SelectAll();
        else if (keyData == Keys.F12)
            GetDosuments();
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void UsunZaznaczoneToolStripMenuItem_Click(object sender, EventArgs e)
    {
        DeleteRekords();
    }

    /// <summary>
    /// The errors dialog is only shown when its Show_Form flag says there is something to show.
    /// </summary>
    private void GetClientErrors()
    {
        var dlg = new ClientErrorsDialog(customer);
        dlg.Context = Context;
        if (dlg.Show_Form)
            dlg.ShowDialog();
    }

    #region menu

    /// <summary>
    /// Right-clicking a row first focuses it, so the menu actions work on that row; clicks outside
    /// data rows add no items.
    /// </summary>
    private void MainView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        if (e.HitInfo.InRow)
        {
            (sender as GridView).FocusedRowHandle = e.HitInfo.RowHandle;
            var row = mainView.GetRow(e.HitInfo.RowHandle);
            if (row == null) return;

            for (var i = 0; i < menu_items.Count; i++)
            {
                e.Menu.Items.Add(menu_items[i]);
                
            }
        }

    }

    #endregion

    /// <summary>
    /// A null result means the login was not completed, so the panel stays logged out; otherwise
    /// the returned program and dates start the session.
    /// </summary>
    protected override void LoginFK()
    {
        base.LoginFK();

        var result = LoginFkCore.LoginFkWithModules(new LoginParams(Context,false,true)
        {
            HelpUrl = "https://help.example/wiedza/wyciagi-bankowe/"
        });

        if (result == null) return;

        program = result.ProgramFK;

        InitLoginParameters(result.DataOd, result.DataDo, program);
        LoginFkSuccess();
    }

    /// <summary>
    /// Clears the customer, rows and grid source and returns to the logged-out state; captions,
    /// program logout and worker cancellation run only while a program is set.
    /// </summary>
    protected override void LogoutFk()
    {
        base.LogoutFk();
        infoTimer.Stop();
        customer = null;

        scanDataClassBindingSource.Clear();
        mainGrid.DataSource = null;

        EnableDisableControls(true);

        if (program == null) return;

        program.Wyloguj();
        program = null;

        loginStatuaLabel.Caption = Langs.Scan.ZalogujDoFK;

        czaspracyLabel.Caption = Langs.Scan.CzasPracy + " ------";

        if (updateWorker.IsBusy) updateWorker.CancelAsync();
    }

    private void GetButton1_Click(object sender, EventArgs e)
    {
        GetDosuments();
    }


    #region InitializeComponent

    private void FiltrButton1_Click(object sender, EventArgs e)
    {
        FilterData();
    }

    /// <summary>
    /// Builds grid criteria from the two combos, where index 0 ("Wszystkie") means no condition for
    /// that combo.
    /// </summary>
    private void FilterData()
    {
        BinaryOperator filterBank = null;
        if (bankComboBoxEdit.SelectedIndex > 0)
        {
            // The selected item is a bank description string. It is matched against the
            // description of each BankEnum value.
            var selectedBank = bankComboBoxEdit.SelectedItem.ToString();
            // The chosen text is mapped back to the bank enum by its description; if none matches,
            // FirstOrDefault yields the enum's default value.
            var bank = Enum.GetValues(typeof(BankEnum)).Cast<BankEnum>()
                .FirstOrDefault(b => b.DescriptionAttr() == selectedBank);
            // The property path must match the colBank field name so the criteria apply to the
            // bound rows.
            filterBank = new BinaryOperator("Import.Account.Bank", (int) (bank), BinaryOperatorType.Equal);
        }

        BinaryOperator filterKonto = null;
        if (kontoComboBoxEdit.SelectedIndex > 0)
        {
            filterKonto = new BinaryOperator("Import.Account.Number", kontoComboBoxEdit.SelectedItem,
                BinaryOperatorType.Equal);
        }

        // With no condition the filter is removed; otherwise GroupOperator joins the present
        // conditions with AND.
        mainView.ActiveFilterCriteria =
            (filterKonto == null && filterBank == null)
                ? null
                : new GroupOperator(filterBank, filterKonto);
    }


    #endregion

    private void MainView_RowStyle(object sender, RowStyleEventArgs e)
    {
    }

    /// <summary>
    /// Disposes the designer container holding the binding source, timer and image collection
    /// before the base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout of the filter panel, columns, editors and status bar; it ends by calling
    /// InitializeMainGrid so the grid is configured after every column exists.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanPanelWyciagAccount));
        components = new System.ComponentModel.Container();
        DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
        colStatusKnt = new DevExpress.XtraGrid.Columns.GridColumn();
        scanDataClassBindingSource = new System.Windows.Forms.BindingSource(components);
        colBank = new DevExpress.XtraGrid.Columns.GridColumn();
        colDataDok = new DevExpress.XtraGrid.Columns.GridColumn();
        colOkresOd = new DevExpress.XtraGrid.Columns.GridColumn();
        colOkresDo = new DevExpress.XtraGrid.Columns.GridColumn();
        colSaldoPocz = new DevExpress.XtraGrid.Columns.GridColumn();
        colNrKonta = new DevExpress.XtraGrid.Columns.GridColumn();
        colNrDokument = new DevExpress.XtraGrid.Columns.GridColumn();
        colSaldoKoncowe = new DevExpress.XtraGrid.Columns.GridColumn();
        colImport = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
        nipItemEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colPath = new DevExpress.XtraGrid.Columns.GridColumn();
        colDataSkan = new DevExpress.XtraGrid.Columns.GridColumn();
        currencyItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        dateEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
        pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
        statusLabel = new DevExpress.XtraEditors.LabelControl();
        okresOdDateEdit = new DevExpress.XtraEditors.DateEdit();
        okresDoDateEdit = new DevExpress.XtraEditors.DateEdit();
        getDocButton = new DevExpress.XtraEditors.SimpleButton();
        menuIcons = new DevExpress.Utils.ImageCollection(components);
        kontoComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        bankComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        filtrujButton = new DevExpress.XtraEditors.SimpleButton();
        typFilterGroup = new DevExpress.XtraEditors.RadioGroup();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        okresDoControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        kontoControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        bankControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        okresOdControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        infoTimer = new System.Windows.Forms.Timer(components);
        updateWorker = new System.ComponentModel.BackgroundWorker();
        openDocumentsDialog = new System.Windows.Forms.OpenFileDialog();
        barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
        loginStatuaLabel = new DevExpress.XtraBars.BarStaticItem();
        czaspracyLabel = new DevExpress.XtraBars.BarButtonItem();
        saveFileBrowserDialog1 = new FolderBrowserDialog();
        ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
        groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(ribbon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(scanDataClassBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(currencyItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditItem.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemTimeEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(nipItemEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControl2)).BeginInit();
        layoutControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(pictureEdit1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(okresOdDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(okresOdDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(okresDoDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(okresDoDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(menuIcons)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(kontoComboBoxEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bankComboBoxEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(typFilterGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(okresDoControlItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(kontoControlItem6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bankControlItem7)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(okresOdControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
        SuspendLayout();
        // 
        // groupControl1
        // 
        groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        groupControl1.AppearanceCaption.Options.UseFont = true;
        groupControl1.CaptionImageOptions.Image = (System.Drawing.Image)resources.GetObject("groupControl1.CaptionImageOptions.Image");
        groupControl1.Controls.Add(layoutControl2);
        groupControl1.Location = new System.Drawing.Point(12, 348);
        groupControl1.Size = new System.Drawing.Size(1112, 89);
        groupControl1.TabIndex = 2;
        // 
        // ribbonStatusBar
        // 
        ribbonStatusBar.ItemLinks.Add(loginStatuaLabel);
        ribbonStatusBar.ItemLinks.Add(czaspracyLabel);
        ribbonStatusBar.Location = new System.Drawing.Point(0, 617);
        ribbonStatusBar.Size = new System.Drawing.Size(1136, 24);

        // 
        // ribbon
        // 
        ribbon.ExpandCollapseItem.Id = 0;
        ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { loginStatuaLabel, czaspracyLabel  });
        ribbon.MaxItemId = 3;
        ribbon.SearchEditItem.Alignment = BarItemLinkAlignment.Left;
        ribbon.SearchEditItem.EditWidth = 150;
        ribbon.SearchEditItem.Id = -5000;
        ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        ribbon.Size = new System.Drawing.Size(1136, 168);
        ribbon.Toolbar.ShowCustomizeItem = false;
        // 
        // splashScreenManager
        //
        splashScreenManager.ClosingDelay = 500;
        // 
        // colStatusKnt
        // 
        colStatusKnt.Name = "colStatusKnt";
        // 
        // scanDataClassBindingSource
        // 
        scanDataClassBindingSource.DataSource = typeof(ScanAccountsDataClass);
        // 
        // colBank
        // 
        colBank.Caption = "Bank";
        colBank.ColumnEdit = currencyItem;
        colBank.FieldName = "Import.Account.Bank";
        colBank.Name = "colBank";
        colBank.OptionsColumn.AllowEdit = false;
        colBank.OptionsColumn.ReadOnly = true;
        colBank.Visible = true;
        colBank.VisibleIndex = 8;
        colBank.Width = 90;
        // 
        // currencyItem
        // 
        currencyItem.AutoHeight = false;
        currencyItem.Name = "currencyItem";
        // 
        // colDataDok
        // 
        colDataDok.Name = "colDataDok";
        // 
        // colOkresOd
        // 
        colOkresOd.Caption = "Okres od";
        colOkresOd.ColumnEdit = dateEditItem;
        colOkresOd.FieldName = "Import.PeriodFrom";
        colOkresOd.Name = "colOkresOd";
        colOkresOd.OptionsColumn.AllowEdit = false;
        colOkresOd.OptionsColumn.ReadOnly = true;
        colOkresOd.Visible = true;
        colOkresOd.VisibleIndex = 1;
        colOkresOd.Width = 90;
        // 
        // colOkresDo
        // 
        colOkresDo.Caption = "Okres do";
        colOkresDo.ColumnEdit = dateEditItem;
        colOkresDo.FieldName = "Import.PeriodTo";
        colOkresDo.Name = "colOkresDo";
        colOkresDo.OptionsColumn.AllowEdit = false;
        colOkresDo.OptionsColumn.ReadOnly = true;
        colOkresDo.Visible = true;
        colOkresDo.VisibleIndex = 2;
        colOkresDo.Width = 90;
        // 
        // colSaldoPocz
        // 
        colSaldoPocz.Caption = "Saldo początkowe";
        colSaldoPocz.ColumnEdit = currencyItem;
        colSaldoPocz.FieldName = "SaldoPoczatkowe";
        colSaldoPocz.Name = "colSaldoPocz";
        colSaldoPocz.OptionsColumn.AllowEdit = false;
        colSaldoPocz.OptionsColumn.ReadOnly = true;
        colSaldoPocz.Visible = true;
        colSaldoPocz.VisibleIndex = 4;
        colSaldoPocz.Width = 84;
        // 
        // colNrKonta
        // 
        colNrKonta.Caption = "Numer konta";
        colNrKonta.ColumnEdit = currencyItem;
        colNrKonta.FieldName = "NumerKonta";
        colNrKonta.Name = "colNrKonta";
        colNrKonta.OptionsColumn.AllowEdit = false;
        colNrKonta.OptionsColumn.ReadOnly = true;
        colNrKonta.Visible = true;
        colNrKonta.VisibleIndex = 6;
        colNrKonta.Width = 84;
        // 
        // colNrDokument
        // 
        colNrDokument.Caption = "Nr wyciągu";
        colNrDokument.ColumnEdit = currencyItem;
        colNrDokument.FieldName = "Import.NrWyciagu";
        colNrDokument.Name = "colNrDokument";
        colNrDokument.OptionsColumn.AllowEdit = false;
        colNrDokument.OptionsColumn.ReadOnly = true;
        colNrDokument.Visible = true;
        colNrDokument.VisibleIndex = 3;
        colNrDokument.Width = 84;
        // 
        // colSaldoKoncowe
        // 
        colSaldoKoncowe.Caption = "Saldo końcowe";
        colSaldoKoncowe.ColumnEdit = currencyItem;
        colSaldoKoncowe.FieldName = "SaldoKoncowe";
        colSaldoKoncowe.Name = "colSaldoKoncowe";
        colSaldoKoncowe.OptionsColumn.AllowEdit = false;
        colSaldoKoncowe.OptionsColumn.ReadOnly = true;
        colSaldoKoncowe.Visible = true;
        colSaldoKoncowe.VisibleIndex = 5;
        colSaldoKoncowe.Width = 84;
        // 
        // colImport
        // 
        colImport.Caption = "Import FK";
        colImport.FieldName = "Import.ImportFk";
        colImport.Name = "colImport";
        colImport.OptionsColumn.AllowEdit = false;
        colImport.OptionsColumn.ReadOnly = true;
        colImport.Visible = false;
        // 
        // repositoryItemTimeEdit1
        // 
        repositoryItemTimeEdit1.AutoHeight = false;
        repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        repositoryItemTimeEdit1.Mask.EditMask = "mm:ss";
        repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat = true;
        repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
        // 
        // nipItemEdit
        // 
        nipItemEdit.AutoHeight = false;
        nipItemEdit.Name = "nipItemEdit";
        // 
        // colPath
        // 
        colPath.Caption = "Ścieżka do pliku";
        colPath.FieldName = "Import.DaneWyciag.PdfName";
        colPath.Name = "colPath";
        colPath.OptionsColumn.AllowEdit = false;
        colPath.OptionsColumn.ReadOnly = true;
        // 
        // colDataSkan
        // 
        colDataSkan.Caption = "Data wysłania";
        colDataSkan.DisplayFormat.FormatString = "dd-MM-yyyy";
        colDataSkan.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colDataSkan.FieldName = "DaneWyciag.DataSkanowania";
        colDataSkan.Name = "colDataSkan";
        colDataSkan.OptionsColumn.AllowEdit = false;
        colDataSkan.OptionsColumn.ReadOnly = true;
        colDataSkan.Visible = true;
        colDataSkan.VisibleIndex = 7;
        colDataSkan.Width = 89;
        // 
        // dateEditItem
        // 
        dateEditItem.AutoHeight = false;
        dateEditItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        dateEditItem.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        dateEditItem.Mask.EditMask = "dd-MM-yyyy";
        dateEditItem.Name = "dateEditItem";
        // 
        // layoutControl2
        // 
        layoutControl2.AutoScroll = false;
        layoutControl2.Controls.Add(pictureEdit1);
        layoutControl2.Controls.Add(statusLabel);
        layoutControl2.Controls.Add(okresOdDateEdit);
        layoutControl2.Controls.Add(okresDoDateEdit);
        layoutControl2.Controls.Add(getDocButton);
        layoutControl2.Controls.Add(kontoComboBoxEdit);
        layoutControl2.Controls.Add(bankComboBoxEdit);
        layoutControl2.Controls.Add(filtrujButton);
        layoutControl2.Controls.Add(typFilterGroup);
        layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutControl2.Location = new System.Drawing.Point(2, 23);
        layoutControl2.Name = "layoutControl2";
        layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1087, 96, 663, 695);
        layoutControl2.Root = layoutControlGroup1;
        layoutControl2.Size = new System.Drawing.Size(1108, 64);
        layoutControl2.TabIndex = 0;
        layoutControl2.Text = "layoutControl2";
        // 
        // pictureEdit1
        // 
        pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
        pictureEdit1.EditValue = Common.Scan.View.Properties.Resources.i_16x16_1;
        pictureEdit1.Location = new System.Drawing.Point(7, 43);
        pictureEdit1.Name = "pictureEdit1";
        pictureEdit1.Properties.AllowFocused = false;
        pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
        pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pictureEdit1.Properties.ReadOnly = true;
        pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        pictureEdit1.Properties.ShowMenu = false;
        pictureEdit1.Size = new System.Drawing.Size(20, 20);
        pictureEdit1.StyleController = layoutControl2;
        pictureEdit1.TabIndex = 24;
        pictureEdit1.ToolTip = "Informacje";
        // 
        // statusLabel
        // 
        statusLabel.Appearance.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        statusLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
        statusLabel.Appearance.Options.UseFont = true;
        statusLabel.Appearance.Options.UseForeColor = true;
        statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        statusLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        statusLabel.Location = new System.Drawing.Point(31, 43);
        statusLabel.Name = "statusLabel";
        statusLabel.Size = new System.Drawing.Size(1070, 16);
        statusLabel.StyleController = layoutControl2;
        statusLabel.TabIndex = 25;
        statusLabel.Text = "[Informacje]";
        // 
        // okresOdDateEdit
        // 
        okresOdDateEdit.EditValue = new System.DateTime(2020, 9, 22, 0, 0, 0, 0);
        okresOdDateEdit.Location = new System.Drawing.Point(209, 7);
        okresOdDateEdit.MaximumSize = new System.Drawing.Size(92, 24);
        okresOdDateEdit.MenuManager = ribbon;
        okresOdDateEdit.Name = "okresOdDateEdit";
        okresOdDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        okresOdDateEdit.Properties.Appearance.Options.UseFont = true;
        okresOdDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        okresOdDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        okresOdDateEdit.Size = new System.Drawing.Size(90, 24);
        okresOdDateEdit.StyleController = layoutControl2;
        okresOdDateEdit.TabIndex = 26;
        // 
        // okresDoDateEdit
        // 
        okresDoDateEdit.EditValue = null;
        okresDoDateEdit.Location = new System.Drawing.Point(325, 7);
        okresDoDateEdit.MaximumSize = new System.Drawing.Size(92, 24);
        okresDoDateEdit.MenuManager = ribbon;
        okresDoDateEdit.Name = "okresDoDateEdit";
        okresDoDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        okresDoDateEdit.Properties.Appearance.Options.UseFont = true;
        okresDoDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        okresDoDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        okresDoDateEdit.Size = new System.Drawing.Size(88, 24);
        okresDoDateEdit.StyleController = layoutControl2;
        okresDoDateEdit.TabIndex = 27;
        // 
        // getDocButton
        // 
        getDocButton.Appearance.Font = new System.Drawing.Font("Ubuntu", 8.25F);
        getDocButton.Appearance.Options.UseFont = true;
        getDocButton.ImageOptions.Image = Common.Scan.View.Properties.Resources.pobierz_wyciągi_16x16;
        getDocButton.ImageOptions.ImageIndex = 8;
        getDocButton.ImageOptions.ImageList = menuIcons;
        getDocButton.Location = new System.Drawing.Point(417, 7);
        getDocButton.MaximumSize = new System.Drawing.Size(106, 23);
        getDocButton.Name = "getDocButton";
        getDocButton.Size = new System.Drawing.Size(106, 23);
        getDocButton.StyleController = layoutControl2;
        getDocButton.TabIndex = 28;
        getDocButton.Text = "Pobierz wyciągi";
        getDocButton.Click += new System.EventHandler(GetButton1_Click);

        menuIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("menuIcons.ImageStream")));
        menuIcons.Images.SetKeyName(0, "bold_new16_łączenie.png");
        menuIcons.Images.SetKeyName(1, "otwórz plik dokumentu_.png");
        menuIcons.Images.SetKeyName(2, "kopiuj sciezke dok_.png");
        menuIcons.Images.SetKeyName(3, "przejdz do katalogu skanowania_.png");
        menuIcons.Images.SetKeyName(4, "usuń zaznaczone_.png");
        menuIcons.Images.SetKeyName(5, "wyslij dokument poczta_.png");
        menuIcons.Images.SetKeyName(6, "PrzeniesDoInnegoKlienta.png");
        menuIcons.Images.SetKeyName(7, "zapisz w wybranej lokalizacji.png");
        menuIcons.Images.SetKeyName(8, "drukuj zaznaczone__.png");
        menuIcons.Images.SetKeyName(9, "UsunPernamentnie.png");
        menuIcons.Images.SetKeyName(10, "dokument nieczytelny_.png");
        menuIcons.Images.SetKeyName(11, "bold_new_16_pobranie.png");
        menuIcons.Images.SetKeyName(12, "impotr dopr FK 16x16 v2.png");
        // 
        // kontoComboBoxEdit
        // 
        kontoComboBoxEdit.EditValue = "Wszystkie";
        kontoComboBoxEdit.Location = new System.Drawing.Point(613, 7);
        kontoComboBoxEdit.MenuManager = ribbon;
        kontoComboBoxEdit.Name = "kontoComboBoxEdit";
        kontoComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        kontoComboBoxEdit.Properties.Appearance.Options.UseFont = true;
        kontoComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        kontoComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Wszystkie"});
        kontoComboBoxEdit.Properties.NullText = "Wszystkie";
        kontoComboBoxEdit.Properties.PopupSizeable = true;
        kontoComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        kontoComboBoxEdit.Size = new System.Drawing.Size(167, 24);
        kontoComboBoxEdit.StyleController = layoutControl2;
        kontoComboBoxEdit.TabIndex = 29;
        // 
        // bankComboBoxEdit
        // 
        bankComboBoxEdit.Location = new System.Drawing.Point(825, 7);
        bankComboBoxEdit.MenuManager = ribbon;
        bankComboBoxEdit.Name = "bankComboBoxEdit";
        bankComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        bankComboBoxEdit.Properties.Appearance.Options.UseFont = true;
        bankComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        bankComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Wszystkie"});
        bankComboBoxEdit.Properties.NullText = "Wszystkie";
        bankComboBoxEdit.Size = new System.Drawing.Size(125, 24);
        bankComboBoxEdit.StyleController = layoutControl2;
        bankComboBoxEdit.TabIndex = 30;
        // 
        // filtrujButton
        // 
        filtrujButton.ImageOptions.Image = Common.Scan.View.Properties.Resources.Narzedzia_Statystyki_Filtruj;
        filtrujButton.Location = new System.Drawing.Point(954, 7);
        filtrujButton.Name = "filtrujButton";
        filtrujButton.Size = new System.Drawing.Size(147, 22);
        filtrujButton.StyleController = layoutControl2;
        filtrujButton.TabIndex = 31;
        filtrujButton.Text = "Filtruj";
        filtrujButton.Click += new System.EventHandler(FiltrButton1_Click);
        // 
        // typFilterGroup
        // 
        typFilterGroup.EditValue = ((byte)(0));
        typFilterGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        typFilterGroup.Location = new System.Drawing.Point(7, 7);
        typFilterGroup.MaximumSize = new System.Drawing.Size(179, 26);
        typFilterGroup.MenuManager = ribbon;
        typFilterGroup.Name = "typFilterGroup";
        typFilterGroup.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
        typFilterGroup.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        typFilterGroup.Properties.Appearance.Options.UseBackColor = true;
        typFilterGroup.Properties.Appearance.Options.UseFont = true;
        typFilterGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        typFilterGroup.Properties.Columns = 1;
        typFilterGroup.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
        typFilterGroup.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Left;
        typFilterGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem((object)((byte)(0)), "Data wysłania"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((object)((byte)(1)), "Okres")});
        typFilterGroup.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
        typFilterGroup.Size = new System.Drawing.Size(178, 26);
        typFilterGroup.StyleController = layoutControl2;
        typFilterGroup.TabIndex = 32;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            okresDoControlItem2,
            layoutControlItem5,
            kontoControlItem6,
            bankControlItem7,
            layoutControlItem1,
            emptySpaceItem1,
            layoutControlItem4,
            okresOdControlItem1,
            emptySpaceItem2,
            layoutControlItem3,
            layoutControlItem2});
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
        layoutControlGroup1.Size = new System.Drawing.Size(1108, 80);
        layoutControlGroup1.TextVisible = false;
        // 
        // okresDoControlItem2
        // 
        okresDoControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        okresDoControlItem2.AppearanceItemCaption.Options.UseFont = true;
        okresDoControlItem2.Control = okresDoDateEdit;
        okresDoControlItem2.CustomizationFormText = "do:";
        okresDoControlItem2.Location = new System.Drawing.Point(296, 0);
        okresDoControlItem2.MaxSize = new System.Drawing.Size(114, 28);
        okresDoControlItem2.MinSize = new System.Drawing.Size(50, 25);
        okresDoControlItem2.Name = "okresDoControlItem2";
        okresDoControlItem2.Size = new System.Drawing.Size(114, 36);
        okresDoControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        okresDoControlItem2.Text = "do:";
        okresDoControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        okresDoControlItem2.TextSize = new System.Drawing.Size(17, 16);
        okresDoControlItem2.TextToControlDistance = 5;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = getDocButton;
        layoutControlItem5.Location = new System.Drawing.Point(410, 0);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new System.Drawing.Size(110, 36);
        layoutControlItem5.Text = "Filtruj";
        layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
        layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem5.TextToControlDistance = 0;
        layoutControlItem5.TextVisible = false;
        // 
        // kontoControlItem6
        // 
        kontoControlItem6.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        kontoControlItem6.AppearanceItemCaption.Options.UseFont = true;
        kontoControlItem6.Control = kontoComboBoxEdit;
        kontoControlItem6.Location = new System.Drawing.Point(565, 0);
        kontoControlItem6.Name = "kontoControlItem6";
        kontoControlItem6.Size = new System.Drawing.Size(212, 36);
        kontoControlItem6.Text = "Konto:";
        kontoControlItem6.TextSize = new System.Drawing.Size(38, 16);
        // 
        // bankControlItem7
        // 
        bankControlItem7.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        bankControlItem7.AppearanceItemCaption.Options.UseFont = true;
        bankControlItem7.Control = bankComboBoxEdit;
        bankControlItem7.Location = new System.Drawing.Point(777, 0);
        bankControlItem7.Name = "bankControlItem7";
        bankControlItem7.Size = new System.Drawing.Size(170, 36);
        bankControlItem7.Text = "Bank:";
        bankControlItem7.TextSize = new System.Drawing.Size(38, 16);
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = filtrujButton;
        layoutControlItem1.Location = new System.Drawing.Point(947, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(151, 36);
        layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new System.Drawing.Point(520, 0);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new System.Drawing.Size(45, 36);
        emptySpaceItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = pictureEdit1;
        layoutControlItem4.Location = new System.Drawing.Point(0, 36);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new System.Drawing.Size(24, 24);
        layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem4.TextToControlDistance = 0;
        layoutControlItem4.TextVisible = false;
        // 
        // okresOdControlItem1
        // 
        okresOdControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        okresOdControlItem1.AppearanceItemCaption.Options.UseFont = true;
        okresOdControlItem1.Control = okresOdDateEdit;
        okresOdControlItem1.CustomizationFormText = "od: ";
        okresOdControlItem1.Location = new System.Drawing.Point(182, 0);
        okresOdControlItem1.Name = "okresOdControlItem1";
        okresOdControlItem1.Size = new System.Drawing.Size(114, 36);
        okresOdControlItem1.Text = "od: ";
        okresOdControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        okresOdControlItem1.TextSize = new System.Drawing.Size(20, 16);
        okresOdControlItem1.TextToControlDistance = 0;
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new System.Drawing.Point(0, 60);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new System.Drawing.Size(1098, 10);
        emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = statusLabel;
        layoutControlItem3.Location = new System.Drawing.Point(24, 36);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new System.Drawing.Size(1074, 24);
        layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
        layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem3.TextToControlDistance = 0;
        layoutControlItem3.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = typFilterGroup;
        layoutControlItem2.CustomizationFormText = "radiogrupControlItems";
        layoutControlItem2.Location = new System.Drawing.Point(0, 0);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new System.Drawing.Size(182, 36);
        layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
        layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem2.TextToControlDistance = 0;
        layoutControlItem2.TextVisible = false;
        // 
        // infoTimer
        // 
        infoTimer.Interval = 1000;
        // 
        // updateWorker
        // 
        updateWorker.WorkerSupportsCancellation = true;
        updateWorker.DoWork += UpdateWorker_DoWork;
        // 
        // openDocumentsDialog
        // 
        openDocumentsDialog.Filter = "Plik PDF(*pdf)|*.pdf|Plik grafiki|*.jpg; *.jpeg; *.tiff; *.tif; *.png";
        openDocumentsDialog.Multiselect = true;
        // 
        // barButtonItem6
        // 
        barButtonItem6.Caption = "Skan";
        barButtonItem6.Id = 5;
        barButtonItem6.Name = "barButtonItem6";
        barButtonItem6.Tag = "false";
        barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ItemScan_ItemClick);
        // 
        // loginStatuaLabel
        // 
        loginStatuaLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        loginStatuaLabel.Caption = "Zaloguj do FK";
        loginStatuaLabel.Id = 1;
        loginStatuaLabel.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.White;
        loginStatuaLabel.ItemAppearance.Disabled.Options.UseForeColor = true;
        loginStatuaLabel.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.White;
        loginStatuaLabel.ItemAppearance.Hovered.Options.UseForeColor = true;
        loginStatuaLabel.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
        loginStatuaLabel.ItemAppearance.Normal.Options.UseForeColor = true;
        loginStatuaLabel.Name = "loginStatuaLabel";
        // 
        // czaspracyLabel
        // 
        czaspracyLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        czaspracyLabel.Caption = "Czas pracy: ------";
        czaspracyLabel.Id = 2;
        czaspracyLabel.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.White;
        czaspracyLabel.ItemAppearance.Disabled.Options.UseForeColor = true;
        czaspracyLabel.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.White;
        czaspracyLabel.ItemAppearance.Hovered.Options.UseForeColor = true;
        czaspracyLabel.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
        czaspracyLabel.ItemAppearance.Normal.Options.UseForeColor = true;
        czaspracyLabel.Name = "czaspracyLabel";
        // 
        // ScanPanelWyciagAccount
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1136, 641);
        IconOptions.ShowIcon = false;
        Name = "ScanPanelWyciagBase";
        Text = "Wyciągi bankowe";
        ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
        groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(ribbon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(scanDataClassBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(currencyItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditItem.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(repositoryItemTimeEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(nipItemEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControl2)).EndInit();
        layoutControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(pictureEdit1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(okresOdDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(okresOdDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(okresDoDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(okresDoDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(menuIcons)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(kontoComboBoxEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bankComboBoxEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(typFilterGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(okresDoControlItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(kontoControlItem6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bankControlItem7)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(okresOdControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
        ResumeLayout(false);
        PerformLayout();


        InitializeMainGrid();
    }

    /// <summary>
    /// Binds the grid to the binding source and replaces the base columns with this panel's
    /// columns, whose dotted field names such as "Import.Account.Bank" are read through the row
    /// object.
    /// </summary>
    protected void InitializeMainGrid()
    {
        // 
        // mainGrid
        // 
        mainGrid.DataSource = scanDataClassBindingSource;
        // Editors must be registered with the grid before the columns that use them as ColumnEdit
        // can display through them.
        mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { currencyItem, repositoryItemTimeEdit1, nipItemEdit, dateEditItem });
        mainGrid.Size = new System.Drawing.Size(1104, 290);
        mainGrid.TabIndex = 0;
        // 
        // mainView
        // 
        mainView.Columns.Clear();
        // Array order only registers the columns; on-screen order comes from each column's
        // VisibleIndex, and hidden columns such as colImport stay available to code.
        mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { 
        colOkresOd,
        colOkresDo,
        colNrKonta,
        colNrDokument,
        colSaldoPocz,
        colSaldoKoncowe,
        colPath,
        colBank,
        colDataSkan,
        colImport});

        mainView.OptionsSelection.MultiSelect = true;
        // Checkbox selection is what GetSelectedRows and DeleteRekords read as the set of chosen
        // rows.
        mainView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
        // The built-in filter panel never shows; filtering comes only from FilterData.
        mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        mainView.OptionsView.ShowFooter = true;
        // Handlers are attached here rather than in the designer, so calling InitializeMainGrid a
        // second time would attach them twice.
        mainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(MainView_RowClick);
        mainView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(MainView_PopupMenuShowing);
        mainView.KeyUp += new KeyEventHandler(MainView_KeyUp);
        mainView.RowStyle += new RowStyleEventHandler(MainView_RowStyle);
    }
}

/*
 * Shows client records (Kontrahenci) from the NHibernate session held by contextApp in a
 * DevExpress grid, and lets the user act on them. A combo box picks which query GetData runs.
 * Helper methods turn the focused row or the checked rows into entities, and public actions work
 * on those entities: edit, add, delete, update from the FK program and the GUS registry, assign a
 * user or document definition, export CSV and generate PDF reports. Writes go through transactions
 * on the shared contextApp.DbSession, and then either the grid is redrawn or GetData reloads the
 * list. Batch updates pass an UpdateKlientParamItem to UpdateClients inside a progress dialog, and
 * most FK actions need a successful login first.
 */
using BIRService;
using Common.CRM.Helpers;
using Common.CRM.Items;
using Common.CRM.Langs;
using Common.CRM.View.Dialogs;
using Common.CRM.View.Reports;
using Common.Enums;
using Common.Core.Interfaces;
using Common.Core.Items;
using Common.Core.View.Controls;
using Common.Core.View.Dialogs;
using Common.Functions;
using Common.IOHelper;
using Common.IOHelper.Events;
using Common.UI;
using CsvHelper;
using CsvHelper.Configuration;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Inherits mainGrid, mainView, groupControl1, contextApp and menu_items from BaseGridView, and
    /// overrides its RowClick, CreateMenuItems and ShowMenu hooks.
    /// </summary>
    public class TeczkiKlientowView : BaseGridView
    {
        /// <summary>
        /// Designer container; Dispose disposes it only when it is set.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Data source of mainGrid. GetData replaces its DataSource with a fresh list, and
        /// KontrahenciObject and the add dialogs receive it so they can change the loaded rows.
        /// </summary>
        private System.Windows.Forms.BindingSource kontrahenciBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colNazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colUsers;
        private DevExpress.XtraGrid.Columns.GridColumn colOpiekunKadry;
        private DevExpress.XtraGrid.Columns.GridColumn colNIP;
        private DevExpress.XtraGrid.Columns.GridColumn colFolderPath;
        private DevExpress.XtraGrid.Columns.GridColumn colOptimaLogin;
        private DevExpress.XtraGrid.Columns.GridColumn colKraj;
        private DevExpress.XtraGrid.Columns.GridColumn colWojewodztwo;
        private DevExpress.XtraGrid.Columns.GridColumn colPowiat;
        private DevExpress.XtraGrid.Columns.GridColumn colGmina;
        private DevExpress.XtraGrid.Columns.GridColumn colUlica;
        private DevExpress.XtraGrid.Columns.GridColumn colNrDomu;
        private DevExpress.XtraGrid.Columns.GridColumn colNrLokalu;
        private DevExpress.XtraGrid.Columns.GridColumn colMiejscowosc;
        private DevExpress.XtraGrid.Columns.GridColumn colKodPocztowy;
        private DevExpress.XtraGrid.Columns.GridColumn colAdres;
        private DevExpress.XtraGrid.Columns.GridColumn colPoczta;
        private DevExpress.XtraGrid.Columns.GridColumn colTelefon;
        private DevExpress.XtraGrid.Columns.GridColumn colAktywny;
        private DevExpress.XtraGrid.Columns.GridColumn colFolderDokumentow;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colScanSale;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusKlienta;
        private DevExpress.XtraGrid.Columns.GridColumn colDzienDostarczeniaDok;
        private DevExpress.XtraGrid.Columns.GridColumn colEvaEnable;
        private DevExpress.XtraGrid.Columns.GridColumn colDataDeaktywacji;
        private DevExpress.XtraGrid.Columns.GridColumn colWindykacjaEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colSendRepository;
        private DevExpress.XtraGrid.Columns.GridColumn colSchematWindykacji;
        private DevExpress.XtraGrid.Columns.GridColumn colAudytCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colNotatki;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        /// <summary>
        /// Filter combo. GetData switches on its SelectedIndex, so the order of its items (Wszyscy,
        /// Aktywni, Nieaktywni, Aktywni - zawieszeni) decides which query runs; reordering them
        /// changes the filter.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit activeFiltrEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colAkronikKnt;
        private DevExpress.XtraGrid.Columns.GridColumn colPlatnikBaza;
        /// <summary>
        /// Editor for colPlatnikBaza, so that the joined payer text can wrap over several lines
        /// when RowAutoHeight is on.
        /// </summary>
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        /// <summary>
        /// Bound to the PlatnosciKnt collection; MainView_CustomDrawCell turns the collection into
        /// the text shown.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPlatnosciZaKAdry;
        private DevExpress.XtraGrid.Columns.GridColumn colSchematWindykacjiNot;
        private DevExpress.XtraGrid.Columns.GridColumn colDataPodpisaniaUmowy;

        /// <summary>
        /// Only builds the controls; no query runs here, and rows appear once GetData is called.
        /// </summary>
        public TeczkiKlientowView()
        {
            InitializeComponent();
          
        }

        /// <summary>
        /// Index -1 (nothing chosen) and 0 load every Kontrahenci row with no restriction. Indexes
        /// 1 to 3 call DataLoaders.LoadKontrahenci with two flags and TypPodmiotuDB.KontrahentMob;
        /// for example, index 2 passes (false, false) and index 3 passes (true, true). Any other
        /// index leaves list null, and that null is bound.
        /// </summary>
        public void GetData()
        {
            List<Kontrahenci> list = null;
            switch (this.activeFiltrEdit.SelectedIndex)
            {
                case -1:
                case 0:
                    list = this.contextApp.DbSession.Query<Kontrahenci>().ToList();
                    break;
                case 1:
                    list = DataLoaders.LoadKontrahenci(this.contextApp.DbSession, true, false, TypPodmiotuDB.KontrahentMob);
                    break;
                case 2:
                    list = DataLoaders.LoadKontrahenci(this.contextApp.DbSession, false, false, TypPodmiotuDB.KontrahentMob);
                    break;
                case 3:
                    list = DataLoaders.LoadKontrahenci(this.contextApp.DbSession, true, true, TypPodmiotuDB.KontrahentMob);
                    break;
            }
            // Clears the old rows before the new list is bound, so the grid never mixes results
            // from two filters.
            this.kontrahenciBindingSource.Clear();
            this.kontrahenciBindingSource.DataSource = list;
        }

        /// <summary>
        /// Uses only the focused row and ignores the check boxes. A negative handle, such as no
        /// rows or the auto-filter row, gives null.
        /// </summary>
        private Kontrahenci SelectedKnt()
        {
            if (this.mainView.FocusedRowHandle < 0)
            {
                return null;
            }
            return this.mainView.GetFocusedRow() as Kontrahenci;
        }

        /// <summary>
        /// Returns the checked rows. If none are checked and a data row has focus, it returns that
        /// row instead, so a single click is enough for actions that use this list. Unlike
        /// SelectedKontrahenci, it adds each cast result without a null check.
        /// </summary>
        private List<Kontrahenci> SelectedKnts()
        {
            var list = new List<Kontrahenci>();
            var selectedRows = this.mainView.GetSelectedRows();
            if (selectedRows.Length == 0 && this.mainView.FocusedRowHandle > -1)
            {
                list.Add(this.mainView.GetRow(this.mainView.FocusedRowHandle) as Kontrahenci);
            }
            foreach (var rowHandle in selectedRows)
            {
                list.Add(this.mainView.GetRow(rowHandle) as Kontrahenci);
            }
            return list;
        }

        /// <summary>
        /// Progress callback for ProgressWithLogDialog. p must be an UpdateKlientParamItem, or the
        /// cast throws, and every report is guarded because progress may be null. For each client
        /// the FK program switches to the company named by OptimaLogin. On success the client goes
        /// through KontrahenciObject.InsertKontrahent and, when GusUpdate is set, through the GUS
        /// download. On failure it only logs error_login_to_company and moves on to the next
        /// client.
        /// </summary>
        public void UpdateClients(IProgress<ProgressItem> progress, object p)
        {
            var up = (UpdateKlientParamItem)p;
            if (progress != null)
            {
                // Maximum is the client count, and each step reports Value = i from 0. For 3
                // clients the steps report 0, 1 and 2.
                progress.Report(new ProgressItem(Common.Enums.ProgressDialogFlag.MaxValueSet) { MaxValue = up.Klienci.Count });
            }
            // One BIRSearchService, built with the static ContextApp.GusApiKey, serves the whole
            // batch.
            var gusApi = new BIRSearchService(ContextApp.GusApiKey, true);
            for (var i = 0; i < up.Klienci.Count; i++)
            {
                if (progress != null)
                {
                    progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = "Aktualizowanie klienta " + up.Klienci[i].OptimaLogin });
                }
                // A false return skips both the insert and the GUS download for this client.
                if (up.Program.ZmienFirme(up.Klienci[i].OptimaLogin, false))
                {
                    var knt = new KontrahenciObject(up.Program, this.kontrahenciBindingSource, this.contextApp);
                    knt.InsertKontrahent(up.Klienci[i].OptimaLogin, this.contextApp.LoginUser, up.Klienci[i].ScanSale, true, true, false, contextApp.Vars.EvaEnable);
                    // Redraws the grid after every client, so changes show while the batch is
                    // still running.
                    this.mainGrid.RefreshDataSource();
                    if (progress != null)
                    {
                        progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = string.Format(Meltalix.Lang.MainLang.customer_update_finish, up.Klienci[i].OptimaLogin) });
                    }
                    if (up.GusUpdate)
                    {
                        // Each client gets its own RegonGusDownloader, but all of them share
                        // contextApp.DbSession.
                        var RegonGusDownloader = new RegonGusDownloader(this.contextApp.DbSession);
                        try
                        {
                            RegonGusDownloader.DownloadOneKlient(gusApi, up.Klienci[i]);
                            if (progress != null)
                            {
                                progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = "Pobrano dane GUS klienta " + up.Klienci[i].OptimaLogin });
                            }
                        }
                        catch (Exception exc)
                        {
                            // ISession.Clear evicts every entity from the shared session, dropping
                            // unflushed changes from the failed download; objects already bound to
                            // the grid become detached. The loop then continues.
                            this.contextApp.DbSession.Clear();
                            if (progress != null)
                            {
                                progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = "Błąd pobierania danych GUS klienta " + up.Klienci[i].OptimaLogin + " - " + exc.Message });
                            }
                        }
                    }
                }
                else if (progress != null)
                {
                    progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = string.Format(Meltalix.Lang.MainLang.error_login_to_company, up.Klienci[i].OptimaLogin) });
                }
            }
            if (progress != null)
            {
                // Sent once, after the last client, whatever the outcomes were.
                progress.Report(new ProgressItem(ProgressDialogFlag.End));
            }
        }

        /// <summary>
        /// Opens Klient2Dialog on the focused client only. RowClick calls this method, and the grid
        /// is redrawn only when the dialog returns OK.
        /// </summary>
        private void EditKontrahent()
        {
            var selectedKnt = this.SelectedKnt();
            if (selectedKnt == null)
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_row);
            }
            else
            {
                var klient2Dialog = new Klient2Dialog(selectedKnt) { Context = this.contextApp };
                if (klient2Dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.mainGrid.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Needs an FK login first. The static ContextApp.PROGRAM_TYP chooses the dialog:
        /// KlientDaneDialog in MELTALIX_CRM mode, AddKntDialog with the logged-in program
        /// otherwise. Both receive the binding source.
        /// </summary>
        public void AddKontrahent()
        {
            var program = this.LoginProgram();
            if (program == null)
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.error_login);
            }
            else
            {
                if (ContextApp.PROGRAM_TYP == ProgramFKTyp.MELTALIX_CRM)
                {
                    new KlientDaneDialog(null, this.kontrahenciBindingSource)
                    {
                        Context = this.contextApp
                    }.ShowDialog();
                }
                else
                {
                    new AddKntDialog(program, this.kontrahenciBindingSource)
                    {
                        Context = this.contextApp
                    }.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Any exception from LoginFkCore.Login is shown to the user and turned into null, so
        /// callers only need to test for null.
        /// </summary>
        private IProgramFKClass LoginProgram()
        {
            try
            {
                return Common.FK.Core.LoginFkCore.Login(contextApp, true);
            }
            catch (Exception exc)
            {
                CommonDialogs.MessageBoxError(exc);
                return null;
            }
        }


        /// <summary>
        /// Steps run in this order: parameters dialog, FK login, focused client. Cancelling any of
        /// them returns with no message. The selected client then goes through UpdateClients as a
        /// one-item batch. The completion message appears after the progress dialog closes, even if
        /// that client failed; per-client errors are only in the log.
        /// </summary>
        public void AktualizaujKontrahenta()
        {
            var updateKntParamsDialog = new UpdateKntParamsDialog()
            {
                Context = this.contextApp
            };
            if (updateKntParamsDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var program = this.LoginProgram();
            if (program == null)
            {
                return;
            }
            var selectedKnt = this.SelectedKnt();
            if (selectedKnt == null)
            {
                return;
            }
            try
            {
                var up = new UpdateKlientParamItem()
                {
                    Klienci = new List<Kontrahenci> { selectedKnt },
                    GusUpdate = updateKntParamsDialog.PobierzZGUS,
                    Program = program
                };
                using (var progress = new ProgressWithLogDialog("Aktualizowanie klientów", "Trwa aktualizowanie klientów", this.UpdateClients, up) { MultiThread = false })
                {
                    progress.ShowDialog();
                }
                CommonDialogs.MessageBoxInfo("Aktualizacja została zakończona");
            }
            catch (Exception exc)
            {
                // Closes the waiter before the error box is shown.
                this.contextApp.CloseWaiter();
                CommonDialogs.MessageBoxError(exc);
            }
        }

        /// <summary>
        /// Refuses to delete a client that still has DaneFaktur entries, and asks for confirmation
        /// first. Inside one transaction it empties the dependent collections and then deletes the
        /// entity. On any exception the transaction is rolled back, and the row stays in the grid
        /// and the session.
        /// </summary>
        public void UsunKontrahenta()
        {
            var knt = this.SelectedKnt();
            if (knt == null)
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_customer);
                return;
            }
            if (knt.DaneFaktur.Count > 0)
            {
                CommonDialogs.MessageBoxInfo(string.Format(Meltalix.Lang.MainLang.customer_no_delete, knt.Nazwa));
                return;
            }
            if (CommonDialogs.MessageBoxYesNo(string.Format(Meltalix.Lang.MainLang.delete_customer_quest, knt.Nazwa)) == DialogResult.No)
            {
                return;
            }
            using (var transaction = this.contextApp.DbSession.BeginTransaction())
            {
                try
                {
                    // Nested collections, PodatnikWspolnicy under each parameter and KlientPKD
                    // under each KlientGus, are cleared before their parent collections.
                    foreach (var Parametr in knt.PodatnikParametry)
                    {
                        Parametr.PodatnikWspolnicy.Clear();
                    }
                    knt.PodatnikParametry.Clear();
                    knt.KlientGrafik.Clear();
                    knt.ExchangeDoc.Clear();
                    foreach (var gus in knt.KlientGus)
                    {
                        gus.KlientPKD.Clear();
                    }
                    knt.KlientGus.Clear();

                    knt.PlatnosciKnt.Clear();
                    knt.PlikiKontrahenta.Clear();

                    this.contextApp.DbSession.Delete(knt);
                    transaction.Commit();
                    // Removes the row from the binding source, then requeries with the current
                    // filter.
                    this.kontrahenciBindingSource.Remove(knt);
                    this.GetData();
                }
                catch (Exception exc)
                {
                    transaction.Rollback();
                    CommonDialogs.MessageBoxError(exc);
                }
            }
        }

        /// <summary>
        /// Passes the current OptimaLogin to UpdateNazwaFkDialog and, on OK, stores NowaNazwa as
        /// the new OptimaLogin. No try block here, so a failed commit reaches the caller.
        /// </summary>
        public void UpdateNazwaFK()
        {
            var knt = this.SelectedKnt();
            if (knt == null)
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_customer);
                return;
            }
            var program = this.LoginProgram();
            if (program == null)
            {
                return;
            }
            var updateNazwaDialog = new UpdateNazwaFkDialog(program, knt.OptimaLogin) { Context = this.contextApp };
            if (updateNazwaDialog.ShowDialog() == DialogResult.OK)
            {
                using (var transaction = this.contextApp.DbSession.BeginTransaction())
                {
                    knt.OptimaLogin = updateNazwaDialog.NowaNazwa;
                    this.contextApp.DbSession.Update(knt);
                    transaction.Commit();
                    this.mainGrid.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Writes the grid view's own CSV export, which is the view's layout. EksportToCsvMenuItem,
        /// by contrast, writes fixed fields from the binding source list.
        /// </summary>
        public void ExportExcel()
        {
            var saver = new SaveFileHelper("Teczki klientów.csv");
            saver.SaveFileOkEvent += this.SaveFile_SaveFileOkEvent;
            saver.Save();
        }

        private void SaveFile_SaveFileOkEvent(SaveFileOkEvent e)
        {
            this.mainView.ExportToCsv(e.FileName);
        }

        /// <summary>
        /// Uses the checked rows, or the focused row when none are checked, and hands that list to
        /// RegonGusDownloader.DoWork under ProgressDialog2. An empty list returns silently.
        /// </summary>
        public void PobierzZGus()
        {
            var knt = this.SelectedKnts();
            if (knt.Count == 0)
            {
                return;
            }
            var progress = new Common.Core.View.Dialogs.ProgressDialog2((new RegonGusDownloader(this.contextApp.DbSession)).DoWork, knt)
            {
                Caption = "Pobieranie danych z GUS"
            };
            using (progress)
            {
                progress.ShowDialog();
            }
        }

        /// <summary>
        /// Needs at least one checked row; focus alone is rejected here. The confirmation shows
        /// KonfiguracjaTableHelper.DocumentsPath. Each row then goes to
        /// KontrahenciObject.UpdateDocumentsPath with the session, and this method opens no
        /// transaction.
        /// </summary>
        public void UpdateFolderDocuments()
        {
            if (this.mainView.SelectedRowsCount == 0)
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_customer);
                return;
            }
            // Row handles are read before the confirmation, so the rows updated are the ones
            // checked at the time of the click.
            var selectedRows = this.mainView.GetSelectedRows();
            if (CommonDialogs.MessageBoxYesNo(string.Format(Meltalix.Lang.MainLang.doc_directory_change, KonfiguracjaTableHelper.DocumentsPath)) == DialogResult.No)
            {
                return;
            }
            this.contextApp.ShowWaiter("Trwa aktualizacja folderów dokumentów", "Proszę czekać");
            // Rows that are not Kontrahenci are skipped. If one update throws, the waiter is
            // closed and the error is shown.
            try
            {
                foreach (var rowHandle in selectedRows)
                {
                    var row = this.mainView.GetRow(rowHandle) as Kontrahenci;
                    if (row != null)
                    {
                        KontrahenciObject.UpdateDocumentsPath(row, this.contextApp.DbSession);
                    }
                }
            }
            catch (Exception exc)
            {
                this.contextApp.CloseWaiter();
                CommonDialogs.MessageBoxError(exc);
                return;
            }
            this.contextApp.CloseWaiter();
            CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.update_finish);
        }

        /// <summary>
        /// After an OK from EditClientPathDialog, the whole list is reloaded through GetData rather
        /// than only redrawn.
        /// </summary>
        public void ZmienFolderSkanow()
        {
            var knt = this.SelectedKnt();
            if (knt == null)
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_customer);
                return;
            }
            var editClientPathDialog = new EditClientPathDialog(knt) { Context = this.contextApp };
            if (editClientPathDialog.ShowDialog() == DialogResult.OK)
            {
                this.GetData();
            }
        }

        /// <summary>
        /// Calls LoginFkCore.Login directly instead of LoginProgram, so a login exception reaches
        /// the caller. The program is switched to the accounting office's own company
        /// (BiuroRachunkowe.OptimaLogin) before ChooseOfficeClientDialog opens. On OK the chosen
        /// client's Akronim, its ID as text and its Email are copied onto the focused client in one
        /// transaction.
        /// </summary>
        public void PowiazKlientaBiuraItem()
        {
            var programFK = Common.FK.Core.LoginFkCore.Login(contextApp, true);
            if (programFK == null)
            {
                return;
            }
            if (!programFK.ZmienFirme(this.contextApp.BiuroRachunkowe.OptimaLogin, true))
            {
                CommonDialogs.MessageBoxError(programFK.Error);
                return;
            }
            var selectedKnt = this.SelectedKnt();
            if (selectedKnt == null)
            {
                return;
            }
            var dialog = new ChooseOfficeClientDialog(programFK, selectedKnt) { Context = this.contextApp };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                using (var transaction = this.contextApp.DbSession.BeginTransaction())
                {
                    selectedKnt.BazaBiuraKod = dialog.SelectedKontrahent.Akronim;
                    selectedKnt.BazaBiuraID = dialog.SelectedKontrahent.ID.ToString();
                    selectedKnt.Email = dialog.SelectedKontrahent.Email;
                    this.contextApp.DbSession.Update(selectedKnt);
                    transaction.Commit();
                }
            }
            // Runs once the dialog has closed, whether or not it returned OK.
            programFK.Wyloguj();
        }

        /// <summary>
        /// Keeps only checked rows that cast to Kontrahenci. It falls back to the focused row only
        /// when that filtering leaves nothing.
        /// </summary>
        private List<Kontrahenci> SelectedKontrahenci()
        {
            var list = new List<Kontrahenci>();
            var selectedRows = this.mainView.GetSelectedRows();
            foreach (var rowHandle in selectedRows)
            {
                var row = this.mainView.GetRow(rowHandle) as Kontrahenci;
                if (row != null)
                {
                    list.Add(row);
                }
            }
            if (list.Count == 0)
            {
                var row2 = this.mainView.GetFocusedRow() as Kontrahenci;
                if (row2 != null)
                {
                    list.Add(row2);
                }
            }
            return list;
        }

        /// <summary>
        /// Needs checked rows, builds the batch from every checked row and runs UpdateClients. No
        /// completion box follows, unlike AktualizaujKontrahenta; results are only in the progress
        /// log.
        /// </summary>
        public void UpdateKontrahenciItem()
        {
            if (this.mainView.SelectedRowsCount == 0)
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_customers);
                return;
            }
            var updateKntParamsDialog = new UpdateKntParamsDialog()
            {
                Context = this.contextApp
            };
            if (updateKntParamsDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var programFK = this.LoginProgram();
            if (programFK == null)
            {
                return;
            }
            var selectedRows = this.mainView.GetSelectedRows();
            var up = new UpdateKlientParamItem()
            {
                Klienci = (from x in selectedRows select this.mainView.GetRow(x) as Kontrahenci).ToList<Kontrahenci>(),
                GusUpdate = updateKntParamsDialog.PobierzZGUS,
                Program = programFK
            };
            using (var progress = new ProgressWithLogDialog("Aktualizowanie klientów", "Trwa aktualizowanie klientów", this.UpdateClients, up) { MultiThread = false })
            {
                progress.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the chosen Users on every client in the list in one transaction. RefreshData and
        /// RefreshEditor then redraw the Users.Name column.
        /// </summary>
        public void PrzypiszUzytkownika()
        {
            var list = this.SelectedKontrahenci();
            if (list.Count == 0)
            {
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_customers);
                return;
            }
            var selectUserDialog = new SelectUserDialog()
            {
                Context = this.contextApp
            };
            if (selectUserDialog.ShowDialog() == DialogResult.OK)
            {
                using (var transaction = this.contextApp.DbSession.BeginTransaction())
                {
                    foreach (var kontrahenci in list)
                    {
                        kontrahenci.Users = selectUserDialog.Uzytkownik;
                        this.contextApp.DbSession.Update(kontrahenci);
                    }
                    transaction.Commit();
                    this.mainView.RefreshData();
                    this.mainView.RefreshEditor(true);
                }
            }
        }

        /// <summary>
        /// Offers only the .csv filter, with klienci.csv as the default name.
        /// </summary>
        public void EksportToCsvMenuItem()
        {
            var saveFileHelper = new SaveFileHelper("klienci.csv");
            saveFileHelper.AddFilter("Plik CSV", new string[]
            {
                ".csv"
            });
            saveFileHelper.SaveFileOkEvent += new SaveFileOkHandler(this.Saver_SaveFileOkEvent);
            saveFileHelper.Save();
        }

        /// <summary>
        /// Iterates the binding source list, so it writes every row loaded by the current combo
        /// filter, whatever is checked or filtered in the grid. The CsvHelper settings are
        /// semicolon delimiter, double-quote quoting and invariant culture, and the file is written
        /// as UTF-8. A field such as "A;B" is quoted because it contains the delimiter. Any error,
        /// including a failed cast in the foreach, is shown in a box.
        /// </summary>
        private void Saver_SaveFileOkEvent(SaveFileOkEvent e)
        {
            try
            {
                List<ExportClientCsvItem> list = new List<ExportClientCsvItem>();
                foreach (Kontrahenci row in this.kontrahenciBindingSource.List)
                {
                    ExportClientCsvItem item = new ExportClientCsvItem
                    {
                        Active = row.Aktywny,
                        FilesDir = row.FolderPath,
                        Gmina = row.Gmina,
                        KodPocztowy = row.KodPocztowy,
                        Kraj = row.Kraj,
                        LoginFK = row.OptimaLogin,
                        Miejscowosc = row.Miejscowosc,
                        Nazwa = row.Nazwa,
                        NIP = row.NIP,
                        NrDomu = row.NrDomu,
                        NrLokalu = row.NrLokalu,
                        Poczta = row.Poczta,
                        Powiat = row.Powiat,
                        Telefon = row.Telefon,
                        Ulica = row.Ulica,
                        Wojewodztwo = row.Wojewodztwo,
                        Email = row.Email
                    };
                    list.Add(item);
                }
                CsvConfiguration configuration = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    Delimiter = ";",
                    Quote = '"',
                    HasHeaderRecord = true
                };
                using (StreamWriter writer = new StreamWriter(e.FileName, false, Encoding.UTF8))
                {
                    // The last argument, leaveOpen false, lets the CsvWriter close the
                    // StreamWriter when it is disposed.
                    using (CsvWriter csv = new CsvWriter(writer, configuration, false))
                    {
                        csv.WriteHeader<ExportClientCsvItem>();
                        csv.NextRecord();
                        csv.WriteRecords(list);
                    }
                }
                CommonDialogs.MessageBoxInfo(string.Format(Meltalix.Lang.MainLang.file_save_in, e.FileName));
            }
            catch (Exception exc)
            {
                CommonDialogs.MessageBoxError(exc);
            }
        }

        /// <summary>
        /// Every change of the filter combo requeries the database.
        /// </summary>
        private void ActiveFiltrEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GetData();
        }

        /// <summary>
        /// The base handling runs first, then the edit dialog for the focused client.
        /// </summary>
        protected override void RowClick()
        {
            base.RowClick();
            this.EditKontrahent();
        }

        /// <summary>
        /// Builds the two context-menu items once. ShowMenu matches them by Tag, so the "odblokuj"
        /// string here must stay the same as the one ShowMenu compares.
        /// </summary>
        protected override void CreateMenuItems()
        {
            DXMenuItem item = new DXMenuItem(Common.CRM.Langs.CRM.OdblokujKlienta, new EventHandler(this.OdblokujKlienta_Click))
            {
                Tag = "odblokuj"
            };


            var item2 = new DXMenuItem("Przypisz definicje dokumentu sprzedaży", DefDokSprzKlienta_Click)
            {
                Tag = "defDokSprz"
            };


            this.menu_items = new List<DXMenuItem>
            {
                item, item2
            };
        }

        /// <summary>
        /// Clears Zczytuje on the focused client only and commits. The grid is not redrawn.
        /// </summary>
        private void OdblokujKlienta_Click(object sender, EventArgs e)
        {
            var knt = this.SelectedKnt();
            if (knt == null)
            {
                return;
            }
            using (ITransaction transaction = this.contextApp.DbSession.BeginTransaction())
            {
                knt.Zczytuje = false;
                this.contextApp.DbSession.Update(knt);
                transaction.Commit();
            }
            CommonDialogs.MessageBoxInfo(Common.CRM.Langs.CRM.OdblokowanoKlinta);
        }

        /// <summary>
        /// Works on the checked rows, or the focused row. A null or empty definition from
        /// PobierzDefDokDoKlienta cancels the action. Otherwise every client gets
        /// DefDokumentuAutoFaktury in one transaction.
        /// </summary>
        private void DefDokSprzKlienta_Click(object sender, EventArgs e)
        {
            List<Kontrahenci> klienci = SelectedKnts();
            if (klienci.Count == 0)
                return;

            var defDok = this.contextApp.PobierzDefDokDoKlienta();
            if (string.IsNullOrEmpty(defDok))
                return;

            using (var transaction = this.contextApp.DbSession.BeginTransaction())
            {
                klienci.ForEach(x =>
                {
                    x.DefDokumentuAutoFaktury = defDok;
                    this.contextApp.DbSession.Update(x);
                });

                transaction.Commit();
            }

            CommonDialogs.MessageBoxInfo("Dane zostały zapisane");
        }

        /// <summary>
        /// The row is cast directly, so a non-Kontrahenci row would throw, while null returns with
        /// only the base menu. Every item is added except "odblokuj", which appears only when the
        /// client has Zczytuje set; with Zczytuje false, only the defDokSprz item is shown.
        /// </summary>
        protected override void ShowMenu(PopupMenuShowingEventArgs e, int rowHandle)
        {
            base.ShowMenu(e, rowHandle);
            var knt = (Kontrahenci)this.mainView.GetRow(rowHandle);
            if (knt == null)
            {
                return;
            }
            for (var i = 0; i < this.menu_items.Count; i++)
            {
                var flag = true;
                if (this.menu_items[i].Tag.ToString() == "odblokuj")
                {
                    flag = knt.Zczytuje;
                }
                if (flag)
                {
                    e.Menu.Items.Add(this.menu_items[i]);
                }
            }
        }

        /// <summary>
        /// Changes only the text displayed; bound values stay as they are. Negative handles such as
        /// the filter row are skipped. A KlientPlatnik list with the shortcuts AB and CD shows as
        /// "AB, CD", and the PlatnosciKnt list shows the decimal from PlatnoscZaObslugeKadry,
        /// formatted by Converters.DecimalToString.
        /// </summary>
        private void MainView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }
            if (e.Column == this.colPlatnikBaza)
            {
                if (e.CellValue != null)
                {
                    var platnicy = (IList<KlientPlatnik>)e.CellValue;
                    e.DisplayText = String.Join(", ", platnicy.Select(x => x.PlatnikSkrot));
                }
            }
            else if (e.Column == this.colPlatnosciZaKAdry)
            {
                if (e.CellValue != null)
                {
                    var platnosciKady = ((IList<PlatnosciKnt>)e.CellValue).ToList();
                    e.DisplayText = Converters.DecimalToString(platnosciKady.PlatnoscZaObslugeKadry());
                }
            }
        }

        /// <summary>
        /// Like the other report generators: no focused client or a cancelled dialog means nothing
        /// happens. Otherwise the dialog's parameters build the report, and it is written as PDF to
        /// the file name chosen in the dialog.
        /// </summary>
        public void GenerujAneks()
        {
            var kontrahent = this.SelectedKnt();
            if (kontrahent == null)
                return;
            var dialog = new AneksDialog(kontrahent) { Context = this.contextApp };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var report = new AneksReport(dialog.Params);
            report.ExportToPdf(dialog.FileName);
        }

        /// <summary>
        /// The dialog takes the client in its constructor and exposes Params, as in GenerujAneks.
        /// </summary>
        public void GenerujProtokolPrzekazaniaDok()
        {
            var kontrahent = this.SelectedKnt();
            if (kontrahent == null)
                return;

            var dialog = new ProtokolPrzekazDokDialog(kontrahent) { Context = contextApp };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var report = new ProtokolPrzekazDokReport(dialog.Params);
            report.ExportToPdf(dialog.FileName);
        }

        /// <summary>
        /// This dialog and the two that follow take the client through their Klient property and
        /// expose Param rather than Params.
        /// </summary>
        public void GenerujCzynnyZalJpk()
        {
            var kontrahent = this.SelectedKnt();
            if (kontrahent == null)
                return;

            var dialog = new Common.CRM.View.ReportParamDialogs.CzynnyZalJpkDialog()
            {
                Context = contextApp,
                Klient = kontrahent
            };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var report = new CzynnyZalJpkReport(dialog.Param);
            report.ExportToPdf(dialog.FileName);
        }

        /// <summary>
        /// Same flow, producing CzynnyZalPit36Report.
        /// </summary>
        public void GenerujCzynnyZalPit()
        {
            var kontrahent = this.SelectedKnt();
            if (kontrahent == null)
                return;

            var dialog = new Common.CRM.View.ReportParamDialogs.CzynnyZalPit36Dialog()
            {
                Context = contextApp,
                Klient = kontrahent
            };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var report = new CzynnyZalPit36Report(dialog.Param);
            report.ExportToPdf(dialog.FileName);
        }

        /// <summary>
        /// Same flow; CzynnyZalVatUeDialog feeds CzynnyZalVatEuReport.
        /// </summary>
        public void GenerujCzynnyZalVatUe()
        {
            var kontrahent = this.SelectedKnt();
            if (kontrahent == null)
                return;

            var dialog = new Common.CRM.View.ReportParamDialogs.CzynnyZalVatUeDialog()
            {
                Context = contextApp,
                Klient = kontrahent
            };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            var report = new CzynnyZalVatEuReport(dialog.Param);
            report.ExportToPdf(dialog.FileName);
        }

        /// <summary>
        /// Disposes the designer container when disposing and it exists, then lets the base class
        /// release its own controls.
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
        /// Binds mainGrid to kontrahenciBindingSource typed as Kontrahenci and turns on check-box
        /// multi-select, which is what GetSelectedRows returns. Every column is read-only, only
        /// those with a VisibleIndex start visible, and dotted FieldNames such as Users.Name bind
        /// through references. The filter starts at "Aktywni". CustomDrawCell and
        /// SelectedIndexChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeczkiKlientowView));
            this.kontrahenciBindingSource = new System.Windows.Forms.BindingSource();
            this.colUsers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpiekunKadry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFolderPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptimaLogin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKraj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWojewodztwo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPowiat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGmina = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUlica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNrDomu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNrLokalu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMiejscowosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKodPocztowy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPoczta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelefon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAktywny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFolderDokumentow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScanSale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusKlienta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDzienDostarczeniaDok = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEvaEnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataDeaktywacji = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWindykacjaEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendRepository = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSchematWindykacji = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAudytCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotatki = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.activeFiltrEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.colAkronikKnt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlatnikBaza = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colPlatnosciZaKAdry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSchematWindykacjiNot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPodpisaniaUmowy = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahenciBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activeFiltrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Controls.Add(this.layoutControl2);
            this.groupControl1.Location = new System.Drawing.Point(12, 471);
            this.groupControl1.Size = new System.Drawing.Size(964, 63);
            // 
            // mainGrid
            // 
            this.mainGrid.DataSource = this.kontrahenciBindingSource;
            this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.mainGrid.Size = new System.Drawing.Size(964, 440);
            // 
            // mainView
            // 
            this.mainView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            this.mainView.Appearance.HeaderPanel.Options.UseFont = true;
            this.mainView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.mainView.Appearance.Row.Options.UseFont = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNazwa,
            this.colOptimaLogin,
            this.colMiejscowosc,
            this.colTelefon,
            this.colAktywny,
            this.colEmail,
            this.colUsers,
            this.colOpiekunKadry,
            this.colSchematWindykacji,
            this.colNIP,
            this.colFolderPath,
            this.colKraj,
            this.colWojewodztwo,
            this.colPowiat,
            this.colGmina,
            this.colUlica,
            this.colNrDomu,
            this.colNrLokalu,
            this.colKodPocztowy,
            this.colAdres,
            this.colPoczta,
            this.colFolderDokumentow,
            this.colScanSale,
            this.colStatusKlienta,
            this.colDzienDostarczeniaDok,
            this.colEvaEnable,
            this.colDataDeaktywacji,
            this.colWindykacjaEmail,
            this.colSendRepository,
            this.colAudytCheck,
            this.colNotatki,
            this.colID,
            this.colAkronikKnt,
            this.colPlatnikBaza,
            this.colPlatnosciZaKAdry,
            this.colSchematWindykacjiNot,
            this.colDataPodpisaniaUmowy});
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsSelection.CheckBoxSelectorColumnWidth = 45;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.mainView.OptionsView.RowAutoHeight = true;
            this.mainView.OptionsView.ShowAutoFilterRow = true;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.MainView_CustomDrawCell);
            // 
            // kontrahenciBindingSource
            // 
            this.kontrahenciBindingSource.DataSource = typeof(Kontrahenci);
            // 
            // colUsers
            // 
            this.colUsers.Caption = "Opiekun";
            this.colUsers.FieldName = "Users.Name";
            this.colUsers.Name = "colUsers";
            this.colUsers.OptionsColumn.AllowEdit = false;
            this.colUsers.OptionsColumn.ReadOnly = true;
            this.colUsers.Visible = true;
            this.colUsers.VisibleIndex = 7;
            // 
            // colOpiekunKadry
            // 
            this.colOpiekunKadry.Caption = "Opiekun kadry";
            this.colOpiekunKadry.FieldName = "OpiekunKadry.Name";
            this.colOpiekunKadry.Name = "colOpiekunKadry";
            this.colOpiekunKadry.OptionsColumn.AllowEdit = false;
            this.colOpiekunKadry.OptionsColumn.ReadOnly = true;
            this.colOpiekunKadry.Visible = true;
            this.colOpiekunKadry.VisibleIndex = 8;
            // 
            // colNazwa
            // 
            this.colNazwa.Caption = "Nazwa";
            this.colNazwa.FieldName = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.OptionsColumn.AllowEdit = false;
            this.colNazwa.OptionsColumn.ReadOnly = true;
            this.colNazwa.Visible = true;
            this.colNazwa.VisibleIndex = 6;
            // 
            // colNIP
            // 
            this.colNIP.Caption = "NIP";
            this.colNIP.FieldName = "NIP";
            this.colNIP.Name = "colNIP";
            this.colNIP.OptionsColumn.AllowEdit = false;
            this.colNIP.OptionsColumn.ReadOnly = true;
            // 
            // colFolderPath
            // 
            this.colFolderPath.Caption = "Folder skanów";
            this.colFolderPath.FieldName = "FolderPath";
            this.colFolderPath.Name = "colFolderPath";
            this.colFolderPath.OptionsColumn.AllowEdit = false;
            this.colFolderPath.OptionsColumn.ReadOnly = true;
            // 
            // colOptimaLogin
            // 
            this.colOptimaLogin.Caption = "Login FK";
            this.colOptimaLogin.FieldName = "OptimaLogin";
            this.colOptimaLogin.Name = "colOptimaLogin";
            this.colOptimaLogin.OptionsColumn.AllowEdit = false;
            this.colOptimaLogin.OptionsColumn.ReadOnly = true;
            this.colOptimaLogin.Visible = true;
            this.colOptimaLogin.VisibleIndex = 1;
            // 
            // colKraj
            // 
            this.colKraj.FieldName = "Kraj";
            this.colKraj.Name = "colKraj";
            this.colKraj.OptionsColumn.AllowEdit = false;
            this.colKraj.OptionsColumn.ReadOnly = true;
            // 
            // colWojewodztwo
            // 
            this.colWojewodztwo.Caption = "Województwo";
            this.colWojewodztwo.FieldName = "Wojewodztwo";
            this.colWojewodztwo.Name = "colWojewodztwo";
            this.colWojewodztwo.OptionsColumn.AllowEdit = false;
            this.colWojewodztwo.OptionsColumn.ReadOnly = true;
            // 
            // colPowiat
            // 
            this.colPowiat.FieldName = "Powiat";
            this.colPowiat.Name = "colPowiat";
            this.colPowiat.OptionsColumn.AllowEdit = false;
            this.colPowiat.OptionsColumn.ReadOnly = true;
            // 
            // colGmina
            // 
            this.colGmina.FieldName = "Gmina";
            this.colGmina.Name = "colGmina";
            this.colGmina.OptionsColumn.AllowEdit = false;
            this.colGmina.OptionsColumn.ReadOnly = true;
            // 
            // colUlica
            // 
            this.colUlica.FieldName = "Ulica";
            this.colUlica.Name = "colUlica";
            this.colUlica.OptionsColumn.AllowEdit = false;
            this.colUlica.OptionsColumn.ReadOnly = true;
            // 
            // colNrDomu
            // 
            this.colNrDomu.Caption = "Nr domu";
            this.colNrDomu.FieldName = "NrDomu";
            this.colNrDomu.Name = "colNrDomu";
            this.colNrDomu.OptionsColumn.AllowEdit = false;
            this.colNrDomu.OptionsColumn.ReadOnly = true;
            // 
            // colNrLokalu
            // 
            this.colNrLokalu.Caption = "Nr lokalu";
            this.colNrLokalu.FieldName = "NrLokalu";
            this.colNrLokalu.Name = "colNrLokalu";
            this.colNrLokalu.OptionsColumn.AllowEdit = false;
            this.colNrLokalu.OptionsColumn.ReadOnly = true;
            // 
            // colMiejscowosc
            // 
            this.colMiejscowosc.Caption = "Miejscowość";
            this.colMiejscowosc.FieldName = "Miejscowosc";
            this.colMiejscowosc.Name = "colMiejscowosc";
            this.colMiejscowosc.OptionsColumn.AllowEdit = false;
            this.colMiejscowosc.OptionsColumn.ReadOnly = true;
            this.colMiejscowosc.Visible = true;
            this.colMiejscowosc.VisibleIndex = 2;
            // 
            // colKodPocztowy
            // 
            this.colKodPocztowy.Caption = "Kod pocztowy";
            this.colKodPocztowy.FieldName = "KodPocztowy";
            this.colKodPocztowy.Name = "colKodPocztowy";
            this.colKodPocztowy.OptionsColumn.AllowEdit = false;
            this.colKodPocztowy.OptionsColumn.ReadOnly = true;
            // 
            // colAdres
            // 
            this.colAdres.FieldName = "Adres";
            this.colAdres.Name = "colAdres";
            this.colAdres.OptionsColumn.AllowEdit = false;
            this.colAdres.OptionsColumn.ReadOnly = true;
            // 
            // colPoczta
            // 
            this.colPoczta.FieldName = "Poczta";
            this.colPoczta.Name = "colPoczta";
            this.colPoczta.OptionsColumn.AllowEdit = false;
            this.colPoczta.OptionsColumn.ReadOnly = true;
            // 
            // colTelefon
            // 
            this.colTelefon.Caption = "Telefon";
            this.colTelefon.FieldName = "Telefon";
            this.colTelefon.Name = "colTelefon";
            this.colTelefon.OptionsColumn.AllowEdit = false;
            this.colTelefon.OptionsColumn.ReadOnly = true;
            this.colTelefon.Visible = true;
            this.colTelefon.VisibleIndex = 3;
            // 
            // colAktywny
            // 
            this.colAktywny.Caption = "Aktywny";
            this.colAktywny.FieldName = "Aktywny";
            this.colAktywny.Name = "colAktywny";
            this.colAktywny.OptionsColumn.AllowEdit = false;
            this.colAktywny.OptionsColumn.ReadOnly = true;
            this.colAktywny.Visible = true;
            this.colAktywny.VisibleIndex = 4;
            // 
            // colFolderDokumentow
            // 
            this.colFolderDokumentow.Caption = "Folder dokumentów";
            this.colFolderDokumentow.FieldName = "FolderDokumentow";
            this.colFolderDokumentow.Name = "colFolderDokumentow";
            this.colFolderDokumentow.OptionsColumn.AllowEdit = false;
            this.colFolderDokumentow.OptionsColumn.ReadOnly = true;
            // 
            // colEmail
            // 
            this.colEmail.Caption = "E-mail";
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.OptionsColumn.AllowEdit = false;
            this.colEmail.OptionsColumn.ReadOnly = true;
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 5;
            // 
            // colScanSale
            // 
            this.colScanSale.Caption = "Skanuj sprzedaż";
            this.colScanSale.FieldName = "ScanSale";
            this.colScanSale.Name = "colScanSale";
            this.colScanSale.OptionsColumn.AllowEdit = false;
            this.colScanSale.OptionsColumn.ReadOnly = true;
            // 
            // colStatusKlienta
            // 
            this.colStatusKlienta.Caption = "Status klienta";
            this.colStatusKlienta.FieldName = "StatusKlienta";
            this.colStatusKlienta.Name = "colStatusKlienta";
            this.colStatusKlienta.OptionsColumn.AllowEdit = false;
            this.colStatusKlienta.OptionsColumn.ReadOnly = true;
            // 
            // colDzienDostarczeniaDok
            // 
            this.colDzienDostarczeniaDok.Caption = "Dzień dostarczenia faktur";
            this.colDzienDostarczeniaDok.FieldName = "DzienDostarczeniaDok";
            this.colDzienDostarczeniaDok.Name = "colDzienDostarczeniaDok";
            this.colDzienDostarczeniaDok.OptionsColumn.AllowEdit = false;
            this.colDzienDostarczeniaDok.OptionsColumn.ReadOnly = true;
            // 
            // colEvaEnable
            // 
            this.colEvaEnable.Caption = "Dostępna EVA";
            this.colEvaEnable.FieldName = "EvaEnable";
            this.colEvaEnable.Name = "colEvaEnable";
            this.colEvaEnable.OptionsColumn.AllowEdit = false;
            this.colEvaEnable.OptionsColumn.ReadOnly = true;
            // 
            // colDataDeaktywacji
            // 
            this.colDataDeaktywacji.Caption = "Data deaktywacji";
            this.colDataDeaktywacji.FieldName = "DataDeaktywacji";
            this.colDataDeaktywacji.Name = "colDataDeaktywacji";
            this.colDataDeaktywacji.OptionsColumn.AllowEdit = false;
            this.colDataDeaktywacji.OptionsColumn.ReadOnly = true;
            // 
            // colWindykacjaEmail
            // 
            this.colWindykacjaEmail.FieldName = "WindykacjaEmail";
            this.colWindykacjaEmail.Name = "colWindykacjaEmail";
            this.colWindykacjaEmail.OptionsColumn.AllowEdit = false;
            this.colWindykacjaEmail.OptionsColumn.ReadOnly = true;
            // 
            // colSendRepository
            // 
            this.colSendRepository.Caption = "Wysyłaj repozytorium";
            this.colSendRepository.FieldName = "SendRepository";
            this.colSendRepository.Name = "colSendRepository";
            this.colSendRepository.OptionsColumn.AllowEdit = false;
            this.colSendRepository.OptionsColumn.ReadOnly = true;
            // 
            // colSchematWindykacji
            // 
            this.colSchematWindykacji.Caption = "Schemat windykacji";
            this.colSchematWindykacji.FieldName = "SchematWindykacji.Nazwa";
            this.colSchematWindykacji.Name = "colSchematWindykacji";
            this.colSchematWindykacji.OptionsColumn.AllowEdit = false;
            this.colSchematWindykacji.OptionsColumn.ReadOnly = true;
            this.colSchematWindykacji.Visible = true;
            this.colSchematWindykacji.VisibleIndex = 9;
            // 
            // colAudytCheck
            // 
            this.colAudytCheck.FieldName = "AudytCheck";
            this.colAudytCheck.Name = "colAudytCheck";
            this.colAudytCheck.OptionsColumn.AllowEdit = false;
            this.colAudytCheck.OptionsColumn.ReadOnly = true;
            // 
            // colNotatki
            // 
            this.colNotatki.FieldName = "Notatki";
            this.colNotatki.Name = "colNotatki";
            this.colNotatki.OptionsColumn.AllowEdit = false;
            this.colNotatki.OptionsColumn.ReadOnly = true;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.activeFiltrEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 23);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(960, 38);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // activeFiltrEdit
            // 
            this.activeFiltrEdit.EditValue = "Aktywni";
            this.activeFiltrEdit.Location = new System.Drawing.Point(106, 7);
            this.activeFiltrEdit.Name = "activeFiltrEdit";
            this.activeFiltrEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.activeFiltrEdit.Properties.Appearance.Options.UseFont = true;
            this.activeFiltrEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.activeFiltrEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.activeFiltrEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.activeFiltrEdit.Properties.Items.AddRange(new object[] {
            "Wszyscy",
            "Aktywni",
            "Nieaktywni",
            "Aktywni - zawieszeni"});
            this.activeFiltrEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.activeFiltrEdit.Size = new System.Drawing.Size(185, 24);
            this.activeFiltrEdit.StyleController = this.layoutControl2;
            this.activeFiltrEdit.TabIndex = 6;
            this.activeFiltrEdit.SelectedIndexChanged += new System.EventHandler(this.ActiveFiltrEdit_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.AppearanceItemCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Root.AppearanceItemCaption.Options.UseFont = true;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(960, 38);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.activeFiltrEdit;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem1.CustomizationFormText = "Rodzaj klienta:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(288, 28);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(288, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(288, 28);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Rodzaj klienta:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(96, 15);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(288, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(662, 28);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // colAkronikKnt
            // 
            this.colAkronikKnt.Caption = "Kod z bazy biura";
            this.colAkronikKnt.FieldName = "BazaBiuraKod";
            this.colAkronikKnt.Name = "colAkronikKnt";
            this.colAkronikKnt.OptionsColumn.AllowEdit = false;
            this.colAkronikKnt.OptionsColumn.ReadOnly = true;
            // 
            // colPlatnikBaza
            // 
            this.colPlatnikBaza.AppearanceCell.Options.UseTextOptions = true;
            this.colPlatnikBaza.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPlatnikBaza.Caption = "Baza płatnika";
            this.colPlatnikBaza.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPlatnikBaza.FieldName = "KlienciPlatnik";
            this.colPlatnikBaza.Name = "colPlatnikBaza";
            this.colPlatnikBaza.OptionsColumn.AllowEdit = false;
            this.colPlatnikBaza.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colPlatnosciZaKAdry
            // 
            this.colPlatnosciZaKAdry.Caption = "Płatność za obsługę kadrową";
            this.colPlatnosciZaKAdry.FieldName = "PlatnosciKnt";
            this.colPlatnosciZaKAdry.Name = "colPlatnosciZaKAdry";
            this.colPlatnosciZaKAdry.OptionsColumn.AllowEdit = false;
            this.colPlatnosciZaKAdry.OptionsColumn.ReadOnly = true;
            // 
            // colSchematWindykacjiNot
            // 
            this.colSchematWindykacjiNot.Caption = "Schemat windykacji not";
            this.colSchematWindykacjiNot.FieldName = "SchematWindykacjiNot.Nazwa";
            this.colSchematWindykacjiNot.Name = "colSchematWindykacjiNot";
            this.colSchematWindykacjiNot.OptionsColumn.AllowEdit = false;
            this.colSchematWindykacjiNot.OptionsColumn.ReadOnly = true;
            // 
            // colDataPodpisaniaUmowy
            // 
            this.colDataPodpisaniaUmowy.Caption = "gridColumn1";
            this.colDataPodpisaniaUmowy.FieldName = "DataPodpisaniaUmowy";
            this.colDataPodpisaniaUmowy.Name = "colDataPodpisaniaUmowy";
            this.colDataPodpisaniaUmowy.OptionsColumn.AllowEdit = false;
            this.colDataPodpisaniaUmowy.OptionsColumn.ReadOnly = true;
            // 
            // TeczkiKlientowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TeczkiKlientowView";
            this.Size = new System.Drawing.Size(988, 546);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahenciBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.activeFiltrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

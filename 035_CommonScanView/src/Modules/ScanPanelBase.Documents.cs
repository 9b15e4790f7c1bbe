/*
 * Loads, shows and manages the scan panel's document list. SendDosuments clears
 * scanDataClassBindingSource and pauses infoTimer. It then runs DoWork (local database), DoWorkWWW
 * (remote downloader) and DoWorkFromEva (Eva API) inside ProgressDialog2, and afterwards rebinds
 * the grid and filters it. Each loader turns a DaneFaktury record and its deserialized Faktura
 * into a ScanDataClass through GetScanData, which calls the overridable LoadDocumentByID hook, and
 * passes it to AddToSource. Between loads, infoTimer starts updateWorker, which reads the binding
 * source, stop_watch and statystyka to refresh the status bar. The same list feeds the context
 * menu and DeleteRekords.
 */
using Common.Core.Items;
using Common.Core.View.Dialogs;
using Common.Enums;
using Common.FK.Items;
using Common.Optima;
using Common.Scan.Helpers;
using Common.Symfonia;
using Common.UI;
using Telrivan.API.Items;
using KSeF.Logic;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Business.Wrappers;
using Meltalix.DB.Model;
using Meltalix.Utils;
using DalreFen.DaneFaktury;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ScanLang = Common.Scan.Langs.Scan;

namespace Common.Scan.View.Modules
{
    public partial class ScanPanelBase : Common.Core.View.Views.BaseGridFkView
    {
        /// <summary>
        /// Runs on each right-click over a row. It focuses the clicked row, then adds every entry
        /// of the shared menu_items to e.Menu, setting Enabled, Caption or Visible from the row's
        /// DaneFaktury according to the item's Tag. A click outside a row, a row with no data, or a
        /// null menu adds nothing.
        /// </summary>
        private void FakturyView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (!e.HitInfo.InRow)
            {
                return;
            }
            (sender as DevExpress.XtraGrid.Views.Grid.GridView).FocusedRowHandle = e.HitInfo.RowHandle;
            var data = (ScanDataClass)mainView.GetRow(e.HitInfo.RowHandle);
            if (data == null)
            {
                return;
            }
            if (e.Menu == null)
            {
                return;
            }
            for (int i = 0; i < menu_items.Count; i++)
            {
                switch (menu_items[i].Tag?.ToString())
                {
                    case "PoprawItem":
                    case "OpenOptimaItem":
                    case "StatusVat":
                        // These items are enabled only for documents whose PrzetworzonoPlik is
                        // true.
                        menu_items[i].Enabled = data.DaneFaktury.PrzetworzonoPlik.Value;
                        break;
                    case "NieprzetworzonyFlag":
                        // Needs both conditions: for example, PrzetworzonoPlik true with ID_Wpis
                        // 15 disables the item, while ID_Wpis -1 enables it.
                        menu_items[i].Enabled = data.DaneFaktury.PrzetworzonoPlik == true && data.ID_Wpis == -1;
                        break;
                    case "NieKsiegowacItem":
                        menu_items[i].Enabled = true;
                        // Enabled is reset to true first because menu_items are reused between
                        // showings. It is turned off only for processed documents not marked
                        // NieKsiegowac, so the toggle stays available for unprocessed documents
                        // and for ones already marked.
                        if (data.DaneFaktury.PrzetworzonoPlik == true && data.DaneFaktury.NieKsiegowac == false)
                        {
                            menu_items[i].Enabled = false;
                            break;
                        }
                        // The caption follows the current flag: msgInfo_8 when NieKsiegowac is
                        // true, msgInfo_9 otherwise.
                        if (data.DaneFaktury.NieKsiegowac == true)
                        {
                            menu_items[i].Caption = ScanLang.msgInfo_8;
                        }
                        else
                        {
                            menu_items[i].Caption = ScanLang.msgInfo_9;
                        }
                        break;
                    case "DownloadAgain":
                        // A null Local also hides the item, because null == false is false for a
                        // nullable bool.
                        menu_items[i].Visible = data.DaneFaktury.Local == false;
                        break;
                }
                // Items whose Tag matches no case are added with whatever state they already had.
                e.Menu.Items.Add(menu_items[i]);
            }
        }

        /// <summary>
        /// Returns the selected rows in grid selection order. If nothing is selected it returns the
        /// focused row, and if no row is focused either it returns an empty list. Entries can be
        /// null when a row is not a ScanDataClass, because of the as cast.
        /// </summary>
        protected List<ScanDataClass> GetSelectedRows()
        {
            var rows = new List<ScanDataClass>();
            if (mainView.SelectedRowsCount > 0)
            {
                foreach (int index in mainView.GetSelectedRows())
                {
                    rows.Add(mainView.GetRow(index) as ScanDataClass);
                }
            }
            else if (mainView.FocusedRowHandle > -1)
            {
                rows.Add(mainView.GetFocusedRow() as ScanDataClass);
            }
            return rows;
        }

        /// <summary>
        /// Adds the focused row to the selection, so DeleteRekords also acts on a row that was only
        /// focused.
        /// </summary>
        private void SelectFocusedRow()
        {
            mainView.SelectRow(mainView.FocusedRowHandle);

        }

        /// <summary>
        /// Deletes the selected documents in one transaction after a yes/no prompt. Only rows whose
        /// PrzetworzonoPlik is false are deleted. Processed rows in the selection are passed over
        /// without a message, the logged count still includes them, and the success message is
        /// shown either way.
        /// </summary>
        private void DeleteRekords()
        {
            try
            {
                SelectFocusedRow();
                if (mainView.SelectedRowsCount < 1)
                {
                    CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.select_row_delete);
                    return;
                }
                if (CommonDialogs.MessageBoxYesNo(Meltalix.Lang.MainLang.delete_row_quest) == DialogResult.No)
                {
                    return;
                }
                // The rows are copied into df_list before anything is removed, because removing
                // from the binding source shifts the grid's row handles.
                int[] indexes = mainView.GetSelectedRows();
                var df_list = new List<ScanDataClass>();
                foreach (int index in indexes)
                {
                    df_list.Add(mainView.GetRow(index) as ScanDataClass);
                }
                // The files are removed from disk only after the database delete is committed, so a
                // failure in the loop leaves both the files and their records in place.
                var pliki_do_usuniecia = new List<string>();
                using (ITransaction transaction = Context.DbSession.BeginTransaction())
                {
                    Context.AddLog("Ilość dokumentów do usunięcia: " + df_list.Count);
                    foreach (ScanDataClass row in df_list)
                    {

                        if (row.DaneFaktury.PrzetworzonoPlik.Value == false)
                        {
                            pliki_do_usuniecia.Add(row.DaneFaktury.PdfName);
                            Context.DbSession.Delete(row.DaneFaktury);
                            scanDataClassBindingSource.Remove(row);
                            Context.AddLog("Usunięto plik -> " + row.DaneFaktury.PdfName);
                        }
                    }
                    transaction.Commit();
                }
                // Paths that no longer exist are skipped.
                foreach (string plik in pliki_do_usuniecia)
                {
                    if (File.Exists(plik))
                    {
                        File.Delete(plik);
                    }
                }
                mainView.RefreshData();
                CommonDialogs.MessageBoxInfo(Meltalix.Lang.MainLang.rows_delete);
            }
            catch (Exception ex)
            {
                // Any exception lands here, including one from File.Delete after the commit; in
                // that case the database records are already gone.
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Runs on the background worker's thread, which is why UpdatePanelInfo checks
        /// InvokeRequired before touching controls.
        /// </summary>
        private void UpdateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            UpdatePanelInfo();
        }
        /// <summary>
        /// Does nothing while statystyka or stop_watch is null. Otherwise it replaces the plain
        /// "Czas pracy" caption with msgInfo_11 filled with elapsed hours, minutes,
        /// IloscFakturWprowadzonych and the recognition average.
        /// </summary>
        private void UpdateStatusBar(decimal avg)
        {
            if (statystyka != null && stop_watch != null)
            {
                czaspracyLabel.Caption = string.Format(ScanLang.msgInfo_11, stop_watch.Elapsed.Hours, stop_watch.Elapsed.Minutes, statystyka.IloscFakturWprowadzonych, avg);
            }
        }

        /// <summary>
        /// Refreshes the status bar in three steps. It sets the elapsed time, then the average
        /// ProcentRozpoznania, then the count of files waiting in the temp folders against the rows
        /// on the list.
        /// </summary>
        private void UpdatePanelInfo()
        {
            try
            {
                if (ribbonStatusBar.InvokeRequired)
                {
                    ribbonStatusBar.Invoke(new MethodInvoker(() =>
                    {
                        czaspracyLabel.Caption = "Czas pracy: " + stop_watch.Elapsed.ToString(@"hh\:mm");
                    }));
                }
                else
                {
                    czaspracyLabel.Caption = "Czas pracy: " + stop_watch.Elapsed.ToString(@"hh\:mm");
                }
                var lista = scanDataClassBindingSource.List.Cast<ScanDataClass>().ToList();
                // Only processed rows not marked NieKsiegowac count. For example, rows at 80 and
                // 91 give 171 / 2 = 85.5, stored as 85.50; with no such rows the average stays 0.
                lista = lista.Where(y => y.DaneFaktury.PrzetworzonoPlik.Value && y.DaneFaktury.NieKsiegowac == false).ToList();
                decimal avg = 0;
                if (lista.Count > 0)
                {
                    avg = Math.Round(lista.Sum(n => n.ProcentRozpoznania) / lista.Count, 2);
                }
                // UpdateStatusBar is marshalled through this form's Invoke when the ribbon reports
                // it is on another thread.
                if (ribbon.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        UpdateStatusBar(avg);
                    }));
                }
                else
                {
                    UpdateStatusBar(avg);
                }

                // Without login_knt or its folder, the method returns before the status label is
                // set, so the label keeps its previous text.
                if (login_knt == null)
                {
                    return;
                }
                if (!Directory.Exists(login_knt.FolderPath))
                {
                    return;
                }
                // The arrays start empty so a missing folder counts as zero files. The sale folder
                // is only counted when ScanSale is set.
                string[] zakup_f = new string[0];
                string[] sprzedaz_f = new string[0];
                if (Directory.Exists(client_paths.ZakupPath.TmpDirFull))
                {
                    zakup_f = Directory.GetFiles(client_paths.ZakupPath.TmpDirFull);
                }
                if (login_knt.ScanSale && Directory.Exists(client_paths.SprzedazPath.TmpDirFull))
                {
                    sprzedaz_f = Directory.GetFiles(client_paths.SprzedazPath.TmpDirFull);
                }
                int iloscNaLiscie = 0;
                // The label is updated only when both date editors have a value. For example, 3
                // purchase files, 2 sale files and 40 rows produce msgInfo_12 with 5 and 40.
                if (edit_date_od.EditValue != null && edit_date_do.EditValue != null)
                {
                    iloscNaLiscie = scanDataClassBindingSource.List.Count;
                    string info = string.Format(ScanLang.msgInfo_12, zakup_f.Length + sprzedaz_f.Length, iloscNaLiscie);
                    SetStatusLab(info);
                }
                zakup_f = null;
                sprzedaz_f = null;
            }
            catch (Exception ex)
            {
                // Exceptions are caught here and the message is only kept in a local variable, so
                // a failed refresh ends without anything shown to the user.
                string blad = ex.Message;
            }
        }
        /// <summary>
        /// A new run starts only when the worker is idle, so ticks that arrive during a long
        /// refresh are dropped rather than queued.
        /// </summary>
        private void InfoTimer_Tick(object sender, EventArgs e)
        {
            if (updateWorker.IsBusy == false)
            {
                updateWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Enter on a focused row opens it through EditFaktura(false); other keys are ignored.
        /// </summary>
        private void FakturyView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            if (mainView.FocusedRowHandle > -1)
            {
                EditFaktura(false);
            }
        }


        /// <summary>
        /// DataDokumentu is taken from the deserialized Faktura. IdDokProgramFK is then passed to
        /// LoadDocumentByID so a derived panel can attach its own document data before the row is
        /// returned.
        /// </summary>
        protected ScanDataClass GetScanData(DaneFaktury df, DalreFen.DaneFaktury.Faktura f)
        {
            var data = new ScanDataClass { DaneFaktury = df, Faktura = f, DataDokumentu = f.Data.DataVal };
            LoadDocumentByID(data, df.IdDokProgramFK);
            return data;
        }
        /// <summary>
        /// The base implementation does nothing; a subclass overrides it to fill ScanDataClass from
        /// the id.
        /// </summary>
        protected virtual void LoadDocumentByID(ScanDataClass d, string id)
        {
        }
        /// <summary>
        /// Each run rebuilds the list from scratch, since the filter and binding source are cleared
        /// first. The worker is asked to cancel and the timer is stopped so the status refresh does
        /// not read the list while the loaders fill it. Each flag runs its loader in its own modal
        /// progress dialog, in the order local, remote, Eva.
        /// </summary>
        protected void SendDosuments(bool download_local, bool download_remote, bool eva_download)
        {
            try
            {
                mainView.ActiveFilterCriteria = null;
                scanDataClassBindingSource.Clear();
                if (updateWorker.IsBusy)
                {
                    updateWorker.CancelAsync();
                }
                infoTimer.Stop();
                if (download_local)
                {
                    using (var dlg = new ProgressDialog2(DoWork))
                    {
                        dlg.ShowDialog();
                    }
                }
                if (download_remote)
                {
                    using (var dlg = new ProgressDialog2(DoWorkWWW))
                    {
                        dlg.ShowDialog();
                    }
                }

                // The Eva load needs a confirmation on top of the eva_download flag.
                if (eva_download && CommonDialogs.MessageBoxYesNo(ScanLang.CzyNaPEwnoPobracDocZEva) == DialogResult.Yes)
                {
                    using (var dlg = new ProgressDialog2(DoWorkFromEva))
                    {
                        dlg.ShowDialog();
                    }
                }

                // The timer restarts only after every dialog has closed. IloscFakturDoWpr is set
                // to the number of rows actually loaded.
                infoTimer.Start();
                SetStatusLab(ScanLang.DokumentowNaLiscie + " " + scanDataClassBindingSource.Count);
                statystyka.IloscFakturDoWpr = scanDataClassBindingSource.Count;

                // Binding and FilterData are run on the grid's thread.
                if (mainGrid.InvokeRequired)
                {
                    mainGrid.Invoke(new MethodInvoker(() =>
                    {
                        mainGrid.DataSource = scanDataClassBindingSource;
                        FilterData();
                    }));
                }
                else
                {
                    mainGrid.DataSource = scanDataClassBindingSource;
                    FilterData();
                }
                // Writes any changes still pending in the NHibernate session after the loaders
                // ran.
                Context.DbSession.Flush();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Loads login_knt's documents scanned between DataOd and DataDo, excluding SendToKsef
        /// ones, and only unprocessed ones when tylko_niezatwierdzone is set. A null login_knt
        /// returns before anything is added.
        /// </summary>
        private void DoWork(ProgressDialog2 dlg, object obj)
        {
            dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = ScanLang.ZaczynamDzialanie });
            Cursor.Current = Cursors.WaitCursor;
            if (login_knt == null)
            {
                return;
            }
            // Only the date parts are compared, so both ends of the range are inclusive whatever
            // the time of scanning.
            var lista = Context.DbSession.Query<DaneFaktury>().Where(r => r.DataSkanowania.Value.Date >= DataOd.Date
            && r.DataSkanowania.Value.Date <= DataDo.Date
            && r.Kontrahent.ID == login_knt.ID && r.DaneFakturyType != DaneFakturyType.SendToKsef).ToList();
            if (tylko_niezatwierdzone)
            {
                lista = lista.Where(x => x.PrzetworzonoPlik.Value == false).ToList();
            }
            List<int> index_positions = new List<int>();
            if (lista != null && lista.Count > 0)
            {
                // One query covers the whole ID range instead of one per document. For IDs 10 and
                // 14 it fetches the invoice ID of every PozycjeFaktury belonging to invoices 10
                // through 14. Extra IDs in that range do no harm, since only IDs from lista are
                // looked up.
                var minInd = lista.Min(x => x.ID);
                var maxInd = lista.Max(x => x.ID);
                index_positions = Context.DbSession.Query<PozycjeFaktury>().Where(x => x.Faktura.ID >= minInd && x.Faktura.ID <= maxInd).Select(x => x.Faktura.ID).ToList();
            }
            dlg.SetProgress(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = lista.Count });
            int i = 0;
            foreach (var df in lista)
            {
                i++;
                dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = (i + 1), Label = string.Format(ScanLang.PobieranieDokLokalnie, i, lista.Count) });
                // Records without Xml are counted in the progress maximum but are never added to
                // the list.
                if (!string.IsNullOrEmpty(df.Xml))
                {
                    var model = DalreFen.DaneFaktury.Faktura.DeserializeXml(df.Xml);
                    var scan_df = GetScanData(df, model);
                    if (index_positions != null && index_positions.Contains(df.ID))
                    {
                        scan_df.IsPosition = true;
                    }
                    AddToSource(scan_df);
                }
            }
            dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = ScanLang.PobieranieZBazyMeltalix });
            Thread.Sleep(200);
        }

        /// <summary>
        /// The downloader fills Faktury with Faktura keys and DaneFaktury values, which is why
        /// GetScanData receives Value then Key. An error shows a message box, and rows added before
        /// it stay on the list.
        /// </summary>
        private void DoWorkWWW(ProgressDialog2 dlg, object obj)
        {
            try
            {
                var downloader = new ScanDownloaderHelper(login_knt, Context);
                downloader.Download(dlg);
                foreach (var item in downloader.Faktury)
                {
                    AddToSource(GetScanData(item.Value, item.Key));
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }
        /// <summary>
        /// Selects documents in the date range whose Status is ReadyToEva, EvaInRegister or
        /// EvaWarning. With tylko_niezatwierdzone set, entries in WaitingForManualApprove are
        /// removed.
        /// </summary>
        private void DoWorkFromEva(ProgressDialog2 dlg, object obj)
        {
            try
            {
                dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = ScanLang.ZaczynamDzialanie });
                var df = Context.DbSession.Query<DaneFaktury>().Where(r => r.DataSkanowania.Value.Date >= DataOd.Date
&& r.DataSkanowania.Value.Date <= DataDo.Date
&& r.Kontrahent.ID == login_knt.ID && r.DaneFakturyType != DaneFakturyType.SendToKsef && (r.Status == DaneFakturyStatus.ReadyToEva || r.Status == DaneFakturyStatus.EvaInRegister || r.Status == DaneFakturyStatus.EvaWarning)).ToList();
                if (tylko_niezatwierdzone)
                {
                    df = df.Where(x => x.Status != DaneFakturyStatus.WaitingForManualApprove).ToList();
                }
                dlg.SetProgress(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = df.Count });
                // The per-second cost and the API login are each obtained once, before the loop.
                var cost = Common.Core.Calculators.GetKosztPracyEvaSek(Context.DbSession);
                var api = new EvaAPI(Context.Licencja.ServiceEvaUrl);
                api.Login(ContextApp.EvaApiUser, ContextApp.EvaApiPassword);
                for (int i = 0; i < df.Count; i++)
                {
                    dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i + 1, Label = string.Format(ScanLang.PobieranieDokLokalnie, i + 1, df.Count) });
                    // Each document is saved in its own transaction, so an exception stops the
                    // loop at that document while earlier ones stay committed.
                    AddInvoiceFromEva(df[i], api, cost);
                }
                dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = ScanLang.PobieranieZBazyMeltalix });

            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }
        /// <summary>
        /// Replaces the record's Xml, Status and timings with the Eva result and sets its type to
        /// ZFTPGuid. It then adds the row to the list and saves the record in one transaction.
        /// </summary>
        private void AddInvoiceFromEva(DaneFaktury df, EvaAPI api, decimal kosz_sek)
        {
            using (ITransaction t = Context.DbSession.BeginTransaction())
            {
                df.DaneFakturyType = DaneFakturyType.ZFTPGuid;
                CorrectXmlModel item = api.DownloadInvoiceImmediately(df.WebIndeks);
                df.Xml = item.CorrectXml;
                // The API's numeric status is taken directly as the DaneFakturyStatus value.
                df.Status = (DaneFakturyStatus)item.Status;
                df.OcrTime = item.OcrTime;
                df.WorkingTimeBySpr = item.WorkingTime;
                // The cost is computed from the downloaded working time, so downloading the same
                // document again does not increase its labour cost.
                df.KosztPracowniczy = Common.Core.Calculators.PoliczKosztPracy(kosz_sek, item.WorkingTime);
                var faktura = DalreFen.DaneFaktury.Faktura.DeserializeXml(df.Xml);
                // The row reaches the grid list before Update and Commit, so a failure there
                // leaves it shown even though the change was not committed.
                AddToSource(GetScanData(df, faktura));
                Context.DbSession.Update(df);
                t.Commit();
            }
        }
        /// <summary>
        /// obj must be a TypFakturyKsef, otherwise the cast throws and the catch reports it. The
        /// user picks a date range preset to DataOd and DataDo; cancelling returns without
        /// downloading. Otherwise invoices of that type in the chosen range are downloaded and
        /// added like the remote ones.
        /// </summary>
        private void DoWorkKsef(ProgressDialog2 dlg, object obj)
        {
            try
            {
                var typ_faktury = (TypFakturyKsef)obj;
                var dlgDate = new DateRangeDialog();
                dlgDate.SetDefault(DataOd, DataDo);
                if (dlgDate.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                var downloader = new KsefDownloaderHelper(login_knt, Context);
                downloader.Download(dlg, dlgDate.DateRange.Start, dlgDate.DateRange.End, typ_faktury);
                foreach (var item in downloader.Faktury)
                {
                    AddToSource(GetScanData(item.Value, item.Key));
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }
    }
}

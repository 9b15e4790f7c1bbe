/*
 * Runs the scan panel's work from login to invoice commit. InitLoginParameters resolves the
 * client, checks the client's required parameters, starts the timers and stores a statistics row
 * that CommitFvat later updates in the same transaction as each invoice record. CommitFvat writes
 * the edited invoice back, uploads its EDI XML and can open the next unprocessed row. Around these
 * sit the grid's context menu actions, a bulk download that refills the binding source through
 * AddToSource, and small handlers that mark or delete records through NHibernate transactions.
 */
using Common.Core.View.Dialogs;
using Common.Core.View.Views;
using Common.Insert;
using Common.Scan.Classes;
using Common.Scan.Helpers;
using Common.Scan.Langs;
using Common.Scan.View.Dialogs;
using Common.Scaning;
using Common.UI;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DalreFen.DaneFaktury;
using Meltalix.Business.Wrappers;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Meltalix.Utils;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Meltalix.Business;
using Common.Insert.DB;
using Common.Core;
using Common.CRM.Helpers;
using Common.FK.Items;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

#pragma warning disable IDE1006 // Naming Styles

namespace Common.Scan.View.Modules
{
    using Common.Enums;
    using Common.MojeBiuro;
    using Common.Symfonia;
    using Scan = Common.Scan.Langs.Scan;

    public partial class ScanPanelBase : BaseGridFkView
    {
        /// <summary>
        /// Called by the progress dialog. Cancelling the date range dialog returns before the
        /// binding source is cleared, so the grid keeps its rows. Otherwise the grid is emptied,
        /// the range is downloaded, and each downloaded key/value pair is turned into a row by
        /// GetScanData(value, key) and added through AddToSource.
        /// </summary>
        private void DownloadEcobiuroWgDat(ProgressDialog2 dlg, object obj)
        {
            DateRangeDialog dateDlg = new DateRangeDialog();
            dateDlg.SetDefault(DataOd, DataDo);
            if (dateDlg.ShowDialog() != DialogResult.OK) { return; }

            scanDataClassBindingSource.Clear();

            ScanDownloaderHelper downloader = new ScanDownloaderHelper(login_knt, Context);
            downloader.Download(dlg, dateDlg.DateRange);

            foreach (var faktura in downloader.Faktury)
            {
                AddToSource(GetScanData(faktura.Value, faktura.Key));
            }
        }

        /// <summary>
        /// The using block disposes the dialog once ShowDialog returns, after the download delegate
        /// has finished or been closed.
        /// </summary>
        private void BarButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ProgressDialog2 progressDialog = new ProgressDialog2(DownloadEcobiuroWgDat))
            {
                progressDialog.ShowDialog();
            }
        }

        #region --funkcje publiczne-klasy

        /// <summary>
        /// Order matters: the client is looked up first, and if it is missing or lacks required
        /// parameters the user is logged out and the method returns before the timers start or the
        /// statistics row is created.
        /// </summary>
        protected void InitLoginParameters(LoginFkDialogResult opt)
        {
            default_rejestr = string.Empty;
            alert_correction_show = false;
            program = opt.ProgramFK;
            correction_mode = opt.TrybPoprawiania;
            zakupSprzedazZlozony = opt.ZakupSprzedazZlozona;
            isEODMode = opt.EodMode;

            // Both the NIP and the client lookup come from the program's firm, so they refer to
            // the same company.
            NIP_Firmy = program.Firma.NIP;

            login_knt = DataLoaders.GetClient(Context.DbSession, program.Firma.NazwaProgramFK);

            if (login_knt == null)
            {
                CommonDialogs.MessageBoxInfo(MainLang.customer_no_database);
                LogoutFk();
                return;
            }
            // params_not_fullfill lists the missing client data and is placed between the two
            // parts of the message.
            if(!KlientHelper.CheckClientMustBeParams(Context, opt.OkresRoboczy, login_knt, out string params_not_fullfill))
            {
                CommonDialogs.MessageBoxInfo(MainLang.AbyMocSieZalogowacUzupelnijNastepujaceDane + "\n" + params_not_fullfill + "\n" + MainLang.AbyMocSieZalogowacUzupelnijNastepujaceDane2);
                LogoutFk();
                return;
            }
            
            client_paths = new Meltalix.Business.Wrappers.ClientMainPathGenerator(login_knt);

            // Reset before Start makes the stopwatch count from this login, not from any earlier
            // session on the same panel.
            stop_watch.Reset();
            stop_watch.Start();
            logout_timer.Start();
            infoTimer.Start();

            edit_date_od.EditValue = opt.DataOd;
            edit_date_do.EditValue = opt.DataDo;
            okres_roboczy = opt.OkresRoboczy;
            tylko_niezatwierdzone = opt.Niezatwierdzone;

            EnableDisableControls(false);
            // Creates the statistics row that CommitFvat dereferences and updates, so it must
            // exist before any invoice is committed.
            AddStatystykaItem();
            SendDosuments(true, true, false);
            loginStatuaLabel.Caption = Scan.Firma + " " + program.Firma.NazwaProgramFK + $" [NIP: {program.Firma.NIP}]";

            if (isEODMode)
            {
                ShowInfoLabel("UWAGA - Tryb poprawiania + EOD aktywne");
            }

            GetClientErrors();
            CheckFakturyOnline();
        }

        /// <summary>
        /// Stores a fresh statistics row for this session, with zero counters and equal login and
        /// logout times. CommitFvat moves the logout time forward on each commit, so it ends up
        /// holding the time of the last commit.
        /// </summary>
        private void AddStatystykaItem()
        {
            using (ITransaction transaction = Context.DbSession.BeginTransaction())
            {
                statystyka = new Statystyki
                {
                    IloscFakturWprowadzonych = 0,
                    IloscFakturPoprawionych = 0,
                    Kontrahent = program.Firma.NIP,
                    User = Context.LoginUser.Name,
                    CzasLogowania = DateTime.Now,
                    CzasWylogowania = DateTime.Now,
                    Typ = Enums.TypStatystyk.WidokScan
                };

                Context.DbSession.Save(statystyka);
                transaction.Commit();
            }
        }

        /// <summary>
        /// The stopwatch is stopped first so the same elapsed value goes into the per-invoice time
        /// in milliseconds and into the effective work time. Convert.ToInt32 rounds the double,
        /// e.g. 1234.6 ms is stored as 1235.
        /// </summary>
        public void CommitFvat(CommitFvatItem commit_item, string defaultRejestr, Stopwatch sw)
        {
            default_rejestr = defaultRejestr;
            sw.Stop();

            ScanDataClass data = commit_item.Data;
            scanViewerSettings = commit_item.ScanViewerSettings;

            using (ITransaction transaction = Context.DbSession.BeginTransaction())
            {
                // The not-for-booking path only flags the record. It does not touch the XML,
                // counters, effective time or focused row.
                if (commit_item.NieDoKsiegowania)
                {
                    data.DaneFaktury.NieKsiegowac = true;
                    data.DaneFaktury.Status = DaneFakturyStatus.NieDoKsiegowania;
                    data.DaneFaktury.PrzetworzonoPlik = true;
                }
                else
                {
                    // The previous XML is kept in NewXml before Xml is overwritten with the
                    // serialized edited invoice, so both versions are stored.
                    data.DaneFaktury.NewXml = data.DaneFaktury.Xml;
                    data.DaneFaktury.Xml = Faktura.SerializeObject(commit_item.FaktutaNew);

                    // Correction mode marks the record as corrected and counts a correction.
                    // Otherwise the record is approved and counts as entered.
                    if (correction_mode)
                    {
                        data.DaneFaktury.Status = DaneFakturyStatus.Poprawiony;
                        data.DaneFaktury.Poprawil = Context.LoginUser.ID;
                        data.DaneFaktury.DataPoprawienia = DateTime.Now;
                        data.DaneFaktury.CzasPoprawiania = Convert.ToInt32(sw.Elapsed.TotalMilliseconds);

                        Statystyki ss = statystyka;
                        ss.IloscFakturPoprawionych = ss.IloscFakturPoprawionych + 1;

                        // The EOD status is set only when none exists, so an earlier EOD status is
                        // never overwritten here.
                        if (isEODMode && data.DaneFaktury.StatusEOD == null)
                        {
                            data.DaneFaktury.StatusEOD = EODStatus.Zapisano;
                        }
                    }
                    else
                    {
                        // A record corrected earlier becomes approved-corrected rather than plain
                        // approved, so the correction stays visible after approval.
                        data.DaneFaktury.Status = data.DaneFaktury.Status == DaneFakturyStatus.Poprawiony ? DaneFakturyStatus.ZatwierdzonyPoprawiony : DaneFakturyStatus.Zatwierdzony;
                        data.DaneFaktury.Zatwierdzil = Context.LoginUser.Name;
                        data.DaneFaktury.DataZatwierdzenia = DateTime.Now;
                        data.DaneFaktury.EdiXml = commit_item.EdiXML;
                        data.DaneFaktury.CzasWprowadzenia = Convert.ToInt32(sw.Elapsed.TotalMilliseconds);

                        Statystyki ss = statystyka;
                        ss.IloscFakturWprowadzonych = ss.IloscFakturWprowadzonych + 1;
                    }

                    data.Faktura = commit_item.FaktutaNew;
                    data.KontrahentStatus = 1;

                    if (Context.LoginUser != null)
                    {
                        data.DaneFaktury.User = Context.LoginUser;
                    }

                    // Accumulates this invoice's elapsed time onto the stored total, e.g. a total
                    // of 00:05:00 plus 00:01:30 gives 00:06:30.
                    statystyka.EfektywnyCzasPracy = AddEfektywnyCzasPracy(sw.Elapsed);

                    // Moves focus one row down so that OpenNext starts looking after the committed
                    // row.
                    if (mainView.FocusedRowHandle != mainView.RowCount)
                    {
                        mainView.FocusedRowHandle += 1;
                    }
                }

                statystyka.CzasWylogowania = DateTime.Now;

                // Invoice and statistics are updated in one transaction, so they are committed
                // together.
                Context.DbSession.Update(data.DaneFaktury);
                Context.DbSession.Update(statystyka);

                transaction.Commit();
            }

            // Runs after the commit. It also fires for records whose status was already Zapisano
            // before this call, not only for ones set above.
            if (isEODMode && data.DaneFaktury.StatusEOD == EODStatus.Zapisano)
            {
                DodajSchematAkceptacjiEOD(data.DaneFaktury); 
            }

            if (commit_item.Edit)
            {
                CommonDialogs.MessageBoxInfo(Scan.ZmienionoDaneFaktury);
            }
            
            // The upload runs on both branches, including not-for-booking commits. Local records
            // are skipped.
            try 
            {
                if (!data.DaneFaktury.Local) // Localne faktury nie można wysyłać
                {
                    SendEdiXml(commit_item.EdiXML, data.DaneFaktury.WebIndeks);
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }

            // In the not-for-booking branch focus was not moved, but the current row now has
            // PrzetworzonoPlik set, so OpenNext skips it.
            if(commit_item.OpenNext) { OpenNext(); }
        }

        private void DodajSchematAkceptacjiEOD(DaneFaktury df)
        {
            new PrzypiszSchematEODDialog(df) { Context = Context }.ShowDialog();
        }

        /// <summary>
        /// Metoda otwiera okno edycji dokumentu zaraz po zatwierdzenie poprzedniego
        /// </summary>
        private void OpenNext()
        {
            // Scans forward from the focused row and opens the editor on the first row whose file
            // is not yet processed. If there is none, focus stays where it is.
            var start_row_handle = mainView.FocusedRowHandle;

            if (start_row_handle == mainView.RowCount)
            {
                return;
            }

            for (int i = start_row_handle; i < mainView.RowCount; i++)
            {
                if (mainView.GetRow(i) is ScanDataClass sdc && sdc.DaneFaktury.PrzetworzonoPlik == false)
                {
                    mainView.FocusedRowHandle = i;
                    EditFaktura(false);
                    break;
                }
            }          
        }

        /// <summary>
        /// A null value means the popup closed without a value, and nothing is saved.
        /// </summary>
        private void NotatkaItem_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (e.Value == null) { return; }

            try
            {
                using (ITransaction transaction = Context.DbSession.BeginTransaction())
                {
                    ScanDataClass item = GetSelectedRow();
                    // Returning inside the using disposes the transaction without a commit, so
                    // nothing is written.
                    if (item == null) { return; }

                    item.DaneFaktury.Notatka = e.Value.ToString();
                    Context.DbSession.Update(item.DaneFaktury);
                    transaction.Commit();
                }
            }
            catch
            {
                // no handle any action, it is comment only
            }
        }

        /// <summary>
        /// Unlike the note handler above, there is no null check. A null value throws inside the
        /// try and is swallowed, so nothing is saved.
        /// </summary>
        private void NotatkaSerwEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            try
            {
                using (ITransaction transaction = Context.DbSession.BeginTransaction())
                {
                    ScanDataClass item = GetSelectedRow();
                    if (item == null) { return; }

                    item.DaneFaktury.NotatkaSerwisowa = e.Value.ToString();
                    Context.DbSession.Update(item.DaneFaktury);
                    transaction.Commit();
                }
            }
            catch
            {
                // no handle any action, it is comment only
            }
            
        }

        #endregion

        #region --funkcje protected pomocnicze--

        /// <summary>
        /// Returns an empty string here. Derived panels may override it.
        /// </summary>
        protected virtual string GetRejestrString(object id_rvat)
        {
            return String.Empty;
        }

        /// <summary>
        /// The upload is started asynchronously and its outcome is not awaited. Any exception
        /// raised while starting it is logged.
        /// </summary>
        protected void SendEdiXml(string xml, string id)
        {
            try
            {
                // The session key and API key come from the SOAP wrapper and application context.
                // The record's web index identifies the target, and the last argument is an empty
                // string.
                soap.Service.updateScanDataAsync(soap.GetSessionKey(), ContextApp.API_KEY, id, xml, string.Empty);
            }
            catch (Exception ex)
            {
                Context.AddLogEx("Skany->SendEdiXml", ex);
            }
        }

        #endregion

        #region  --zdarzenia--

        private void TwainScanItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            SendDosuments(true, false, false);
        }

        private void WiaScanItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            SendDosuments(false, true, false);
        }

        /// <summary>
        /// Differs from the next handler only in the third CopyFile argument (false here, true
        /// there). Both pass the client's ScanSale value and the logged-in user's ID.
        /// </summary>
        private void BarButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClientFileWrapper.CopyFile(Context, login_knt, false, login_knt.ScanSale, Context.LoginUser.ID, false, string.Empty, false);
        }

        private void BarButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClientFileWrapper.CopyFile(Context, login_knt, true, login_knt.ScanSale, Context.LoginUser.ID, false, string.Empty, false);
        }

        private void BarButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A client must be logged in, because the handwritten document is sent for that
            // client.
            if (login_knt == null)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_customer);
                return;
            }

            // An empty invoice is serialized and sent as the document's XML.
            string xml = Faktura.SerializeObject(new Faktura());
            ClientFileWrapper.SendHandWrittingDocs(login_knt, xml, Context);
        }

        /// <summary>
        /// When the grid's focus moves to another view, the editor on the view losing focus is
        /// closed and its current row committed, so pending cell edits are kept.
        /// </summary>
        private void FakturyGrid_FocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            if (e.PreviousView != null)
            {
                e.PreviousView.CloseEditor();
                (e.PreviousView as DevExpress.XtraGrid.Views.Base.ColumnView).UpdateCurrentRow();
            }
        }

        protected virtual void SelectAll()
        {
            mainView.SelectAll();
        }

        /// <summary>
        /// Ctrl+A and Ctrl+L are handled here. Any key press restarts the logout stopwatch while it
        /// runs, and every key is still passed to the base so normal handling continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == (Keys.A | Keys.Control))
            {
                SelectAll();
            }
            else if (keyData == (Keys.L | Keys.Control))
            {
                DokumentNieKsięgowalnyToolStripMenuItem_Click(null, new EventArgs());
            }
            // Only restarts when the stopwatch is running. Restart keeps it running from zero.
            if (logout_timer?.IsRunning ?? false) { logout_timer.Restart(); }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        /// <summary>
        /// Builds the context menu list. Each item takes its icon from a fixed index in menuIcons,
        /// so reordering that image list changes the icons. Several items carry Tag strings that
        /// give them a key to be looked up by.
        /// </summary>
        protected virtual void CreateMenuItems()
        {
            menu_items = new List<DXMenuItem>
            {
                new DXMenuItem(Scan.DokumentNieczytleny, DokumentNieczytelnyToolStripMenuItem_Click, menuIcons.Images[0]),
                new DXMenuItem(Scan.OtworzPlikDokumentu, OtworzPlikDokumentuToolStripMenuItem_Click, menuIcons.Images[1]),
                new DXMenuItem(Scan.KopiujSciezkeDok, KopiujSciezkeDokumentuToolStripMenuItem_Click, menuIcons.Images[2]),
                new DXMenuItem(Scan.PrzejdzDoKataloguSkanowania, PrzejdźDoKataloguSkanowaniaToolStripMenuItem_Click, menuIcons.Images[3]),
                new DXMenuItem(Scan.UsunZaznaczone, UsuńZaznaczoneToolStripMenuItem_Click, menuIcons.Images[4]),
                new DXMenuItem(Scan.DokumentNieDoKsiegowania, DokumentNieKsięgowalnyToolStripMenuItem_Click, menuIcons.Images[6]) { Tag = "NieKsiegowacItem" },
                new DXMenuItem(Scan.WyslijDokPoczta, WyslijDokPocztaToolStripMenuItem_Click, menuIcons.Images[7])
            };

            // Undoing approval, permanent deletion and moving documents to another folder are
            // added only for administrators.
            if (Context.IsAdmin)
            {
                menu_items.Add(new DXMenuItem(Scan.CofnijZatwierdzenie, NieprzetworzonoMenuItem_Click,
                menuIcons.Images[8])
                { Tag = "NieprzetworzonyFlag" });
                menu_items.Add(new DXMenuItem(Scan.UsunPermanentnie, DeleteAdmin_Click, menuIcons.Images[13]));
                menu_items.Add(new DXMenuItem(Scan.PrzeniesDoInnegoKatalogu, ChangeClientDocs_Click, menuIcons.Images[9]));
            }

            DXMenuItem VATMenuItem = new DXMenuItem(Scan.SprawdzStatusPodatnika, CheckStatus_Click, menuIcons.Images[10])
            {
                Tag = "StatusVat"
            };
            menu_items.Add(VATMenuItem);

            menu_items.Add(new DXMenuItem(Scan.ZapiszWWybranejLok, CopyToFolder_Click, menuIcons.Images[11]));
            menu_items.Add(new DXMenuItem(Scan.DrukujZaznaczone, PrintSelected_Click, menuIcons.Images[12]));

            menu_items.Add(new DXMenuItem(Scan.PrzypiszKontrahenta, PrzypiszKnt_Click, menuIcons.Images[16]));
            menu_items.Add(new DXMenuItem(Scan.Notatka, Notatka_Click, menuIcons.Images[17]));
            menu_items.Add(new DXMenuItem(Scan.UtworzZadanieCRM, CrmEvent_Click, menuIcons.Images[18]));
            menu_items.Add(new DXMenuItem("Pobierz ponownie plik", DownloadAgainFileEvent_Click, menuIcons.Images[19]) { Tag = "DownloadAgain" });
        }

        /// <summary>
        /// Marks the selected record as unreadable and processed, then refreshes only the status
        /// cell of the focused row.
        /// </summary>
        private void DokumentNieczytelnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScanDataClass item = GetSelectedRow();
            if (item == null) { return; }

            using (ITransaction transaction = Context.DbSession.BeginTransaction())
            {
                item.DaneFaktury.Status = DaneFakturyStatus.DokumentNieczytelny;
                item.DaneFaktury.PrzetworzonoPlik = true;
                Context.DbSession.Update(item.DaneFaktury);
                transaction.Commit();
                mainView.RefreshRowCell(mainView.FocusedRowHandle, colStatus);
            }
        }

        /// <summary>
        /// The file must exist before the reader is started. The path is wrapped in quotes so paths
        /// with spaces reach the reader as one argument.
        /// </summary>
        private void OtworzPlikDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScanDataClass item = GetSelectedRow();
            if (item == null) { return; }

            if (!File.Exists(item.DaneFaktury.PdfName))
            {
                CommonDialogs.MessageBoxError(String.Format(MainLang.NoFile, item.DaneFaktury.PdfName));
                return;
            }

            try
            {
                Context.ShowWaiter(MainLang.TrwaOtwieranieAplikacji, "Proszę czekać");
                // The reader executable is expected in the application's startup folder.
                Process.Start(Path.Combine(Application.StartupPath, "MeltalixReader.exe"), "\"" + item.DaneFaktury.PdfName + "\"");
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
            finally
            {
                // Closing the waiter in finally keeps it from staying open when the process fails
                // to start.
                Context.CloseWaiter();
            }
        }

        private void KopiujSciezkeDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScanDataClass item = GetSelectedRow();
            if (item != null)
            {
                Clipboard.SetText(item.DaneFaktury.PdfName);
            }
        }

        /// <summary>
        /// Opens Explorer with the file highlighted by passing /select and the path. A missing file
        /// only shows an info message.
        /// </summary>
        private void PrzejdźDoKataloguSkanowaniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScanDataClass item = GetSelectedRow();
            if (item == null) { return; }

            if (File.Exists(item.DaneFaktury.PdfName))
            {
                Process.Start("explorer.exe", "/select," + item.DaneFaktury.PdfName);
                return;
            }

            CommonDialogs.MessageBoxInfo(String.Format(MainLang.NoFile, item.DaneFaktury.PdfName));
        }

        private void UsuńZaznaczoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteRekords();
        }

        private void DokumentNieKsięgowalnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<ScanDataClass> data_list = GetSelectedRows();
            // An empty selection does nothing.
            if (data_list.Count == 0) { return; }

            Cursor.Current = Cursors.WaitCursor;
            // The flag is cleared on all selected rows when every one of them is already flagged.
            // Otherwise all selected rows become flagged.
            bool nie_ksiegowac = !data_list.All(d => d.DaneFaktury.NieKsiegowac);

            using (ITransaction transaction = Context.DbSession.BeginTransaction())
            {
                foreach (ScanDataClass data in data_list)
                {
                    data.DaneFaktury.NieKsiegowac = nie_ksiegowac;
                    // The processed flag follows the not-for-booking flag, so unflagged records
                    // return to the unprocessed pool with status Nowy.
                    data.DaneFaktury.PrzetworzonoPlik = nie_ksiegowac;

                    if (data.DaneFaktury.NieKsiegowac)
                    {
                        data.DaneFaktury.Status = DaneFakturyStatus.NieDoKsiegowania;
                    }
                    else
                    {
                        data.DaneFaktury.Status = DaneFakturyStatus.Nowy;
                    }

                    Context.DbSession.Update(data.DaneFaktury);
                }

                transaction.Commit();
                mainGrid.RefreshDataSource();
            }
        }

        /// <summary>
        /// Collects the PDF paths of all selected rows and hands them to the mail sender, with a
        /// subject made of a label and the client's login.
        /// </summary>
        private void WyslijDokPocztaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<ScanDataClass> data_list = GetSelectedRows();
            if (data_list.Count == 0)
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
                return;
            }

            try
            {
                Context.ShowWaiter(MainLang.TrwaUruchamianieKlientaPoczty, "Proszę czekać");

                Mailer.CustomMailSender mail_sender = new Mailer.CustomMailSender();
                var file_list = data_list.Select(b => b.DaneFaktury.PdfName).ToList();
                string error = string.Empty;

                if (!mail_sender.SendClientMail(file_list, ref error, string.Concat(Scan.DokumentyFirmy, " ", login_knt.OptimaLogin), string.Empty, string.Empty))
                {
                    // A false result is turned into an exception carrying the sender's error text,
                    // so the single catch below reports it.
                    throw new Exception(error);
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
        }

        private void DeleteAdmin_Click(object sender, EventArgs e)
        {
            // The confirmation comes first. If no row is focused, the method then returns without
            // deleting anything.
            if (CommonDialogs.MessageBoxYesNo(MainLang.delete_row_quest + "\n" + MainLang.doc_is_confirmed) == DialogResult.No) { return; }
            if (mainView.FocusedRowHandle < 0) { return; }

            List<ScanDataClass> data_list = GetSelectedRows();

            try
            {
                using (ITransaction transaction = Context.DbSession.BeginTransaction())
                {
                    Context.AddLog("Ilość dokumentów do usunięcia: " + data_list.Count.ToString());
                    Cursor.Current = Cursors.WaitCursor;

                    // Each record is deleted in the session. Only after the commit below is its
                    // PDF removed from disk if it exists, and the row taken out of the binding
                    // source.
                    foreach (ScanDataClass data in data_list)
                    {
                        Context.DbSession.Delete(data.DaneFaktury);
                    }

                    // If the commit throws, the loop below never runs, so no file is deleted and
                    // no row leaves the grid.
                    transaction.Commit();

                    foreach (ScanDataClass data in data_list)
                    {
                        string file_name = data.DaneFaktury.PdfName;

                        if (File.Exists(file_name))
                        {
                            File.Delete(file_name);
                        }

                        scanDataClassBindingSource.Remove(data);
                        Context.AddLog("Usunięto plik (pernamentnie): " + file_name);
                    }

                    // The grid is bound to the binding source again after rows were removed from
                    // it.
                    mainGrid.DataSource = scanDataClassBindingSource;
                    CommonDialogs.MessageBoxInfo(MainLang.rows_delete);
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        #region -- logika dla menu dokumentów --

        /// <summary>
        /// Negative row handles are ignored. A left double click on a data row opens the invoice
        /// editor.
        /// </summary>
        private void FakturyView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.RowHandle < 0) { return; }

            if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                EditFaktura(false);
            }
        }

        /// <summary>
        /// Every cell of the focused row is painted light gray, whichever column it is in.
        /// </summary>
        private void FakturyView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.RowHandle == view.FocusedRowHandle)
            {
                e.Appearance.BackColor = System.Drawing.Color.LightGray;
            }
        }

        #endregion

        #region Logika dla ikon z paska narzędzi

        /// <summary>
        /// Label updates are marshalled to the UI thread when called from another thread.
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

        #endregion

        /// <summary>
        /// KontrahentStatus is set before the row is added. If the invoice's NIP flag is not set,
        /// it gets the "no contractor info" status. Otherwise it is 1 when any program contractor's
        /// NIP matches and 0 when none does.
        /// </summary>
        private void AddToSource(ScanDataClass sdc)
        {
            if (!sdc.Faktura.Kontrahent.FlagaNip)
                sdc.KontrahentStatus = (int)ScanDataStatus.NieZnajdzionoInormacjiOKontrahencie;
            else sdc.KontrahentStatus = Convert.ToInt32(program.KontrahenciList.Count(q => (q.NIP ?? string.Empty).Replace("-", "").Trim().Equals(sdc.Faktura.Kontrahent.NIP.Replace("-", ""))) > 0);
            
            // Adding goes through Invoke when called off the grid's thread, as happens during the
            // bulk download.
            if(mainGrid.InvokeRequired)
            {
                mainGrid.Invoke(new MethodInvoker(() => { scanDataClassBindingSource.Add(sdc); }));
            }
            else
            {
                scanDataClassBindingSource.Add(sdc);
            }
        }

        /// <summary>
        /// Downloads the selected record's file again by its web index into the existing record.
        /// Failures are shown to the user.
        /// </summary>
        private void DownloadFileAgain()
        {
            var selected = GetSelectedRow();
            if(selected == null)
            {
                return;
            }

            try
            {
                ScanDownloaderHelper downloader = new ScanDownloaderHelper(login_knt, Context);
                downloader.DownloadOneInvoiceAgain(selected.DaneFaktury.WebIndeks, selected.DaneFaktury);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// The total is kept as a TimeSpan string. A missing statistics object gives "00:00:00", an
        /// empty total gives the given time, and otherwise the stored value is parsed and the time
        /// added.
        /// </summary>
        private string AddEfektywnyCzasPracy(TimeSpan time) 
        {
            if (statystyka == null) return TimeSpan.Zero.ToString();

            if (string.IsNullOrEmpty(statystyka.EfektywnyCzasPracy)) return time.ToString();

            var t = TimeSpan.Parse(statystyka.EfektywnyCzasPracy);

            t += time;

            return t.ToString();
        }
    }
}

/*
 * Menu, toolbar and grid handlers for the scan panel. Most handlers read the focused or selected
 * grid rows as ScanDataClass, then act on their DaneFaktury records through Context.DbSession
 * transactions, dialogs, file copies or printing, and refresh the grid afterwards. Custom draw and
 * custom summary handlers format time and enum columns; totalTime is shared across the summary
 * events, so the Start event must reset it before Calculate adds to it. LogoutFk stops the timers
 * and calls SaveStats while statystyka is still set, then clears the grid and logs the program
 * out.
 */
namespace Common.Scan.View.Modules
{
	using Common.Core;
	using Common.Core.View.Dialogs;
	using Common.Core.View.Views;
	using Common.Enums;
	using Common.Functions;
	using Common.IOHelper;
	using Common.IOHelper.Events;
	using Common.Optima;
	using Common.Scan.Classes;
	using Common.Scan.Langs;
	using Common.Scan.View.Dialogs;
	using Common.UI;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using Meltalix.Business;
	using Meltalix.Business.MeltalixService;
	using Meltalix.DB;
	using Meltalix.DB.Model;
	using Meltalix.Lang;
	using Meltalix.Utils;
	using Meltalix.Utils.Checkers;
	using DalreFen.DaneFaktury;
	using NHibernate;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;

	public partial class ScanPanelBase : BaseGridFkView
	{
		#region BUTTONS
		/// <summary>
		/// Reverts the focused document to status Nowy and clears its processed flag, after the
		/// user confirms.
		/// </summary>
		private void NieprzetworzonoMenuItem_Click(Object sender, EventArgs e)
		{
			if (CommonDialogs.MessageBoxYesNo("Czy chcesz confąć zatwierdzenie dokumentu?") == DialogResult.No)
				return;

			if (mainView.FocusedRowHandle < 0)
				return;

			var data = mainView.GetFocusedRow() as ScanDataClass;

			try
			{
				using (ITransaction trans = Context.DbSession.BeginTransaction())
				{
					Cursor.Current = Cursors.WaitCursor;

					// Undoing approval swaps XML back: the current NewXml becomes Xml and NewXml
					// is cleared; when there is no NewXml, the current Xml is kept.
					data.DaneFaktury.PrzetworzonoPlik = false;
					data.DaneFaktury.Xml = data.DaneFaktury.NewXml ?? data.DaneFaktury.Xml;
					data.DaneFaktury.Status = DaneFakturyStatus.Nowy;
					data.DaneFaktury.NewXml = null;

					// The record is written and committed in one transaction; if an exception
					// occurs, the transaction is disposed without a commit and the error is shown.
					// The grid is refreshed so the new status is redrawn.
					Context.DbSession.Update(data.DaneFaktury);
					trans.Commit();
					mainGrid.RefreshDataSource();
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		/// <summary>
		/// Moves every selected document to a client picked in ClientsListDialog. The selected rows
		/// are copied into a list before the dialog opens, so the rows that were selected at that
		/// moment are the ones reassigned.
		/// </summary>
		private void ChangeClientDocs_Click(Object sender, EventArgs e)
		{
			if (mainView.SelectedRowsCount < 1)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
				return;
			}

			if (CommonDialogs.MessageBoxYesNo(MainLang.doc_move_another_customer_quest) == DialogResult.No)
				return;

			var indexes = mainView.GetSelectedRows();
			List<ScanDataClass> list = new List<ScanDataClass>();

			foreach (var i in indexes)
			{
				list.Add(mainView.GetRow(i) as ScanDataClass);
			}

			ClientsListDialog lk = new ClientsListDialog { Context = this.Context };
			if (lk.ShowDialog() != DialogResult.OK)
				return;

			using (ITransaction tran = Context.DbSession.BeginTransaction())
			{
				Context.ShowWaiter(MainLang.TrwaPrzenoszenie, "Proszę czekać");

				int client_id = lk.Client.ID;
				foreach (var d in list)
				{
					// The same client ID is loaded for each document, so all of them end up
					// pointing to one Kontrahenci entity from the session.
					d.DaneFaktury.Kontrahent = Context.DbSession.Get<Meltalix.DB.Model.Kontrahenci>(client_id);
					Context.DbSession.Update(d.DaneFaktury);
				}

				try
				{
					tran.Commit();
					// After a successful commit the document list is reloaded so the grid shows
					// the new owners. The waiter is closed in finally whether the commit succeeds
					// or fails.
					this.BtnGetDok_ItemClick(sender, null);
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
		}

		/// <summary>
		/// Runs the VAT status check for the NIP of the contractor on the selected row's invoice.
		/// </summary>
		private void CheckStatus_Click(Object sender, EventArgs e)
		{
			var item = GetSelectedRow();
			if (item == null)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
				return;
			}

			StatusVatChecker.CheckStatusVat(item.Faktura.Kontrahent.NIP, Context);
		}

		/// <summary>
		/// Copies the PDF of each selected row into a folder the user picks, then opens that
		/// folder.
		/// </summary>
		private void CopyToFolder_Click(Object sender, EventArgs e)
		{
			var list = GetSelectedRows();
			if (list.Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_no_rows);
				return;
			}

			var folder = new FolderBrowserDialog();
			if (folder.ShowDialog() != DialogResult.OK)
				return;

			string path = folder.SelectedPath;

			try
			{
				foreach (var item in list)
				{
					FileInfo fi = new FileInfo(item.DaneFaktury.PdfName);
					string copy_to = Path.Combine(path, fi.Name);

					// On a name clash the copy gets a new GUID file name with a .pdf extension
					// instead of overwriting the existing file. An exception stops the loop; files
					// already copied stay in the folder.
					if (File.Exists(copy_to))
					{
						copy_to = Path.Combine(path, Guid.NewGuid().ToString() + ".pdf");
					}

					fi.CopyTo(copy_to);
				}

				Process.Start(path);
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		/// <summary>
		/// Sends every selected PDF to one MultiPrint call. An empty selection does nothing and
		/// shows no message.
		/// </summary>
		private void PrintSelected_Click(Object sender, EventArgs e)
		{
			var list = GetSelectedRows();
			if (list.Count == 0)
				return;

			try
			{
				List<string> files = list.Select(q => q.DaneFaktury.PdfName).ToList();

				PrintHelper helper = new PrintHelper();
				helper.MultiPrint(files.ToArray());
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		private void PrzypiszKnt_Click(Object sender, EventArgs e)
		{
			// Only rows in status Nowy, DokumentNieczytelny, Poprawiony or ErrorKontrahent are
			// changed; any other selected rows are skipped silently.
			var items = GetSelectedRows().Where(q => (q.DaneFaktury.Status == DaneFakturyStatus.Nowy ||
					q.DaneFaktury.Status == DaneFakturyStatus.DokumentNieczytelny ||
					q.DaneFaktury.Status == DaneFakturyStatus.Poprawiony ||
					q.DaneFaktury.Status == DaneFakturyStatus.ErrorKontrahent)).ToList();

			if (items.Count == 0)
				return;

			ListaKntDialog dlg = new ListaKntDialog(program.KontrahenciList) { Context = this.Context };
			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			items.ForEach(q =>
			{
				// Only the in-memory contractor NIP on the invoice is overwritten; nothing is
				// written to the database here. RefreshEditor then repaints the grid.
				q.Faktura.Kontrahent.NIP = dlg.WybranyKnt.NIP;
			});

			mainView.RefreshEditor(true);
		}

		/// <summary>
		/// Edits the selected document's note. Cancelling the dialog leaves the stored note
		/// unchanged.
		/// </summary>
		private void Notatka_Click(Object sender, EventArgs e)
		{
			var item = GetSelectedRow();
			if (item == null)
				return;


			DokNoteDialog dlg = new DokNoteDialog
			{
				Notatka = item.DaneFaktury.Notatka
			};

			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			using (ITransaction tran = Context.DbSession.BeginTransaction())
			{
				item.DaneFaktury.Notatka = dlg.Notatka;
				Context.DbSession.Update(item.DaneFaktury);
				tran.Commit();
			}
		}

		private void CrmEvent_Click(Object sender, EventArgs e)
		{
			var item = GetSelectedRow();
			if (item == null)
				return;

			// Opens a calendar appointment with two empty strings, the logged-in client's ID and
			// the document's PDF path.
			ContextApp.KalendarzScheluder.CreateAppointment("", "", login_knt.ID, item.DaneFaktury.PdfName);
		}




		/// <summary>
		/// Wraps DownloadFileAgain so any failure is shown to the user instead of propagating.
		/// </summary>
		private void DownloadAgainFileEvent_Click(Object sender, EventArgs e)
		{
			try
			{
				DownloadFileAgain();
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		#endregion



		private void FakturyGrid_MouseClick(Object sender, MouseEventArgs e)
		{
			// Any click on the grid restarts the inactivity logout timer. A timer that is stopped
			// or null is left alone.
			if (logout_timer?.IsRunning ?? false)
			{
				logout_timer.Restart();
			}
		}


		protected override void LogoutFk()
		{
			if (this.stop_watch != null)
				this.stop_watch.Stop();

			if (this.logout_timer != null)
			{
				this.logout_timer.Stop();
				this.logout_timer.Reset();
			}

			if (this.infoTimer != null)
			{
				this.infoTimer.Stop();
			}


			// Must run before statystyka is cleared, because SaveStats returns early when it is
			// null.
			SaveStats();
			statystyka = null;
			login_knt = null;

			this.scanDataClassBindingSource.Clear();
			this.mainGrid.DataSource = null;

			this.EnableDisableControls(true);

			// Without a program, the grid stays cleared and the controls are re-enabled, but
			// base.LogoutFk is not called.
			if (program == null)
				return;

			program.Wyloguj();
			program = null;


			this.loginStatuaLabel.Caption = Scan.ZalogujDoFK;
			this.czaspracyLabel.Caption = Scan.CzasPracy + " ------";

			// Asks the background update worker to stop rather than waiting for it to finish.
			if (updateWorker.IsBusy)
			{
				updateWorker.CancelAsync();
			}

			base.LogoutFk();

		}

		private void GetClientErrors()
		{
			ClientErrorsDialog dlg = new ClientErrorsDialog(login_knt) { Context = Context };
			// The dialog is shown only when it reports that there is something to show.
			if (dlg.Show_Form)
				dlg.ShowDialog();
		}



		#region HEADER BUTTONS

		/// <summary>
		/// Opens the dialog that fetches client data from GUS for the selected documents. Opening
		/// errors are reported.
		/// </summary>
		private void GetKontrahentsFromGUS_ItemClick(Object sender, ItemClickEventArgs e)
		{
			var list = GetSelectedRows();
			if (list.Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_doc_get_customer);
				return;
			}

			try
			{
				var add_mul = new AddMultiClientsDialog(program, list);
				add_mul.ShowDialog();
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}

		private void ExportToXml_ItemClick(Object sender, ItemClickEventArgs e)
		{
			// This only checks that something is selected. The export handler reads the selection
			// again when the file is actually saved.
			if (this.GetSelectedRows().Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_row);
				return;
			}

			SaveFileHelper saver = new SaveFileHelper("faktury.xml");
			saver.AddFilter(Scan.PlikXml, "*.xml");
			// Every click creates a new saver and subscribes to its event, so one export runs per
			// save.
			saver.SaveFileOkEvent += Saver_SaveFileOkEvent;
			saver.Save();
		}

		private void Search_ItemClick(Object sender, ItemClickEventArgs e)
		{
			var searchdlg = new SearchInInvoicesDialog(this.scanDataClassBindingSource.List.Cast<ScanDataClass>().ToList(), DaneFakturyType.Import) { Context = Context };
			if (searchdlg.ShowDialog() != DialogResult.OK)
				return;

			this.searchEdit.Text = searchdlg.SearchTxt;
			// Filters the grid to rows whose SearchCol equals the search text from the dialog. The
			// edit box shows the same text.
			colSearch.FilterInfo = new ColumnFilterInfo($"[SearchCol] = '{ searchdlg.SearchTxt }'");
		}

		/// <summary>
		/// Wraps the Faktura of each selected row in an ExportScanDataItem, serializes it to XML
		/// and writes it to the chosen file.
		/// </summary>
		private void Saver_SaveFileOkEvent(SaveFileOkEvent e)
		{
			try
			{
				var list = GetSelectedRows();

				Context.ShowWaiter(Scan.GenerowaniePlikuEksportu, "Proszę czekać");


				ExportScanDataItem item = new ExportScanDataItem();
				item.Faktury.AddRange(list.Select(q => q.Faktura));

				string xml = Serialization.SerializeToString(item);
				File.WriteAllText(e.FileName, xml);

				Context.CloseWaiter();
				CommonDialogs.MessageBoxInfo(string.Format(MainLang.file_save_in, e.FileName));
			}
			catch (Exception ex)
			{
				CommonDialogs.MessageBoxError(ex);
			}
		}
		#endregion

		#region Custom Drawing




		/// <summary>
		/// For the colCzasWprow footer, sums every data row by parsing the cell text as a TimeSpan.
		/// For example, "00:10:00" and "00:05:30" give "Sum: 00:15:30"; with the Average type, the
		/// ticks are divided by the row count, giving "Average: 00:07:45".
		/// </summary>
		private void FakturyView_CustomDrawRowFooterCell(Object sender, FooterCellCustomDrawEventArgs e)
		{
			if (e.Column == colCzasWprow)
			{
				var view = (GridView)sender;
				TimeSpan total = default(TimeSpan);

				for (int rHandle = 0; rHandle < view.DataRowCount; rHandle++)
				{
					var cellValue = view.GetRowCellValue(rHandle, e.Column.FieldName).ToString();
					TimeSpan time = TimeSpan.Parse(cellValue);
					total = new TimeSpan(total.Ticks + time.Ticks);
				}

				if (e.Column.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum)
				{
					e.Info.DisplayText = "Sum: " + total.ToString();
				}

				// The row-count check keeps an empty grid from dividing by zero.
				if (e.Column.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Average && view.DataRowCount > 0)
				{
					total = new TimeSpan(total.Ticks / view.DataRowCount);
					e.Info.DisplayText = "Average: " + total.ToString();
				}
			}
		}


		private void FakturyView_CustomSummaryCalculate(Object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			// The summary item's Tag selects the calculation; only tag 1 is handled.
			int tag = Convert.ToInt32((e.Item as GridSummaryItem).Tag);

			if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
			{
				totalTime = TimeSpan.Zero;
				return;
			}

			if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
			{
				if (e.FieldValue == null)
					return;

				if (tag == 1)
				{
					TimeSpan time;
					// A value that fails to parse yields TimeSpan.Zero, so it adds nothing to the
					// total.
					TimeSpan.TryParse(e.FieldValue.ToString(), out time);
					totalTime += time;
					return;
				}
			}

			if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
			{
				if (tag == 1)
				{
					// Days count towards the minutes and seconds are zero-padded: 1 h 5 min 7 s
					// gives "65:07".
					var total = (long)totalTime.TotalMinutes;
					e.TotalValue = $"{total}:{ totalTime.Seconds:D2}";
				}
			}
		}

		/// <summary>
		/// Replaces raw enum values in the status, sales, source and EOD columns with their
		/// Description attribute text.
		/// </summary>
		private void FakturyView_CustomDrawCell(Object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.CellValue == null)
				return;

			if (e.Column == colStatus)
			{
				e.DisplayText = Tools.DescriptionAttr((DaneFakturyStatus)e.CellValue);
				return;
			}
			if (e.Column == colSprzedaz)
			{
				e.DisplayText = Tools.DescriptionAttr((TypRejestruView)e.CellValue);
				return;
			}
			if (e.Column == colZrodlo)
			{
				e.DisplayText = Tools.DescriptionAttr((DaneFakturyType)e.CellValue);
				return;
			}


			if (e.Column == colEodStatus)
			{
				e.DisplayText = Tools.DescriptionAttr((EODStatus)e.CellValue);
				return;
			}

			// Lists the names of the users pending approval, one per line. With no approvers, the
			// default cell text is kept.
			if (e.Column == colEODAkceptancji)
			{
				var item = (ScanDataClass)mainView.GetRow(e.RowHandle);
				if (item.DaneFaktury.DoAkceptacji.Count > 0)
				{
					e.DisplayText = string.Join("\n", item.DaneFaktury.DoAkceptacji.Select(a => a.Uzytkownik.Name)).TrimEnd('\n');
					return;
				}
			}
		}
		#endregion

		/// <summary>
		/// Builds two CRLF-terminated lines: the public property names, then their values, both
		/// joined with ", ", with null written as empty. For example, an object with A=1 and B=null
		/// gives "A, B\r\n1, \r\n".
		/// </summary>
		protected string ToCSV(Object df)
		{
			string retVal = "";
			var parms = df.GetType().GetProperties();
			retVal += string.Join(", ", parms.Select(prop => prop.Name)) + "\r\n";
			retVal += string.Join(", ", parms.Select(prop => ((prop.GetValue(df, null) ?? "").ToString())));
			retVal += "\r\n";

			return retVal;
		}

		private void StatusCombo_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Reapplies the grid filter whenever the status combo changes.
			FilterData();
		}


		private void BarButtonItem8_ItemClick(Object sender, ItemClickEventArgs e)
		{
			// Calls SendDosuments with all three flags set to true.
			SendDosuments(true, true, true);
		}

		/// <summary>
		/// Stamps the logout time on the session statistics and computes the work cost from the
		/// elapsed ticks and the per-second cost. It also records how many documents are still
		/// unapproved.
		/// </summary>
		private void SaveStats()
		{
			if (statystyka == null)
				return;


			try
			{
				using (ITransaction tran = Context.DbSession.BeginTransaction())
				{
					statystyka.CzasWylogowania = DateTime.Now;

					// CzasLogowania must have a value, or .Value throws; the exception is
					// swallowed below, as is any other failure, so logout still proceeds.
					long time = (statystyka.CzasWylogowania - statystyka.CzasLogowania).Value.Ticks;
					statystyka.KosztPracowniczy = Calculators.PoliczKosztPracy(Context.Vars.KosztPracowniczySek, time);
					statystyka.IloscFakturDoWpr = GetNiezatwierdzone();


					tran.Commit();
				}
			}
			catch { }
		}

		private void SearchEdit_ButtonClick(Object sender, ButtonPressedEventArgs e)
		{
			// The clear button empties the search box and removes the SearchCol filter.
			this.searchEdit.Text = string.Empty;
			colSearch.FilterInfo = new ColumnFilterInfo();
		}

		/// <summary>
		/// Bulk-approves the selection into FK, but only when every selected row has status
		/// Poprawiony; otherwise nothing is exported.
		/// </summary>
		private void ExportToFk_ItemClick(Object sender, ItemClickEventArgs e)
		{
			var list = GetSelectedRows();
			if (list.Count == 0)
			{
				CommonDialogs.MessageBoxInfo(MainLang.select_docs_to_move);
				return;
			}

			if (list.Any(z => z.DaneFaktury.Status != DaneFakturyStatus.Poprawiony))
			{
				CommonDialogs.MessageBoxInfo("Funkcja umożliwia hurtowe zatwierdzanie dokumentów ze statusem \"Poprawiony\". Aby kontunuować, zaznacz tylko dokumenty z tym statusem.");
				return;
			}

			if (CommonDialogs.MessageBoxYesNo("Faktury zostaną zatwierdzone i przeniesione do FK. Czy na pewno chcesz zaksięgować zaznaczone dokumenty?") == System.Windows.Forms.DialogResult.No)
				return;



			ExportInvoicesToFKDialog dialog = new ExportInvoicesToFKDialog(list, program, null) { Context = Context };
			dialog.ShowDialog();

			// After the dialog, each row that received an FK document ID is reloaded by that ID.
			// Rows without one are left as they were.
			foreach (var item in list)
			{
				if (!string.IsNullOrEmpty(item.DaneFaktury.IdDokProgramFK))
				{
					LoadDocumentByID(item, item.DaneFaktury.IdDokProgramFK);
				}
			}

			this.mainGrid.RefreshDataSource();
		}

		/// <summary>
		/// Asks the online service for invoices of the logged-in client's NIP. It tells the user
		/// when the first entry's count is above zero; errors are only logged.
		/// </summary>
		private void CheckFakturyOnline()
		{

			try
			{
				var key = soap.GetSessionKey();
				var faktury = soap.Service.getInvoicesInfo(key, ContextApp.API_KEY, login_knt.NIP, out _);

				if (faktury.Length > 0)
				{
					if (Convert.ToInt32(faktury[0].count) > 0)
						CommonDialogs.MessageBoxInfo("Masz niezaksięgowane faktury online. Aby je zaksięgować, przejdź do Platforma online->Faktury online");
				}
			}
			catch (Exception ex)
			{
				Context.AddLogEx("Skany->CheckFakturyOnline", ex);
			}
		}

		/// <summary>
		/// Disposes the designer components before the base class disposes the rest.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

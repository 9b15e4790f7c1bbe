/*
 * Downloads the contractor's scanned invoices from the online OCR service. Each one is saved as a
 * DaneFaktury record with its file in the local done folder, and the parsed XML invoice is kept
 * alongside it in Faktury. The REST client logs in when the helper is built, so a helper must
 * exist before any download. Download lists indices for the contractor's NIP, then for each index
 * it fetches the item, stores it in a transaction and confirms it back to the service. Progress
 * labels go both to the dialog and to DownlaodEvent subscribers.
 */
using Common.Scan.Events;
using Common.Core.Interfaces;
using Common.Core.Items;
using Common.Enums;
using Common.Functions;
using Common.Types;
using Meltalix.DB.Model;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using DalreFen.DaneFaktury;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Meltalix.Lang;
using Meltalix.Business.Wrappers;
using Common.PDF;
using Common.Scan.Langs;

namespace Common.Scan.Helpers
{
	public class ScanDownloaderHelper
	{
		/// <summary>
		/// Key - Faktura z Xml
		/// Value - Faktura z bazy
		/// </summary>
		public Dictionary<Faktura, DaneFaktury> Faktury { get; private set; }

		private readonly BrarotecRestApi restApi;
		private readonly ContextApp contextApp;
		private readonly Kontrahenci knt;
		private readonly ClientMainPathGenerator clientPaths;

		private readonly string datetimeFormat = "dd.MM.yyyy HH:mm:ss";

		public event ScanDownloaderDelegate DownlaodEvent;

		public ScanDownloaderHelper(Kontrahenci knt, ContextApp contextApp)
		{
			Faktury = new Dictionary<Faktura, DaneFaktury>();
			restApi = new BrarotecRestApi(BrarotecRestApi.GetOcrUrl(contextApp.Licencja.ServiceUrl));

			restApi.Login();

			clientPaths = new ClientMainPathGenerator(knt);

			this.knt = knt;
			this.contextApp = contextApp;
		}

		private void OnScanDownlaod(ScanDownloaderEvent e)
		{
			DownlaodEvent?.Invoke(e);
		}

		/// <summary>
		/// The dialog may be null. Subscribers are notified only when the item has a label, so the
		/// label-less MaxValueSet update reaches only the dialog.
		/// </summary>
		private void AddEvent(IProgressDialog dlg, ProgressItem pi)
		{
			if (dlg != null)
				dlg.SetProgress(pi);

			if (!string.IsNullOrEmpty(pi.Label))
				OnScanDownlaod(new ScanDownloaderEvent(pi.Label));
		}

		public void Download(IProgressDialog dlg, DateRange? dates = null)
		{
			if (!Tools.NetworkAvailable())
			{
				throw new Exception("Brak połączenia z internetem. Nie można pobrać faktur z panelu online klienta.");
			}

			AddEvent(dlg, new ProgressItem(ProgressDialogFlag.ProgressStep)
			{
				Value = 0,
				Label = Langs.Scan.ZaczynamDzialanie
			});

			// Without a range, every listed invoice is requested. With a range, its end is passed
			// through CustomDateTime.EndDay before querying.
			List<string> indeksy = dates == null ?
				restApi.GetInvoiceList(knt.NIP) :
				restApi.GetInvoiceListByDates(knt.NIP, dates.Value.Start, CustomDateTime.EndDay(dates.Value.End));

			AddEvent(dlg, new ProgressItem(ProgressDialogFlag.MaxValueSet)
			{

				MaxValue = indeksy.Count
			});

			for (int i = 0; i < indeksy.Count; i++)
			{
				AddEvent(dlg, new ProgressItem(ProgressDialogFlag.ProgressStep)
				{
					Value = i,
					Label = string.Format(Langs.Scan.PobieranieDokZMeltalixWWW, i + 1, indeksy.Count)
				});

				DaneFaktury df = DownloadOneInvoice(indeksy[i], dlg, i);
				// A null result means the service had no invoice for this index. It is skipped and
				// reported only through progress.
				if (df != null)
				{
					Faktura f = Faktura.DeserializeXml(df.Xml);
					Faktury.Add(f, df);
				}
			}
		}

		private DaneFaktury DownloadOneInvoice(string indeks, IProgressDialog dlg, int i)
		{
			var item = restApi.GetOneInvoice(knt.NIP, indeks);
			if (item == null)
			{
				AddEvent(dlg, new ProgressItem(ProgressDialogFlag.ProgressStep)
				{
					Value = i,
					Label = string.Format(MainLang.doc_no_for_index, indeks)
				});
				return null;
			}

			using (var tran = contextApp.DbSession.BeginTransaction())
			{
				string username = contextApp.LoginUser != null ? contextApp.LoginUser.Name : "auto"; //if "LoginUser" is empty it's automat import

				//I check for inex. If document with the same index was download, I take the sae (remove potential multiplication problem)
				bool isDocument = contextApp.DbSession.Query<DaneFaktury>().Any(x => x.WebIndeks == indeks && x.Kontrahent.ID == knt.ID);
				// An index already stored for this contractor is not saved again. It is confirmed
				// to the service and the existing record is returned, so repeated runs do not
				// duplicate documents.
				if (isDocument)
				{
					restApi.ComminInvoice(indeks, username);
					return contextApp.DbSession.Query<DaneFaktury>().FirstOrDefault(x => x.WebIndeks == indeks && x.Kontrahent.ID == knt.ID);
				}

				DaneFaktury invoice = new DaneFaktury
				{
					DataSkanowania = Converters.StringToDate(item.DataSkanowania, datetimeFormat),
					PdfName = DownloadFile(item.DocUrl, Convert.ToBoolean(item.TypeDoc)),
					PrzetworzonoPlik = false,
					Status = DaneFakturyStatus.PobranyZwww,
					Local = false,
					WebIndeks = item.Indeks,
					Xml = item.Xml,
					ZapisanoXml = true,
					TypeDoc = (TypRejestruView)item.TypeDoc,
					RecognizeQuality = item.RecognaizeQual,
					Kontrahent = knt,
					KatalogWeb = item.Catalog
				};

				contextApp.DbSession.Save(invoice);
				tran.Commit();

				// Confirmation comes after the commit, so the service is told only once the record
				// is stored locally.
				restApi.ComminInvoice(indeks, username);

				return invoice;
			}
		}

		/// <summary>
		/// Refetches the file for an existing record, replaces its PdfName and saves it. Unlike the
		/// bulk path, it throws when the service returns nothing.
		/// </summary>
		public DaneFaktury DownloadOneInvoiceAgain(string indeks, DaneFaktury df)
		{
			var item = restApi.GetOneInvoice(knt.NIP, indeks);
			if (item == null)
			{
				throw new Exception("Brak faktury z ID " + indeks);
			}

			using (var tran = contextApp.DbSession.BeginTransaction())
			{
				df.PdfName = DownloadFile(item.DocUrl, Convert.ToBoolean(item.TypeDoc));

				contextApp.DbSession.Save(df);
				tran.Commit();

				restApi.ComminInvoice(indeks, contextApp.LoginUser.Name);

				return df;
			}
		}

		/// <summary>
		/// Returns the full path of the saved PDF. Image content is converted to PDF, and any other
		/// content is written byte for byte.
		/// </summary>
		private string DownloadFile(string url, bool sale)
		{
			try
			{
				// A true sale flag, from a nonzero TypeDoc, picks the sales done directory;
				// otherwise the purchase one is used.
				string wsbasePath = sale ? clientPaths.SprzedazPath.DoneDirFull : clientPaths.ZakupPath.DoneDirFull;

				Directory.CreateDirectory(wsbasePath);

				// The file name is built from the current time down to ten-thousandths of a
				// second, in the form webscan_ddMMyyyy_HHmmssffff.pdf.
				string webscanPdf = Path.Combine(wsbasePath, string.Format("webscan_{0}.pdf", DateTime.Now.ToString("ddMMyyyy_HHmmssffff")));

				MemoryStream ms = FileDownloader.DownloadFile(url);
				if (!FileDownloader.IsImage(ms))
				{
					File.WriteAllBytes(webscanPdf, ms.ToArray());
				}
				else
				{
					System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
					string errMsg = string.Empty;
					if (!PdfConverter.DoConvert(image, webscanPdf, ref errMsg))
					{
						throw new Exception(errMsg);
					}
				}

				return webscanPdf;
			}
			catch (Exception ex)
			{
				// Any failure is first reported to subscribers and then rethrown unchanged to the
				// caller.
				OnScanDownlaod(new ScanDownloaderEvent(ex.Message));

				throw;
			}
		}
	}
}

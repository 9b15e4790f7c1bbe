/*
 * Downloads one contractor's KSeF invoices for a date range and invoice type, and stores each new
 * one as a DaneFaktury with a rendered PDF. Download checks the network and the token, starts the
 * API client and fetches the invoice list. It then calls DownloadOneInvoice for each reference
 * number and reports progress to the dialog. DownloadOneInvoice skips references already saved for
 * this contractor, saves the record in a transaction and gets the PDF path from CreatePdf. Each
 * saved record is paired with its deserialized Faktura in Faktury, which keeps growing across
 * calls.
 */
using Common.Core.Helpers;
using Common.Core.Interfaces;
using Common.Core.Items;
using Common.Enums;
using Common.Functions;
using Common.Scan.Items;
using Common.Scan.Langs;
using KSeF.Logic;
using Meltalix.Business;
using Meltalix.Business.Wrappers;
using Meltalix.DB.Model;
using DalreFen.DaneFaktury;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Common.Scan.Helpers
{
	public class KsefDownloaderHelper : ProgressDialogWrapperCore
	{
		private readonly ContextApp contextApp;
		private readonly Kontrahenci knt;
		/// <summary>
		/// Created in Download and used by DownloadOneInvoice, so it is valid only after Download
		/// has initialised it.
		/// </summary>
		KSeF.Logic.KSeFMain ksefApi;
		private readonly ClientMainPathGenerator clientPaths;

		public Dictionary<DalreFen.DaneFaktury.Faktura, DaneFaktury> Faktury { get; private set; }= new Dictionary<Faktura, DaneFaktury>();

		public KsefDownloaderHelper(Kontrahenci knt, ContextApp contextApp)
		{
			this.knt = knt;
			this.contextApp = contextApp;

			clientPaths = new ClientMainPathGenerator(knt);
		}

		public void Download(IProgressDialog dlg, DateTime dataOd, DateTime dataDo, TypFakturyKsef tf)
		{
			if (!Tools.NetworkAvailable())
			{
				throw new Exception("Brak połączenia z internetem. Nie można pobrać faktur z panelu online klienta.");
			}

			if (string.IsNullOrEmpty(knt.KsefToken))
			{
				throw new Exception($"Brak tokena KSeF dla klienta {knt.Nazwa}");
			}

			ksefApi = new KSeFMain(knt.KsefToken, knt.NIP);

			ksefApi.Init();

			base.AddEvent(dlg, new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = Scan.Langs.Scan.ZaczynamDzialanie });

			ksefApi.PobierzFaktury(dataOd, dataDo, tf);
			
			// MaxValue is set once the list is fetched. The steps then run from 0 to Count-1 with
			// labels from 1 to Count, so 3 invoices show "1 of 3" through "3 of 3".
			base.AddEvent(dlg, new ProgressItem(ProgressDialogFlag.MaxValueSet) {  MaxValue = ksefApi.Invoices.Count });

			for (int i = 0; i < ksefApi.Invoices.Count; i++)
			{
				base.AddEvent(dlg, new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = string.Format(Scan.Langs.Scan.PobieranieDokZMeltalixWWW, i + 1, ksefApi.Invoices.Count) });

				var doc = DownloadOneInvoice(ksefApi.Invoices[i].KsefReferenceNumber, tf);
				// Null means the reference is already stored for this contractor, so it is not
				// saved again or added to Faktury.
				if (doc != null)
				{
					var invoice2 = Faktura.DeserializeXml(doc.Xml);
					Faktury.Add(invoice2, doc);
				}
			}

		}


		private DaneFaktury DownloadOneInvoice(string indeks, TypFakturyKsef tf)
		{
			var recQuality = 100;

			if (contextApp.DbSession.Query<DaneFaktury>().Any(x => x.WebIndeks == indeks && x.Kontrahent.ID == knt.ID))
				return null;
			
			var downloader = new KsefDownloader(ksefApi);

			var f2 = downloader.PobierzFakture(indeks);

			var ksefResult = KsefExtensions.KsefInvoice2Faktura(f2, tf);

			using(var t = contextApp.DbSession.BeginTransaction())
			{
				var f = new DaneFaktury()
				{
					DataSkanowania = ksefResult.DataUtworzenia,
					PdfName = CreatePdf(ksefResult.Faktura, indeks),
					PrzetworzonoPlik = false,
					Status = DaneFakturyStatus.Nowy,
					Local = false,
					WebIndeks = indeks,
					Xml = DalreFen.DaneFaktury.Faktura.SerializeObject(ksefResult.Faktura),
					ZapisanoXml = true,
					RecognizeQuality = recQuality,
					Kontrahent = knt,
					DaneFakturyType = DaneFakturyType.KSeF,
				};
				// Any other invoice type leaves TypeDoc at its default.
				if (tf == TypFakturyKsef.sprzedaz)
					f.TypeDoc = TypRejestruView.Sprzedaz;
				else if (tf == TypFakturyKsef.zakup)
					f.TypeDoc = TypRejestruView.Zakup;

				// CreatePdf has already written the PDF inside the initializer, so if the save
				// fails the file stays on disk.
				contextApp.DbSession.Save(f);
				t.Commit();

				return f;
			}
		}
		private string CreatePdf(Faktura f, string indeks)
		{
			InvoiceKsefReport report = new InvoiceKsefReport(indeks, f);

			report.DataSource = new List<Faktura>() { f };

			// Output goes to the sales done folder for both invoice types; CreateDirectory does
			// nothing if the folder already exists.
			Directory.CreateDirectory(clientPaths.SprzedazPath.DoneDirFull);
			string tmpFile = Path.Combine(clientPaths.SprzedazPath.DoneDirFull, "ksef_" + indeks + ".pdf");
			report.ExportToPdf(tmpFile);

			return tmpFile;
		}
	}
}

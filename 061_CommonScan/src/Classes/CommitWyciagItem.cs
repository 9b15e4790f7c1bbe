/*
 * Groups a bank statement import's scan data, the new BankImport, edit and follow-on flags,
 * statement number, entry time, EDI JSON and viewer settings.
 */
using System;
using Meltalix.DB.Model;
using Common.Core.Items;

namespace Common.Scan.Classes
{
	public class CommitWyciagItem
	{
		public ScanBankImportsDataClass Data { get; set; }
		public BankImport WyciagNew { get; set; }
		public bool Edit { get; set; }
		public bool OpenNext { get; set; } = false;
		/// <summary>
		/// Unlike the other strings, NumerWyciagu has no initializer and starts null.
		/// </summary>
		public string NumerWyciagu { get; set; }
		public TimeSpan CzasWprowadzania { get; set; } = TimeSpan.Zero;
		public string EdiJson { get; set; } = string.Empty;
		public ScanViewerSettings ScanViewerSettings { get; set; }
	}
}

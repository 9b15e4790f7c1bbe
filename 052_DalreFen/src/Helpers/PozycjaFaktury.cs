/*
 * Stores one invoice amount entry: net amount, VAT amount, VAT rate, rate descriptor and source
 * line, with gross computed on demand.
 */
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using System.Diagnostics;

namespace DalreFen.Helpers
{
	/// <summary>
	/// Pozycja na fakturze
	/// </summary>
	public class PozycjaFaktury
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal netto = decimal.Zero;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal vat = decimal.Zero;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal stawkaVat = decimal.Zero;

		public decimal Netto
		{
			get { return netto; }
			set { netto = value; }
		}

		public decimal Vat
		{
			get { return vat; }
			set { vat = value; }
		}

		/// <summary>
		/// The rate is fixed at construction, and PozycjeCollections uses it as the key for merging
		/// entries.
		/// </summary>
		public decimal StawkaVat
		{
			get { return stawkaVat; }
			private set { stawkaVat = value; }
		}

		public decimal Brutto
		{
			// Not stored, so it always follows the current Netto and Vat: 100 net with 23 VAT
			// gives 123.
			get { return Netto + Vat; }
		}

		public StawkaVatMob StawkaVatMob { get; set; }

		public LineItem Line { get; set; }

		public PozycjaFaktury(decimal netto, decimal vat, decimal stawka_vat, StawkaVatMob vatMob, LineItem line)
		{
			Netto = netto;
			Vat = vat;
			StawkaVatMob = vatMob;
			StawkaVat = stawka_vat;
			Line = line;
		}
	}
}

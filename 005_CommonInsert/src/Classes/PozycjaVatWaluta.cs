/*
 * Keeps net, VAT and gross amounts for one rate, converted by a fixed KursWaluty. Setting Netto
 * derives VAT and gross, setting Brutto derives net and VAT, and setting Vat only recomputes gross
 * from the current net.
 */
using System;

namespace Common.Insert.Classes {
	public class PozycjaVatWaluta
	{
		private decimal netto;
		private decimal vat;
		private decimal brutto;
		readonly decimal stawka_vat;

		public PozycjaVatWaluta(decimal stawka_vat, decimal kurs_waluty, decimal netto)
		{
			this.stawka_vat = stawka_vat;
			KursWaluty = kurs_waluty;
			Netto = Math.Round(netto * kurs_waluty, 2, MidpointRounding.AwayFromZero);
		}

		public decimal Netto
		{
			get => netto;
			set
			{
				netto = value;
				Oblicz();
			}
		}
		public decimal Vat
		{
			get => vat;
			set
			{
				vat = value;
				brutto = vat + netto;
			}
		}
		public decimal Brutto
		{
			get => brutto;
			set
			{
				brutto = value;
				ObliczOdBrutto();
			}
		}
		public decimal KursWaluty { get; }

		protected void Oblicz()
		{
			// At rate 23, net 100 gives VAT 23.00 and gross 123.00; VAT rounds away from zero,
			// while gross uses Math.Round's default to-even mode.
			vat = Math.Round(netto * stawka_vat / 100, 2, MidpointRounding.AwayFromZero);
			brutto = Math.Round(netto + vat, 2);
		}

		protected void ObliczOdBrutto()
		{
			// Gross 123 at rate 23 gives net 123 / 1.23 = 100.00 and VAT 23.00.
			netto = Math.Round(brutto / (1 + stawka_vat / 100), 2);
			vat = Math.Round(brutto - netto, 2);
		}

		public void SetNettoPLN(decimal v)
		{
			Netto = Math.Round(v * KursWaluty, 2, MidpointRounding.AwayFromZero);
		}

		public void SetVatPLN(decimal v)
		{
			Vat = Math.Round(v * KursWaluty, 2, MidpointRounding.AwayFromZero);
		}

		public void SetBruttoPLN(decimal v)
		{
			Brutto = Math.Round(v * KursWaluty, 2, MidpointRounding.AwayFromZero);
		}
	}
}

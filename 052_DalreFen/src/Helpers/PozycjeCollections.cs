/*
 * Keeps at most one PozycjaFaktury per VAT rate.
 */
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using System.Collections.Generic;
using System.Linq;

namespace DalreFen.Helpers
{
	public class PozycjeCollections
	{
		public List<PozycjaFaktury> Pozycje { get; private set; }

		public PozycjeCollections()
		{
			Pozycje = new List<PozycjaFaktury>();
		}

		public void AddPozycja(decimal netto, decimal vat, decimal stawka_vat, StawkaVatMob vatMob, LineItem line = null)
		{
			// Zero net amounts are dropped. For an existing rate, only a larger net replaces
			// Netto, Vat and Line, and the first StawkaVatMob is kept: 100 then 150 at rate 23
			// keeps 150, and a later 80 changes nothing.
			if (netto == decimal.Zero) return;

			PozycjaFaktury pf = Pozycje.FirstOrDefault(a => a.StawkaVat == stawka_vat);
			if (pf == null)
			{
				Pozycje.Add(new PozycjaFaktury(netto, vat, stawka_vat, vatMob, line));
			}
			else
			{
				if (pf.Netto < netto) { pf.Netto = netto; pf.Vat = vat; pf.Line = line; }
			}
		}
	}
}

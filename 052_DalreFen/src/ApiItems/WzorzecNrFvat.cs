/*
 * Invoice-number pattern record read from the dictionary service's JSON; ToString shows the
 * pattern with its frequency.
 */
using System.Collections.Generic;

namespace DalreFen.ApiItems
{
	public class WzorzecNrFvat
	{
		public string Wzorzec { get; set; }
		public List<int> Dlugosci { get; set; }
		public int Czestotliwosc { get; set; }
		public List<string> SlowaKluczowe { get; set; }

		public override string ToString()
		{
			return string.Format("{0} -> {1}", Wzorzec, Czestotliwosc);
		}
	}
}

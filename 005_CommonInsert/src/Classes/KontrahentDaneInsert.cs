/*
 * Carries optional identifiers for a contractor; each int? stays null until set, while Opis starts
 * as an empty string.
 */
namespace Common.Insert.Classes {
	public class KontrahentDaneInsert
	{
		public int? EwidencjaZakupID { get; set; }
		public int? EwidencjaSprzedazID { get; set; }
		public int? KategoriaZakupID { get; set; }
		public int? KategoriaSprzedazID { get; set; }
		public string Opis { get; set; } = string.Empty;
		public int? Odliczenie { get; set; }
		public int? Rodzaj { get; set; }
		public int? PrzypadekSzczegVAT { get; set; }
	}

}

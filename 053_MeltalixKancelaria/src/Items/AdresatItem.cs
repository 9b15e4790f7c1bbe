/*
 * Holds one recipient row from either a stored contact or a contractor, with a display name and a
 * multi-line postal address built on demand.
 */
using Common.Enums;
using Meltalix.Kancelaria.Controllers;
using NHibernate;

namespace Meltalix.Kancelaria.Items
{
	public class AdresatItem
	{
		public AdresatItem()
		{
		}

		/// <summary>
		/// Falls back to "Imie Nazwisko" when there is no company name; contractor rows leave both
		/// empty, giving a single space.
		/// </summary>
		public string Nazwa => string.IsNullOrEmpty(NazwaFirmy)
				? string.Format("{0} {1}", Imie, Nazwisko)
				: NazwaFirmy;
		public string NazwaFirmy { get; set; }
		public string Imie { get; set; } = string.Empty;
		public string Nazwisko { get; set; } = string.Empty;
		public int KontaktId { get; set; }
		public KontaktTyp KontaktTyp { get; set; }

		public string Miejscowosc { get; set; } = string.Empty;

		public string NrDomu { get; set; } = string.Empty;

		public string NrLokalu { get; set; } = string.Empty;

		public string Ulica { get; set; } = string.Empty;

		public string KodPocztowy { get; set; } = string.Empty;

		public string Poczta { get; set; } = string.Empty;

		public string Telefon { get; set; } = string.Empty;
		/// <summary>
		/// For example "ABC", "Polna", "5", "2", "00-001", "Warszawa" give "ABC\r\nPolna 5 m.
		/// 2\r\n00-001 Warszawa". Without a street, Miejscowosc takes its place.
		/// </summary>
		public string Adres
		{
			get
			{
				string text = string.Empty;
				if (!string.IsNullOrEmpty(Nazwa))
					text += Nazwa + "\r\n";
				if (!string.IsNullOrEmpty(Ulica))
					text = text + Ulica;
				else
					text += Miejscowosc;
				text = text + " " + NrDomu;
				if (!string.IsNullOrEmpty(NrLokalu))
					text = $"{text} m. {NrLokalu}";
				text += "\r\n";
				text += string.Format("{0} {1}", KodPocztowy, Poczta);
				return text;
			}
		}
		public string Guid { get; set; }
	}
}

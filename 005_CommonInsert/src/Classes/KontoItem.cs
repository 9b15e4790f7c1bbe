using Common.FK.Items;

namespace Common.Insert.Classes {
	/// <summary>
	/// Klasa zawiera informacje odnośnie kont które mają być wprowadzone na dekretach
	/// </summary>
	public class KontoItem
	{
		/// <summary>
		/// Kwota wstawiona na konto
		/// </summary>
		public decimal Kwota { get; set; }
		/// <summary>
		/// Kwota waluta wstawiona na konto
		/// </summary>
		public decimal KwotaWaluta { get; set; }
		/// <summary>
		/// Strona konta (Wn/Ma)
		/// </summary>
		public StronaKonta Strona { get; set; }
		/// <summary>
		/// Numer konta analitycznego
		/// </summary>
		public string Konto { get; set; } = string.Empty;
        public string Opis { get; set; } = string.Empty;
		/// <summary>
		/// Typ wstawianego konta
		/// </summary>
		public KontoItemType Typ { get; set; }

		/// <summary>
		/// Id stawki vatowskiej przypisanej do konta
		/// </summary>
		public int? IdStawkaVat
		{
			get
			{
				return idStawkaVat;
			}

			set
			{
				idStawkaVat = value;
			}
		}

		/// <summary>
		/// Procent kwoty jaki ma być przypisany do danej pozycji (domyślnie 100%)
		/// </summary>
		public decimal ProcentKwoty { get; set; }

		private int? idStawkaVat = null;

		public KontoItem()
		{

		}

		/// <summary>
		/// KwotaWaluta starts equal to kwota; the caller must set it after currency conversion.
		/// Procent defaults to 100.
		/// </summary>
		public KontoItem(string konto, decimal kwota, StronaKonta strona, decimal procent = 100)
		{
			Konto = konto;
			Kwota = kwota;
			KwotaWaluta = kwota;
			Strona = strona;
			ProcentKwoty = procent;
		}
	}
}

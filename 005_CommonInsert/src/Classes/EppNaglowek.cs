/*
 * Holds one document header that EppConverter writes as the line after each [NAGLOWEK] marker,
 * with the header's EppZawartosc lines following under [ZAWARTOSC]. Sixty-two properties carry
 * OrderAttribute indexes 1 to 62, each one a column in ascending order. Most properties just
 * expose a private field whose initializer is the value written when a caller sets nothing; three
 * getters reshape the contractor code and names before they are written, and two nullable dates
 * let a column be left empty. Amounts and counts are stored as given, with no computation between
 * them.
 */
using System;

namespace Common.Insert.Classes {
	public class EppNaglowek
	{
		/// <summary>
		/// Defaults such as this one, Sprzedaż and Przelew are written verbatim when a caller
		/// leaves them, each wrapped in quotes by the converter.
		/// </summary>
		private string typ_dokumentu = "FS";
		private int status_dokumentu = 1;
		private int status_rejestracji_fiskalnej = 0;
		private int nr_dokumentu_int = 0;
		private string nr_dokumentu_dostawcy = string.Empty;
		private string rozszerzeniu_nr_dokumentu = string.Empty;
		private string numer_dokumentu = string.Empty;
		private string numer_korekty = string.Empty;
		private string numer_zamowienia = string.Empty;
		private string magazyn_docelowy = string.Empty;
		private string kod_kontrahenta = string.Empty;
		private string nazwa_kontrahenta_short = string.Empty;
		private string nazwa_kontrahenta = string.Empty;
		private string miasto_kontrahenta = string.Empty;
		private string kod_pocztowy_kontrahenta = string.Empty;
		private string adres_kontrahenta = string.Empty;
		private string nip_kontrahenta = string.Empty;
		private string kategoria = "Sprzedaż";
		private string podkategoria = string.Empty;
		private string miejsce_wystawienia = string.Empty;
		/// <summary>
		/// Unset DateTime fields are not null, so they are still written, as the minimum DateTime
		/// in fourteen digits; only the two DateTime? properties can produce an empty column.
		/// </summary>
		private DateTime data_wystawienia;
		private DateTime data_sprzedazy;
		private int ilosc_pozycji = 0;
		/// <summary>
		/// Bools in this header default to false and are written as 0.
		/// </summary>
		private bool ceny_wg_netto = false;
		private string aktywna_cena = string.Empty;
		private decimal wartosc_netto;
		private decimal wartosc_vat;
		private decimal wartosc_brutto;
		private decimal koszt;
		private string rabat_nazwa = string.Empty;
		private decimal rabat_procent;
		private string forma_platnosci = "Przelew";
		private DateTime termin_platnosci;
		private decimal kwota_zaplacona_przy_odb_dok;
		private decimal wartosc_do_zaplaty;
		private int zaokraglenie_do_zaplaty = 0;
		private int zaokraglenie_vat = 0;
		private bool auto_przeliczanie_vat = false;
		private int status_rozszerzony = 0;
		private string dokument_wystawil = string.Empty;
		private string dokument_odebral = string.Empty;
		private string podstawa_wydania_dok = string.Empty;
		private decimal opakowania_wartosc_wydanych;
		private decimal opakowania_wartosc_zwroconych;
		private string waluta = "PLN";
		/// <summary>
		/// The converter writes this default of 1 as 1.0000.
		/// </summary>
		private decimal kurs_waluty = 1;
		private string uwagi = string.Empty;
		private string komentarz = string.Empty;
		private string podtytul_dok = string.Empty;
		/// <summary>
		/// Readonly and exposed by a getter only, so its column always carries this initial value.
		/// </summary>
		private readonly string nieuzywane1 = string.Empty;
		private int przeprowadzony_import_dok = 0;
		private bool dokument_eksportowy = false;
		private int rodzaj_transakcji = 0;
		private string platnosc_karta = string.Empty;
		private decimal platnosc_karta_kwota = 0;
		private string platnosc_kredytowa = string.Empty;
		private decimal platnosc_kredytowa_kwota = 0;
		private string panstwo_kontrahenta = "Polska";
		private string prefix_panstwa_ue = "PL";
		private bool kontrahent_ue = false;

		/// <summary>
		/// The Order indexes run from 1 to 62 without gaps or repeats; the converter keeps only the
		/// first property it finds for a repeated index, so a new column needs a fresh number.
		/// </summary>
		[Order(1)]
		public string TypDokumentu { get => typ_dokumentu; set => typ_dokumentu = value; }
		[Order(2)]
		public int StatusDokumentu { get => status_dokumentu; set => status_dokumentu = value; }
		[Order(3)]
		public int StatusRejestracjiFiskalnej { get => status_rejestracji_fiskalnej; set => status_rejestracji_fiskalnej = value; }
		[Order(4)]
		public int NrDokumentuInt { get => nr_dokumentu_int; set => nr_dokumentu_int = value; }
		[Order(5)]
		public string NrDokumentuDostawcy { get => nr_dokumentu_dostawcy; set => nr_dokumentu_dostawcy = value; }
		[Order(6)]
		public string RozszerzenieNrDokumentu { get => rozszerzeniu_nr_dokumentu; set => rozszerzeniu_nr_dokumentu = value; }
		[Order(7)]
		public string NumerDokumentu { get => numer_dokumentu; set => numer_dokumentu = value; }
		[Order(8)]
		public string NumerDocKorygowanego { get => numer_korekty; set => numer_korekty = value; }
		/// <summary>
		/// Auto-property without a backing field: null leaves this column empty, while a value is
		/// written in the same fourteen-digit form as the other dates.
		/// </summary>
		[Order(9)]
		public DateTime? DataWystawieniaDokKorygowanego { get; set; }
		[Order(10)]
		public string NumerZamowienia { get => numer_zamowienia; set => numer_zamowienia = value; }
		[Order(11)]
		public string MagazynDocelowy { get => magazyn_docelowy; set => magazyn_docelowy = value; }
		/// <summary>
		/// When no code was set but a contractor name exists, the code falls back to the name cut
		/// to 20 characters: an empty code and a 26-character name give the name's first 20
		/// characters. The fallback reads the raw field, not the quote-stripped NazwaKontrahenta,
		/// though the converter strips quotes from all strings anyway. If both are null the getter
		/// returns null and the column is empty.
		/// </summary>
		[Order(12)]
		public string KodKontrahenta { get { if (string.IsNullOrEmpty(kod_kontrahenta) && !string.IsNullOrEmpty(nazwa_kontrahenta)) { if (nazwa_kontrahenta.Length > 20) { return nazwa_kontrahenta.Substring(0, 20); } return nazwa_kontrahenta; } return kod_kontrahenta; } set => kod_kontrahenta = value; }
		/// <summary>
		/// Cuts to 40 characters first and removes double quotes second, so a 45-character value
		/// with two quotes in its first 40 yields 38 characters. The getter reads Length, so
		/// assigning null makes it throw NullReferenceException.
		/// </summary>
		[Order(13)]
		public string NazwaKontrahentaShort { get { if (nazwa_kontrahenta_short.Length <= 40) { return nazwa_kontrahenta_short.Replace("\"", ""); } return nazwa_kontrahenta_short.Substring(0, 40).Replace("\"", ""); } set => nazwa_kontrahenta_short = value; }
		/// <summary>
		/// Calls Replace on the stored field, so a null assigned here makes this getter, and with
		/// it DoConvert, throw NullReferenceException.
		/// </summary>
		[Order(14)]
		public string NazwaKontrahenta { get => nazwa_kontrahenta.Replace("\"", ""); set => nazwa_kontrahenta = value; }
		[Order(15)]
		public string MiastoKontrahenta { get => miasto_kontrahenta; set => miasto_kontrahenta = value; }
		[Order(16)]
		public string KodPocztowyKontrahenta { get => kod_pocztowy_kontrahenta; set => kod_pocztowy_kontrahenta = value; }
		[Order(17)]
		public string AdresKontrahenta { get => adres_kontrahenta; set => adres_kontrahenta = value; }
		[Order(18)]
		public string NipKontrahenta { get => nip_kontrahenta; set => nip_kontrahenta = value; }
		[Order(19)]
		public string Kategoria { get => kategoria; set => kategoria = value; }
		[Order(20)]
		public string Podkategoria { get => podkategoria; set => podkategoria = value; }
		[Order(21)]
		public string MiejsceWystawienia { get => miejsce_wystawienia; set => miejsce_wystawienia = value; }
		[Order(22)]
		public DateTime DataWystawienia { get => data_wystawienia; set => data_wystawienia = value; }
		[Order(23)]
		public DateTime DataSprzedazy { get => data_sprzedazy; set => data_sprzedazy = value; }
		[Order(24)]
		public DateTime? DataOtrzymania { get; set; }
		/// <summary>
		/// A plain stored count; nothing here derives it from the EppZawartosc lines added with
		/// this header.
		/// </summary>
		[Order(25)]
		public int IloscPozycji { get => ilosc_pozycji; set => ilosc_pozycji = value; }
		[Order(26)]
		public bool CenyWgNetto { get => ceny_wg_netto; set => ceny_wg_netto = value; }
		[Order(27)]
		public string AktywnaCena { get => aktywna_cena; set => aktywna_cena = value; }
		/// <summary>
		/// WartoscNetto, WartoscVAT and WartoscBrutto are independent fields; setting one does not
		/// recalculate the others.
		/// </summary>
		[Order(28)]
		public decimal WartoscNetto { get => wartosc_netto; set => wartosc_netto = value; }
		[Order(29)]
		public decimal WartoscVAT { get => wartosc_vat; set => wartosc_vat = value; }
		[Order(30)]
		public decimal WartoscBrutto { get => wartosc_brutto; set => wartosc_brutto = value; }
		[Order(31)]
		public decimal Koszt { get => koszt; set => koszt = value; }
		[Order(32)]
		public string RabatNazwa { get => rabat_nazwa; set => rabat_nazwa = value; }
		[Order(33)]
		public decimal RabatProcent { get => rabat_procent; set => rabat_procent = value; }
		[Order(34)]
		public string FormaPlatnosci { get => forma_platnosci; set => forma_platnosci = value; }
		[Order(35)]
		public DateTime TerminPlatnosci { get => termin_platnosci; set => termin_platnosci = value; }
		[Order(36)]
		public decimal KwotaZapPrzyOdbDok { get => kwota_zaplacona_przy_odb_dok; set => kwota_zaplacona_przy_odb_dok = value; }
		[Order(37)]
		public decimal WartoscDoZaplaty { get => wartosc_do_zaplaty; set => wartosc_do_zaplaty = value; }
		[Order(38)]
		public int ZaokraglenieDoZaplaty { get => zaokraglenie_do_zaplaty; set => zaokraglenie_do_zaplaty = value; }
		[Order(39)]
		public int ZaokraglenieVat { get => zaokraglenie_vat; set => zaokraglenie_vat = value; }
		[Order(40)]
		public bool AutoPrzeliczanieVat { get => auto_przeliczanie_vat; set => auto_przeliczanie_vat = value; }
		[Order(41)]
		public int StatusRozszerzony { get => status_rozszerzony; set => status_rozszerzony = value; }
		[Order(42)]
		public string DokumentWystawil { get => dokument_wystawil; set => dokument_wystawil = value; }
		[Order(43)]
		public string DokumentOdebral { get => dokument_odebral; set => dokument_odebral = value; }
		[Order(44)]
		public string PodstawaWydaniaDok { get => podstawa_wydania_dok; set => podstawa_wydania_dok = value; }
		[Order(45)]
		public decimal OpakowaniaWartoscWydanych { get => opakowania_wartosc_wydanych; set => opakowania_wartosc_wydanych = value; }
		[Order(46)]
		public decimal OpakowaniaWartoscZwroconych { get => opakowania_wartosc_zwroconych; set => opakowania_wartosc_zwroconych = value; }
		[Order(47)]
		public string Waluta { get => waluta; set => waluta = value; }
		/// <summary>
		/// Kept as set; the converter writes it with four decimal places, so a rate of 4.31256
		/// appears as 4.3126.
		/// </summary>
		[Order(48)]
		public decimal KursWaluty { get => kurs_waluty; set => kurs_waluty = value; }
		[Order(49)]
		public string Uwagi { get => uwagi; set => uwagi = value; }
		[Order(50)]
		public string Komentarz { get => komentarz; set => komentarz = value; }
		[Order(51)]
		public string PodtytulDok { get => podtytul_dok; set => podtytul_dok = value; }
		[Order(52)]
		public string Nieuzywane1 { get => nieuzywane1; }
		[Order(53)]
		public int PrzeprowadzonyImportDok { get => przeprowadzony_import_dok; set => przeprowadzony_import_dok = value; }
		[Order(54)]
		public bool DokumentEksportowy { get => dokument_eksportowy; set => dokument_eksportowy = value; }
		[Order(55)]
		public int RodzajTransakcji { get => rodzaj_transakcji; set => rodzaj_transakcji = value; }
        /// <summary>
        /// Card and credit payments each pair a name column with an amount column; both amounts
        /// default to 0 and are written as 0.0000.
        /// </summary>
        [Order(56)]
        public string PlatnoscKarta { get => platnosc_karta; set => platnosc_karta = value; }
        [Order(57)]
        public decimal PlatnoscKartaKwota { get => platnosc_karta_kwota; set => platnosc_karta_kwota = value; }

        [Order(58)]
        public string PlatnoscKredytowa { get => platnosc_kredytowa; set => platnosc_kredytowa = value; }
        [Order(59)]
        public decimal PlatnoscKredytowaKwota { get => platnosc_kredytowa_kwota; set => platnosc_kredytowa_kwota = value; }
        [Order(60)]
        public string PanstwoKontrahenta { get => panstwo_kontrahenta; set => panstwo_kontrahenta = value; }
        [Order(61)]
        public string PrefixPanstwaUE { get => prefix_panstwa_ue; set => prefix_panstwa_ue = value; }
        [Order(62)]
        public bool KontrahentUE { get => kontrahent_ue; set => kontrahent_ue = value; }
    }
}

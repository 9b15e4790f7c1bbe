/*
 * Holds the values for the line written under the [INFO] marker, which EppConverter emits before
 * any header. Each public property carries an OrderAttribute index that fixes its column, and the
 * private field initializers supply the defaults, so a new instance already has a value for every
 * column. The converter writes strings in quotes, booleans as 0 or 1 and dates as fourteen digits.
 */
using System;

namespace Common.Insert.Classes
{
    public class EppInfo
    {
        /// <summary>
        /// There is no setter, so every export carries this fixed version string in the first
        /// column.
        /// </summary>
        private readonly string version = "1.05";
        private int cel_komunikacji;
        /// <summary>
        /// Stays 1250 unless a caller sets Kodowanie; it is written as a plain integer.
        /// </summary>
        private int kodowanie = 1250;
        private string program = "MELTALIX";
        private string kod_ident_nadawcy = string.Empty;
        private string nadawca_short = string.Empty;
        private string nadawca_name = string.Empty;
        private string miasto_nadawcy = string.Empty;
        private string kod_pocztowy_nadawcy = string.Empty;
        private string adres_nadawcy = string.Empty;
        private string nip = string.Empty;
        private string kod_magazynu = string.Empty;
        private string nazwa_magazynu = string.Empty;
        private string opis_magazynu = string.Empty;
        private string analityka_magazynu = string.Empty;
        /// <summary>
        /// Bool columns are written as 0 or 1, so this default writes 0 and the KrajUE default
        /// writes 1.
        /// </summary>
        private bool dane_z_okresu;
        /// <summary>
        /// Left at DateTime's default unless set; the converter still writes it, as the minimum
        /// date in fourteen digits, since only null produces an empty column.
        /// </summary>
        private DateTime dane_data_start;
        private DateTime dane_data_stop;
        private string wykonujacy_komunikacje = string.Empty;
        /// <summary>
        /// Captured when the object is created, so the time part is midnight and a long-lived
        /// instance keeps that day.
        /// </summary>
        private DateTime data_wykonania_komunikacji = DateTime.Today;
        private string panstwo = "Polska";
        private string panstwo_prefix = "PL";
        private string nip_ue = string.Empty;
        private bool kraj_ue = true;

        /// <summary>
        /// Wersja eksportu w formacie 0.00
        /// </summary>
        [Order(1)]
        public string Version { get => version; }
        /// <summary>
        /// Order values 1 to 24 are unique and contiguous; the converter writes columns in this
        /// order, and a reused index would drop one property.
        /// </summary>
        [Order(2)]
        public int CelKomunikacji { get => cel_komunikacji; set => cel_komunikacji = value; }
        [Order(3)]
        public int Kodowanie { get => kodowanie; set => kodowanie = value; }
        [Order(4)]
        public string Program { get => program; set => program = value; }
        [Order(5)]
        public string KodIdentNadawcy { get => kod_ident_nadawcy; set => kod_ident_nadawcy = value; }
        [Order(6)]
        public string NadawcaShort { get => nadawca_short; set => nadawca_short = value; }
        [Order(7)]
        public string NadawcaName { get => nadawca_name; set => nadawca_name = value; }
        [Order(8)]
        public string MiastoNadawcy { get => miasto_nadawcy; set => miasto_nadawcy = value; }
        [Order(9)]
        public string KodPocztowyNadawcy { get => kod_pocztowy_nadawcy; set => kod_pocztowy_nadawcy = value; }
        [Order(10)]
        public string AdresNadawcy { get => adres_nadawcy; set => adres_nadawcy = value; }
        [Order(11)]
        public string NIP { get => nip; set => nip = value; }
        [Order(12)]
        public string KodMagazynu { get => kod_magazynu; set => kod_magazynu = value; }
        [Order(13)]
        public string NazwaMagazynu { get => nazwa_magazynu; set => nazwa_magazynu = value; }
        [Order(14)]
        public string OpisMagazynu { get => opis_magazynu; set => opis_magazynu = value; }
        [Order(15)]
        public string AnalitykaMagazynu { get => analityka_magazynu; set => analityka_magazynu = value; }
        [Order(16)]
        public bool DaneZOkresu { get => dane_z_okresu; set => dane_z_okresu = value; }
        [Order(17)]
        public DateTime DaneDataStart { get => dane_data_start; set => dane_data_start = value; }
        [Order(18)]
        public DateTime DaneDataStop { get => dane_data_stop; set => dane_data_stop = value; }
        [Order(19)]
        public string WykonujacyKomunikacje { get => wykonujacy_komunikacje; set => wykonujacy_komunikacje = value; }
        [Order(20)]
        public DateTime DataWykonaniaKomunikacji { get => data_wykonania_komunikacji; set => data_wykonania_komunikacji = value; }
        [Order(21)]
        public string Panstwo { get => panstwo; set => panstwo = value; }
        [Order(22)]
        public string PanstwoPrefix { get => panstwo_prefix; set => panstwo_prefix = value; }
        [Order(23)]
        public string NipUE { get => nip_ue; set => nip_ue = value; }
        [Order(24)]
        public bool KrajUE { get => kraj_ue; set => kraj_ue = value; }
    }
}

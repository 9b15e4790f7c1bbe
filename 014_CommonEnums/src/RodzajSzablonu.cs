using System.ComponentModel;

namespace Common.Enums
{
    public enum RodzajSzablonu
    {
        /// <summary>
        /// Only RaportOdbioruDokumentow has a Description; the other members are shown by their
        /// names.
        /// </summary>
        Dowolny = 0,
        ZUS = 1,
        PIT = 2,
        VAT = 3,
        ZUS_Razem = 4,
        PIT4 = 5,
        CIT = 6,
        [Description("Potwierdzenie odbioru faktur")]
        RaportOdbioruDokumentow = 7,
        Pit28 = 8,
        PPK = 9,

        // Names the other parts use for the kinds above (same stored numbers).
        Inne = Dowolny,
        Skladki = ZUS,
        Pity = PIT,
        Optima_PIT = PIT,
        PitRoczny = PIT,
        Podatki = PIT,
        Pit7 = PIT,
        Index = PIT,
        Vat = VAT,
        VAT7 = VAT,
        Optima_VAT = VAT,
        Optima_VAT7 = VAT,
        PodatkiCykliczne = VAT,
        Pit4R = PIT4,
        [Description("Potwierdzenie odbioru faktur")]
        SMS_potwierdzenie_odbioru_dok = RaportOdbioruDokumentow,

        Oplaty = 10,
        Pit11 = 11,
        Ift2R = 12
    }
}

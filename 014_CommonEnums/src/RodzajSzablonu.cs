/*
 * Template kinds valued 0 to 12 without gaps. Only RaportOdbioruDokumentow has a Description, and
 * Dowolny at 0 is the default.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum RodzajSzablonu
    {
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

        Oplaty = 10,
        Pit11 = 11,
        Ift2R = 12
    }
}

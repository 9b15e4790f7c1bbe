/*
 * Same names and values, 0 to 60 in steps of ten, but without descriptions or Kompensata.
 */
namespace Common.Enums
{
    public enum MetodaPlatnosciOnline
    {
        Gotowka = 0, 
        PrzelewBankowy = 10,
        Przedplata = 20,
        Karta = 30,
        Bon = 40,
        PlatnoscOnline = 50,
        Pobranie = 60
    }
}

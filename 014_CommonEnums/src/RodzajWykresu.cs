/*
 * Null is 999, yet the default zero is EfektywnoscPracy; the others run 1 to 5.
 */
namespace Common.Enums
{
    public enum RodzajWykresu
    {
        Null = 999,
        EfektywnoscPracy = 0,
        PorownaniaUzytkownikow = 1,
        EfektywnoscOCR = 2,
        RaportAudyt = 3,
        ZeskanowaneFvat = 4,
        RaportPlatnosci = 5,
    }
}

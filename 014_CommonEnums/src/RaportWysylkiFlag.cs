/*
 * DoWyslania is 0 and the default; Blad is 666, set apart from 1 to 4.
 */
namespace Common.Enums
{
    public enum RaportWysylkiFlag
    {
        DoWyslania = 0, Niegotowy = 1, Wyslany = 2, Potwierdzony = 3, Brak = 4, Blad = 666
    }
}

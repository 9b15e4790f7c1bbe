/*
 * Chart kinds valued 0 to 11 without gaps; ZusOdliczenia at 0 is the default.
 */
namespace Common.Enums
{
    public enum TypGrafik
    {
        ZusOdliczenia = 0,
        ZusWyslane = 1,
        AudytSprzedaz = 2, 
        AudytZakup = 3,
        AudytKPiR = 4,
        Vat7 = 5,
        Pit4 = 6,
        Pit5 = 7,
        Vat27 = 8,
        Pit5L = 9,
        VatUE = 10,
        JPK = 11
    }
}

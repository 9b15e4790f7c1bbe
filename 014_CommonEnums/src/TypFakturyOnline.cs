/*
 * FakturaVAT is 0 and the default; the others step by ten up to 30.
 */
namespace Common.Enums
{
    public enum TypFakturyOnline
    {
        FakturaVAT = 0,
        FakturaVatMarza = 10,
        FakturaVatOdwrObc = 20,
        FakturaVatMetodaKas = 30
    }
}

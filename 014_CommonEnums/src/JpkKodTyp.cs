/*
 * Wszystkie is 0 and the default; Zakup is 1 and Sprzedaz is 2.
 */
namespace Common.Enums
{
    public enum JpkKodTyp
    {
        Wszystkie = 0,
        Zakup = 1,
        Sprzedaz = 2
    }
}

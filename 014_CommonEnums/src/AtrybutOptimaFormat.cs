/*
 * Formats are numbered 1 to 4, so the default zero matches no member.
 */
namespace Common.Enums
{
    public enum AtrybutOptimaFormat
    {
        Tekst = 1,
        Liczba = 2,
        Lista = 3,
        Data = 4
    }
}

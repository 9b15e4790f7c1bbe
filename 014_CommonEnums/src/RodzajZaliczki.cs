/*
 * Two members: Podstawowa is 0 and the default, and Obnizona is 1.
 */
namespace Common.Enums
{
    public enum RodzajZaliczki
    {
        Podstawowa = 0,
        Obnizona = 1
    }
}

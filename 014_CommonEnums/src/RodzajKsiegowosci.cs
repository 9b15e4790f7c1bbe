/*
 * Values start at 1, so the default zero matches no member.
 */
namespace Common.Enums
{
    public enum RodzajKsiegowosci
    {
        EwidencjaRyczaltowa = 1,
        KsiegaPodatkowa = 2,
        KsiegowoscKontowa = 3,

        Pit = 4,
        JDG = 5
    }
}

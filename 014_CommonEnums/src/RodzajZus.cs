/*
 * UlgaNaStart is 0 and the default; MalyZus is 1, DuzyZus 2 and MalyZusPlus 3.
 */
namespace Common.Enums
{
    public enum RodzajZus
    {
        UlgaNaStart = 0,
        MalyZus = 1,
        DuzyZus = 2, 
        MalyZusPlus = 3
    }
}

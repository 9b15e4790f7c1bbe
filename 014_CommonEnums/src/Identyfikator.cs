/*
 * Brak is 0, then NipPL 1, PESEL 2 and NipZagraniczny 3.
 */
namespace Common.Enums
{
    public enum Identyfikator
    {
        Brak = 0,
        NipPL
        , PESEL
        , NipZagraniczny
    }
}

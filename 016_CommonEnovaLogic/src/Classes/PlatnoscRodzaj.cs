/*
 * Declares three payment kinds, numbered 0, 1 and 2 in declaration order.
 */
namespace Common.Enova.Logic.Classes
{
    public enum PlatnoscRodzaj
    {
        Zobowiazanie,
        Naleznosc,
        GOTOWKA
    }
}

/*
 * Czynny is 0 and the default; Zwolniony is 1 and Niezarejestrowany 2.
 */
namespace Common.Enums
{
    public enum StatusPodatnikVat
    {
        Czynny = 0,
        Zwolniony = 1,
        Niezarejestrowany = 2
    }
}

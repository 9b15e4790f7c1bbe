/*
 * Two register kinds, zakup and sprzedaz, are stored as the numbers 0 and 1.
 */
namespace DalreFen.DaneFaktury
{
    public enum RejestrTyp
    {
        zakup = 0,
        sprzedaz = 1
    }
}

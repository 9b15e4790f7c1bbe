/*
 * Zlozenie is 0 and the default; Korekta is 10.
 */
namespace Common.Enums
{
    public enum TransakcjaStatus
    {
        Zlozenie = 0, 
        Korekta = 10
    }
}

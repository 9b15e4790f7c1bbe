/*
 * Flags enum in which RejestrVat is 0, the no-bits value, and Ksiega is 1.
 */
namespace Common.Enums
{
    [System.Flags]
    public enum RodzajZapisu
    {
        RejestrVat = 0,
        Ksiega = 1
    }
}

/*
 * Two members: Przychod is 0 and Rozchod is 1.
 */
namespace Common.Enums
{
    public enum TypZapisuKB { Przychod = 0, Rozchod = 1 }
}

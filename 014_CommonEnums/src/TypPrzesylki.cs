/*
 * Single member, List at 0, which is also the default.
 */
namespace Common.Enums
{
    public enum TypPrzesylki
    {
        List = 0
    }
}

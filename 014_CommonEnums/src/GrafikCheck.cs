/*
 * Uncheck is 0 and Check is 1; None is 100, set apart from both.
 */
namespace Common.Enums
{
    public enum GrafikCheck
    {
        Uncheck = 0,
        Check = 1,
        None = 100
    }
}

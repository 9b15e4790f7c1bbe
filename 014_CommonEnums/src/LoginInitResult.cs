/*
 * OK is 0 and the default, then Close 1 and Exit 2.
 */
namespace Common.Enums
{
    public enum LoginInitResult
    {
        OK = 0,
        Close,
        Exit,
    }
}

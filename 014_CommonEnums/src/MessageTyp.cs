/*
 * SMS is 0 and the default; Email is 1.
 */
namespace Common.Enums
{
    public enum MessageTyp
    {
        SMS = 0,
        Email = 1
    }
}

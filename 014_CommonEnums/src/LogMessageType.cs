/*
 * Info is 0, Error 1 and FakturaAdd 2; Info is the default.
 */
namespace Common.Enums
{
    public enum LogMessageType
    {
        Info = 0,
        Error = 1,
        FakturaAdd = 2
    }
}

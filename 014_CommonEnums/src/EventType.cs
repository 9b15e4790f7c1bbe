/*
 * Event kinds OK, Error and AddKnt, valued 0, 1 and 2.
 */
namespace Common.Enums
{
    public enum EventType
    {
        OK = 0,
        Error = 1,
        AddKnt = 2
    }
}

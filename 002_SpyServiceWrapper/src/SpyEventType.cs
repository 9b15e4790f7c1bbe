/*
 * Progress event kinds passed to AddEvent: SetMax carries a total and OnlyMsg carries only a
 * message.
 */
namespace SpyService.Wrapper
{
    public enum SpyEventType
    {
        SetMax = 0,
        Iteration = 1,
        OnlyMsg = 2,
    }
}

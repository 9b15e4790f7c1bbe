/*
 * Implicit values StartSend 0, Send 1 and EndSend 2; StartSend is the default.
 */
namespace Common.Enums
{
    public enum KadrySendEventType
    {
        StartSend = 0, Send, EndSend
    }
}

/*
 * Two-level error classification: Normal is 0 and Critical is 1.
 */
namespace Common.CRM.Items
{
    public enum TypBledu
    {
        Normal = 0,
        Critical = 1,
    }
}

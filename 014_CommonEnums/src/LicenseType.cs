/*
 * Eva is 100 though listed fourth; Demo, FKFree and Zeus fill 3 to 5.
 */
namespace Common.Enums
{
    public enum LicenseType
    {
        Basic = 0,
        Normal50 = 1,
        Unlimited = 2,
        Eva = 100,

        Demo = 3,
        FKFree = 4,
        Zeus = 5
    }
}

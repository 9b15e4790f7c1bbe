/*
 * Sizes C4, C5, C6 and DL, valued 0 to 3; C4 is the default.
 */
namespace Common.Enums
{
    public enum RozmiarKoperty
    {
        C4 = 0, C5 = 1, C6 = 2, DL = 3
    }
}

/*
 * Each value equals the rate in its name; ZW is -1 and NP is -2.
 */
namespace Common.Enums
{
    public enum StawkiVAT
    {
        Stawka23 = 23,

        Stawka8 = 8,

        Stawka5 = 5,

        Stawka0 = 0,

        ZW = -1,

        NP = -2
    }
}

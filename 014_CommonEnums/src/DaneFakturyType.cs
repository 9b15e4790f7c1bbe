/*
 * Kinds valued 0 and 1, then 10 through 13.
 */
namespace Common.Enums
{
    public enum DaneFakturyType
    {
        Meltalix = 0,
        EVA = 1,
        KSeF = 10,

        SendToKsef = 11,
        ZFTPGuid = 12,
        Import = 13
    }
}

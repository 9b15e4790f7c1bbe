/*
 * Implicit values: BrakSkanStop is 0 and the default, and BladPliku is 1.
 */
namespace Common.Enums
{
    public enum OcrErrorType
    {
        BrakSkanStop, BladPliku
    }
}

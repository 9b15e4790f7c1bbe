/*
 * Excel is 0 and the default; Tekstowy is 1.
 */
namespace Common.Enums
{
    public enum TypPlikuKonektor
    {
        Excel = 0,
        Tekstowy = 1
    }
}

/*
 * Three members valued 0 to 2: Dokument, JPK_VAT and JPK_FA.
 */
namespace Common.Enums
{
    public enum AtrybutOptima
    {
        Dokument = 0,
        JPK_VAT = 1,
        JPK_FA = 2
    }
}

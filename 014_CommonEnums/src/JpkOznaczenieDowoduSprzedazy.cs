/*
 * Brak is 0; RO is 1, WEW 2 and FP 3. WEW is 3 in JpkOznaczenieDowoduZakupu.
 */
namespace Common.Enums
{
    public enum JpkOznaczenieDowoduSprzedazy
    {
        Brak = 0,
        RO = 1,
        WEW = 2,
        FP = 3
    }
}

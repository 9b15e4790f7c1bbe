/*
 * Brak is 0; MK is 1, VAT_RR 2 and WEW 3. WEW is 2 in JpkOznaczenieDowoduSprzedazy.
 */
namespace Common.Enums
{
    public enum JpkOznaczenieDowoduZakupu
    {
        Brak = 0,
        MK = 1,
        VAT_RR = 2,
        WEW = 3,
    }
}

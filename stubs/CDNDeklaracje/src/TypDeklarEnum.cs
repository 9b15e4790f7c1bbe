// Stand-in for CDNDeklaracje (Optima declarations): the declaration kinds (DkN_TypDeklar).
// Names that differ only in case stand for the same kind.
namespace CDNDeklaracje
{
    public enum TypDeklarEnum
    {
        INNA = 0,
        VAT7 = 1,
        Vat7 = VAT7,
        VatKor = 2,
        VatUE = 3,
        VatUEK = 4,
        Vat27 = 5,
        Vat9M = 6,
        VAT8 = 7,
        VIU_DO = 8,
        PIT4R = 9,
        Pit4 = 10,
        PIT5 = 11,
        Pit5 = PIT5,
        PIT5L = 12,
        Pit5L = PIT5L,
        PIT36 = 13,
        Pit36 = PIT36,
        PIT36L = 14,
        PIT11 = 15,
        CIT = 16,
        PPE = 17,
        PPEKor = 18,
        PPK = 19,
        ZusDRA = 20,
        // the kinds under the names 028 uses
        TDkl_VAT7 = VAT7,
        TDkl_Vat9M = Vat9M,
        TDkl_PIT5 = PIT5,
        TDkl_PIT5L = PIT5L,
        TDkl_PIT36 = PIT36,
        TDkl_PIT36L = PIT36L,
        TDkl_CIT = CIT,
        TDkl_PPE = PPE,
        TDkl_VAT = 21,
        TDkl_PPO = 22,
        TDkl_IFT2R = 23,
        TDkl_ZUS = 24
    }
}

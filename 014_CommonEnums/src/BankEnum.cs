/*
 * Banks, each member carrying a Polish display name in its Description attribute. The default,
 * none at 0, reads Brak. Every other member has an explicit value that is not contiguous with its
 * neighbours, so the values cannot be walked as a range. An int cast to this type that matches no
 * listed value gives an unnamed enum value.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum BankEnum
    {
        [Description("Brak")]
        none = 0,
        [Description("Narodowy Bank Polski")]
        NPB = 1010,
        [Description("PKO Bank Polski")]
        PKO_BP = 1020,
        [Description("Citi Bank")]
        CitiBank = 1030,
        [Description("ING Bank Śląski")]
        ING = 1050,
        [Description("BPH")]
        BPH = 1060,
        [Description("Santander Bank Polska")]
        SantanderBP = 1090,
        [Description("Bank Gospodarki Krajowej")]
        BGK = 1130,
        [Description("mBank")]
        mBank = 1140,
        [Description("Bank Milenium")]
        Milenium = 1160,
        [Description("Pekao S.A.")]
        Pekao_SA = 1240,
        [Description("HSBC")]
        HSBC = 1280,
        [Description("Bank Pocztowy")]
        BankPocztowy = 1320,
        [Description("Eurobank")]
        Eurobank = 1470,
        /// <summary>
        /// Same description as SantanderBP at 1090, so a lookup from display text back to a member
        /// cannot tell 1090 from 1500.
        /// </summary>
        [Description("Santander Bank Polska")]
        SantanderBPSA = 1500,
        [Description("Bank Ochrony Środowiska")]
        BOS = 1540,
        [Description("BNP/BGZ")]
        BNP_BGZ = 1600,
        [Description("Plus Bank")]
        PlusBank = 1680,
        [Description("BNP/Raiffeisen")]
        BNP_Raiffeisen = 1750,
        [Description("Nest Bank")]
        NestBank = 1870,
        [Description("Deutsche Bank Polska")]
        Deutsche = 1910,
        [Description("BPS")]
        BPS = 1930,
        [Description("Credi Agricole")]
        CrediAgricole = 1940,
        [Description("Idea Bank")]
        IdeaBank = 1950,
        [Description("BNP")]
        BNPParibas = 2030,
        [Description("Santander Consument Bank")]
        SantanderCB = 2120,
        [Description("Volkswagen Bank")]
        Volkswagen = 2130,
        [Description("Toyota Bank")]
        Toyota = 2160,
        [Description("Narodowy Bank Polski")]
        DNB = 2190,
        [Description("BNP/Raiffeisen Polbank")]
        BNP_RaiffeisenPolbank = 2340,
        [Description("Revolut")]
        REVOLT21 = 2360,
        [Description("Getin Bank")]
        GetinBank = 2480,
        [Description("Alior Bank")]
        AliorBank = 2490,
        /// <summary>
        /// 8493 is the only value that is not a multiple of ten, and it lies well above the 1010 to
        /// 2490 run.
        /// </summary>
        [Description("Bank Spółdzielczy")]
        BankSpoldzielczy = 8493
    }
}

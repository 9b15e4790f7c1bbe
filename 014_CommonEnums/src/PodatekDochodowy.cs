/*
 * Members with Polish descriptions: KartaPodatkowa is 0 and the default, then 1 to 3, and CIT and
 * CITEstonski at 20 and 21.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum PodatekDochodowy
    {
        [Description("Karta podatkowa")]
        KartaPodatkowa = 0,
        [Description("Ryczałt")]
        Ryczalt = 1,
        [Description("Zasady ogólne")]
        ZasadyOgolne = 2,
        [Description("Podatek liniowy")]
        PodatekLiniowy = 3,
        [Description("CIT")]
        CIT = 20,
        [Description("CIT Estoński")]
        CITEstonski = 21
    }
}

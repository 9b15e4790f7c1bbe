/*
 * Symbol members valued 0 to 8, each with a Description holding a rate label. N and OO_BIS both
 * show OO, so the label alone cannot identify the member.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum StawkaVatSymbol
    {
        [Description("23 %")]
        A = 0,
        [Description("8 %")]
        B = 1,
        [Description("5 %")]
        C = 2,
        [Description("0 %")]
        D = 3,
        [Description("ZW")]
        G = 4,
        [Description("NPO")]
        O = 5,
        [Description("OO")]
        N = 6,

        [Description("NP UE")]
        StawkaNPUE = 7,
        [Description("OO")]
        OO_BIS = 8
    }
}

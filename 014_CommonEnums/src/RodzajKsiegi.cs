/*
 * Three members valued 0 to 2 with Polish descriptions; KsiegoRachunkowe at 0 is the default.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum RodzajKsiegi
    {
        [Description("Księgi rachunkowe")]
        KsiegoRachunkowe = 0,
        [Description("Podatkowa księga przychodów i rozchodów")]
        KPiR = 1,
        [Description("Ewidencja przychodów")]
        EwidencjaPrzychodow = 2
    }
}

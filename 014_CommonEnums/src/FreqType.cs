/*
 * Frequency units valued 0 to 2; only Dzien has a Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum FreqType
    {
        Minuta = 0,
        Godzina,
        [Description("Dzień")]
        Dzien
    }
}

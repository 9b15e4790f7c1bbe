/*
 * Do10 is 0 and DoKoncaMies is 1, both with Polish descriptions.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum CzasWyplatyWynagr
    {
        [Description("Do 10")]
        Do10 = 0,
        [Description("Do końca miesiąca")]
        DoKoncaMies = 1
    }
}

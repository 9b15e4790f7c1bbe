/*
 * Wrealizacji (0) has a Description; Zrealizowane (1) has none.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum KontaktZadanieStatus
    {
        [Description("W realizacji")]
        Wrealizacji = 0, 
        Zrealizowane = 1
    }
}

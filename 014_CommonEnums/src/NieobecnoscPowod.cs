/*
 * Urlop is 0, L4 is 1 and described as Zwolnienie L4, and Inne is 2.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum NieobecnoscPowod
    {
        Urlop = 0,
        [Description("Zwolnienie L4")]
        L4 = 1,
        Inne = 2
    }
}

/*
 * States 0 to 2; Kompletne, the last, has no Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum DostarczenieDokFlag
    {
        [Description("Nie dostarczono")]
        NieDostarczono = 0,
        [Description("Niekompletne")]
        Niekompletne = 1,
        Kompletne = 2
    }
}

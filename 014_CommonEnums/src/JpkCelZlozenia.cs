/*
 * Zlozenie is 1 and Korekta is 2, so the default zero names no member.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum JpkCelZlozenia
    {
        [Description("Złożenie zeznania")]
        Zlozenie = 1,
        [Description("Korekta zeznania")]
        Korekta = 2
    }
}

/*
 * Klient is 0 and the default; Dluznik is 1 and described as Dłużnik.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum StatusKlienta
    {
        Klient = 0,
        [Description("Dłużnik")]
        Dluznik = 1,
    }
}

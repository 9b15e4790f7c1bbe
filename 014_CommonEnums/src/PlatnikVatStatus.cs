/*
 * VAT (0) has no Description; NieVat (1) and NieSprawdzono (2) do.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum PlatnikVatStatus
    {
        VAT = 0,
        [Description("Nie VAT")]
        NieVat = 1,
        [Description("Nie sprawdzono")]
        NieSprawdzono = 2
    }
}

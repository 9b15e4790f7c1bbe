using System.ComponentModel;

namespace Common.Enums
{
    public enum PlatnikVatStatus
    {
        /// <summary>
        /// VAT is 0, so an unchecked default reads as VAT, not NieSprawdzono.
        /// </summary>
        VAT = 0,
        [Description("Nie VAT")]
        NieVat = 1,
        [Description("Nie sprawdzono")]
        NieSprawdzono = 2,

        // Names the audit loaders use for the states above (same stored numbers).
        TAK = VAT,
        [Description("Nie VAT")]
        NIE = NieVat
    }
}

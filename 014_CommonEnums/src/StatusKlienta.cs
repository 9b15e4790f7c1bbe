using System.ComponentModel;

namespace Common.Enums
{
    public enum StatusKlienta
    {
        /// <summary>
        /// Klient is 0, the default.
        /// </summary>
        Klient = 0,
        [Description("Dłużnik")]
        Dluznik = 1,

        // Names the TelteVia analyser uses for the states above (same stored numbers).
        Normal = Klient,
        [Description("Dłużnik")]
        Debtor = Dluznik,
        [Description("Dłużnik")]
        PoTerminie = Dluznik,
    }
}

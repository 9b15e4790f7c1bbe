using System.ComponentModel;

namespace Common.Enums
{
    public enum JednostkaMiary
    {
        /// <summary>
        /// Godzina has no Description and is shown by its name.
        /// </summary>
        [Description("Usługa")]
        Usluga = 0,
        Godzina = 1,

        // Names the price list dialog uses for the units above (same stored numbers).
        [Description("Usługa")]
        zlZaWykonanie = Usluga,
        zlZaMin = Godzina
    }
}

using System.ComponentModel;

namespace Common.Enums
{
    public enum StatusFaktury
    {
        /// <summary>
        /// Usunieta has no Description and is shown by its name.
        /// </summary>
        [Description("Nie opłacona")]
        Nieoplacona = 0,
        [Description("Opłacona")]
        Oplacona = 1,
        Usunieta = 2,

        // Names the TelteVia analyser uses for the states above (same stored numbers).
        [Description("Nie opłacona")]
        NieZap = Nieoplacona,
        [Description("Opłacona")]
        Zapl = Oplacona,
        BrakWFK = Usunieta
    }
}

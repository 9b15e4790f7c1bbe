using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Same members as TypRejestru but zero-based, so casting between them shifts by one.
    /// </summary>
    public enum TypRejestruView { [Description("Zakup")]Zakup = 0, [Description("Sprzedaż")]Sprzedaz = 1,
        // Names the other parts use for the two kinds (same stored numbers).
        [Description("Zakup")] Wychodzi = Zakup,
        [Description("Zakup")] zakupVat = Zakup,
        [Description("Sprzedaż")] Przychodzi = Sprzedaz,
        [Description("Sprzedaż")] sprzedazVat = Sprzedaz
    }
}

using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Values are stored; gaps split states edited by hand from the 100+ group.
    /// </summary>
    public enum DaneFakturyStatus
    {
        [Description("Nowy")]
        Nowy = 0,
        [Description("Zatwierdzony")]
        Zatwierdzony = 1,
        [Description("Dokument nieczytelny")]
        DokumentNieczytelny = 2,
        [Description("Poprawiony (do zatwierdzenia)")]
        Poprawiony = 3,
        /// <summary>
        /// This shares the label Zatwierdzony with value 1, so the two can't be told apart by their
        /// text.
        /// </summary>
        [Description("Zatwierdzony")]
        ZatwierdzonyPoprawiony = 20,
        [Description("Nie do księgowania")]
        NieDoKsiegowania = 100,
        [Description("Pobrany z www")]
        PobranyZwww = 101,
        [Description("Wysłany")]
        Wyslany = 102,
        [Description("Wymaga uwagi")]
        WymagaUwagi = 103
    }
}

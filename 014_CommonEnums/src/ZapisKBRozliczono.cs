using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Tak is zero, so default(ZapisKBRozliczono) reads as fully settled.
    /// </summary>
    public enum ZapisKBRozliczono { Tak = 0, [Description("Częsciowo")]Czesciowo = 1, Nie = 2,
        // Names the other parts use for the states above (same stored numbers).
        Rozliczono = Tak,
        [Description("Częsciowo")] CzescRozliczona = Czesciowo,
        [Description("Częsciowo")] CzesciowoRozliczony = Czesciowo,
        NieRozliczono = Nie
    }
}

using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Tak is 0, Czesciowo 1 and Nie 2; Czesciowo has a Description label.
    /// </summary>
    public enum ZapisKBRozliczono { Tak = 0, [Description("Częsciowo")]Czesciowo = 1, Nie = 2 }
}

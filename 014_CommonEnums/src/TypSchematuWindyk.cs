using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Values are spaced by ten; NotaOdsetkowa is 10, not 1.
    /// </summary>
    public enum TypSchematuWindyk { Faktura = 0, [Description("Nota odsetkowa")]NotaOdsetkowa = 10,
        // Names the TelteVia parts use for the schemes above (same stored numbers).
        Default = Faktura,
        FakturaSprzedazy = Faktura,
        [Description("Nota odsetkowa")] Nota = NotaOdsetkowa
    }
}

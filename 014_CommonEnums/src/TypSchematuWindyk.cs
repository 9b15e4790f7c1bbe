/*
 * Stored values are 0 and 10; NotaOdsetkowa carries Description text.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypSchematuWindyk { Faktura = 0, [Description("Nota odsetkowa")]NotaOdsetkowa = 10 }
}

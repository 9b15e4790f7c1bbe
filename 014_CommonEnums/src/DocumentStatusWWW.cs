/*
 * Statuses valued 0 to 4, each with a Polish Description; the description for Pobrany is only a
 * row of dashes.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum DocumentStatusWWW
    {
        [Description("Oczekuje na przetworzenie")]
        Nowy = 0,
        [Description("Przetworzony przez OCR (możliwość pobrania)")]
        PrzetworzonyOCR = 1,
        [Description("Do pobrania")]
        DoPobrania = 2,
        [Description("------")]
        Pobrany = 3,
        [Description("Wprowadzony do programu FK")]
        WprowadzonyDoFK = 4
    }
}

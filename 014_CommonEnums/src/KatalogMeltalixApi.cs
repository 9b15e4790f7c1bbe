/*
 * Categories with Polish descriptions at 0, 10, 15, 20 and 25. Brak is 111, so the zero default is
 * Nieokreslony, not Brak.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum KatalogMeltalixApi
    {
        [Description("Nieokreślony")]
        Nieokreslony = 0,
        [Description("Zakupy towarów")]
        ZakupyTowarow = 10,
        [Description("Sprzedaż")]
        Sprzedaz = 15,
        [Description("Pozostałe koszty")]
        PozostaleKoszty = 20,
        [Description("Inne")]
        Inne = 25,
        [Description("Brak")]
        Brak = 111
    }
}

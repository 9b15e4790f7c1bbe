/*
 * Statuses with Polish descriptions except Zaimportowany. KeduStatusBelongToSend is listed last
 * but is 20, so it sorts between Wyslany (10) and BrakPliku (99).
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum KeduStatusDb
    {
        [Description("Utworzony")]
        Nowy = 0,
        Zaimportowany = 1,
        [Description("Wysłany")]
        Wyslany = 10,
        [Description("Brak pliku")]
        BrakPliku = 99,
        [Description("Błąd pliku")]
        Blad = 666,

        [Description("Do wysłania")]
        KeduStatusBelongToSend = 20
    }
}

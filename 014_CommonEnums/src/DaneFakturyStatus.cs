/*
 * Statuses, each with a Polish Description for display. Values fall into three bands: 0 to 3, a
 * single 20, and an unbroken run from 100 to 124. A status appended after 124 therefore keeps that
 * run contiguous.
 */
using System.ComponentModel;

namespace Common.Enums
{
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
        /// ZatwierdzonyPoprawiony (20) shows the same text as Zatwierdzony (1). A list built from
        /// descriptions therefore shows two identical entries and cannot map that text back to a
        /// single member.
        /// </summary>
        [Description("Zatwierdzony")]
        ZatwierdzonyPoprawiony = 20,
        /// <summary>
        /// NieDoKsiegowania opens the band at 100; the members from here run 100, 101, 102 and so
        /// on, one apart, up to 124.
        /// </summary>
        [Description("Nie do księgowania")]
        NieDoKsiegowania = 100,
        [Description("Pobrany z www")]
        PobranyZwww = 101,
        [Description("Wysłany")]
        Wyslany = 102,
        [Description("Wymaga uwagi")]
        WymagaUwagi = 103,

        [Description("Błąd kontrahenta")]
        ErrorKontrahent = 104,
        [Description("Pobrany skan faktury sprzedaży")]
        PobranySkanFakturaSprzedazy = 105,
        [Description("Pobrany EDI")]
        PobranyEDI = 106,
        [Description("Pobrany PDF")]
        PobranyPDF = 107,
        [Description("Gotowy do weryfikacji EVA")]
        ReadyToEva = 108,
        [Description("EVA - w rejestrze")]
        EvaInRegister = 109,
        [Description("EVA - ostrzeżenie")]
        EvaWarning = 110,
        [Description("Oczekuje na zatwierdzenie")]
        WaitingForManualApprove = 111,
        [Description("Błąd aktualizacji")]
        SafeErrorUpdate = 112,
        [Description("Poprawiany w programie FK")]
        PoprawiaProgramFK = 113,
        [Description("Zaksięgowany")]
        Zaksiegowany = 114,
        [Description("Zatwierdzony i zaksięgowany")]
        Zatwierdzony_Zaksiegowany = 115,
        [Description("Wyeksportowany do FK")]
        ExportFK = 116,
        [Description("Wyeksportowany do FK i zatwierdzony")]
        ExportFK_Zatwierdzony = 117,
        [Description("Wyeksportowany do FK i zaksięgowany")]
        ExportFK_Zaksiegowany = 118,
        [Description("Tworzony")]
        Tworzony = 119,
        [Description("Odczytany poprawnie")]
        Sucessfull = 120,
        [Description("Zakończony")]
        Zakonczony = 121,
        [Description("Zakończony z palety")]
        ZakonczonyZPalety = 122,
        [Description("Niezapisany")]
        CurrentInvoiceNotSave = 123,
        [Description("Poprzedni dokument zarchiwizowany")]
        CurrentInvoicePreviousArchivedDoc = 124
    }
}

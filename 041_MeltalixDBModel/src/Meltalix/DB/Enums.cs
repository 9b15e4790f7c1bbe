/*
 * Defines the integer-backed status, source and option values that the entity classes store,
 * several with a Description attribute giving the text to show for a value. Some members are
 * aliases that share another member's number, so code may use either name and both compare equal.
 */
using System.ComponentModel;

namespace Meltalix.DB
{
    public enum EODStatus
    {
        [Description("Nowy")]
        Nowy = 0,
        [Description("W obiegu")]
        Wobiegu = 10,
        [Description("Zaakceptowany")]
        Zaakceptowany = 200,
        // Names the callers use for the same stored values; the descriptions repeat those above.
        [Description("Nowy")]
        Zbierany = Nowy,
        [Description("W obiegu")]
        DoAkceptacji = Wobiegu,
        [Description("W obiegu")]
        EoEDoAkceptacji = Wobiegu,
        [Description("Zapisano")]
        Zapisano = 210,
        [Description("Do wprowadzenia przez operatora")]
        DoWprowadzeniaPrzezOperatora = 220,
        [Description("Gotowe do importu")]
        GotoweDoImportu = 230,
        // Name the scan screen's EOD filter uses for the state before the workflow (documents
        // above it are in the EOD workflow).
        [Description("Nowy")]
        Niezdefiniowany = Nowy,
    }

    public enum EODZrodlo
    {
        Ksef = 10,
        Scan = 20,
        Email = 30,
        Plik = 40,
        /// <summary>
        /// Alias with the same value 20 as Scan; turning 20 back into a name may yield either one,
        /// so compare values rather than names.
        /// </summary>
        Skan = Scan,
        OutlookAttachment = 50,
    }

    public enum StatusWZus
    {
        /// <summary>
        /// -1 keeps this entry apart from the default 0, which no member of this enum has.
        /// </summary>
        [Description("------")]
        Brak = -1,
        [Description("Przetworzony")]
        Przetworzony = 1,
        [Description("Oczekujący na przetworzenie w ZUS")]
        OczekujeNaPotwierdzenie = 4,
    }
    public enum TelteViaToDoFlag
    {
        Nowy = 0,
        Zakonczony = 100,
        DoWykonania = Nowy,
        Wykonany = Zakonczony,
    }

    public enum ZusZwolnieniaStatus
    {
        Nowy = 0,
        Zaimportowany = 10,
    }
    public enum FaktobotZliczajFakturyZ
    {
        [Description("Bieżący okres")]
        BiezacyOkres = 0,
        [Description("Poprzedni okres")]
        PoprzedniOkres = 10,
        /// <summary>
        /// Same value 10 as PoprzedniOkres, but this name has no Description attribute.
        /// </summary>
        PoprzedniegoMca = PoprzedniOkres,
    }

    public enum LoginType
    {
        [Description("Zwykłe")]
        Normal = 0,
        [Description("Praca zdalna")]
        Remote = 50,
    }
}

using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// EtatUmowa is 3, a separate value, not a flags combination of 1 and 2.
    /// </summary>
    public enum TypZatrudnienia { Brak = 0, Etat = 1, Umowa = 2, [Description("Etat/Umowa")]EtatUmowa = 3,
        // Names the Optima HR reader uses for the kinds above (same stored numbers).
        ZWOLNIONY = Brak,
        PELNY_ETAT = Etat,
        TYLKO_UMOWA_ZLECENIE = Umowa,
        [Description("Etat/Umowa")] Muliti = EtatUmowa,
        // Name the HR items of Meltalix.Data use for an employment contract (same stored number).
        Umowa_o_prace = Etat
    }
}

/*
 * Pracownik is 0 and the default; Wlasciciel is 1 and described as Właściciel.
 */
using System.ComponentModel;

namespace Common.Enums
{

    public enum TypPracownika
    {
        Pracownik = 0,
        [Description("Właściciel")]
        Wlasciciel = 1
    }
}

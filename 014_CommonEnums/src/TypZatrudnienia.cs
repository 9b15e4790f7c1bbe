/*
 * Four members from 0 to 3; EtatUmowa displays as "Etat/Umowa" through Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypZatrudnienia { Brak = 0, Etat = 1, Umowa = 2, [Description("Etat/Umowa")]EtatUmowa = 3 }
}

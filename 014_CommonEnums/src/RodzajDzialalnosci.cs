/*
 * Three members valued 0 to 2, each with a Polish Description; DzialalnoscJednoosobowa is the
 * default.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum RodzajDzialalnosci
    {
        [Description("Działalność jednoosobowa")]
        DzialalnoscJednoosobowa = 0,
        [Description("Spółka osobowa")]
        SpolkaOsobowa = 1,
        [Description("Osoba prawna")]
        OsobaPrawna = 2,
    }
}

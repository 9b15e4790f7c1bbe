/*
 * Umowy is 0, Handlowe 1 and Pozostale 2, each with a Polish Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum RodzajSzablonuDok
    {
        [Description("Umowy")]
        Umowy = 0,
        [Description("Handlowe")]
        Handlowe = 1,
        [Description("Pozostałe")]
        Pozostale = 2
    }
}

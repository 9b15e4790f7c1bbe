/*
 * Kontrahenci is 0 and Kontakty is 10, both with Polish descriptions.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum KontaktTyp
    {
        [Description("Kontrahent")]
        Kontrahenci = 0, 
        [Description("Kontakt")]
        Kontakty = 10 
    }
}

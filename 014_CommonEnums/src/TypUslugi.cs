/*
 * Platna is 0 and Darmowa 1; only Platna carries Description text.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypUslugi { [Description("Płatna")]Platna = 0, Darmowa = 1 }
}

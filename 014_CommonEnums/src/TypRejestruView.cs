/*
 * Two members numbered 0 and 1, unlike TypRejestru's 1 and 2, so a direct cast between them shifts
 * the member.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypRejestruView { [Description("Zakup")]Zakup = 0, [Description("Sprzedaż")]Sprzedaz = 1 }
}

using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Values start at 1, so default(TypRejestru) is zero and matches no member.
    /// </summary>
    public enum TypRejestru { Zakup = 1, [Description("Sprzedaż")]Sprzedaz = 2 }
}

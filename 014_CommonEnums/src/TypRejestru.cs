using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Values start at 1, so default(TypRejestru) is zero and matches no member.
    /// </summary>
    public enum TypRejestru { Zakup = 1, [Description("Sprzedaż")]Sprzedaz = 2,

        // Faktobot adds these to the Sprzedaz count when the client has FaktobotLiczSprzedaz set.
        SprzedazAll = 3,
        // MojeBiuro register of purchases kept outside the VAT register.
        NiezarejestrowaneZzakupu = 4,
        // A register other than the purchase and sales ones.
        InnyRejestr = 5
    }
}

using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Values start at 1, so default(TypRejestru) is zero and matches no member.
    /// </summary>
    public enum TypRejestru { Zakup = 1, [Description("Sprzedaż")]Sprzedaz = 2,
        // Names the other parts use for the two registers (same stored numbers).
        Kup = Zakup,
        ZAKUP = Zakup,
        ZAKUPOWY = Zakup,
        Zakupowy = Zakup,
        Zakupu = Zakup,
        Zakupy = Zakup,
        RVAT_Zakupu = Zakup,
        ZakupVAT = Zakup,
        [Description("Sprzedaż")] S = Sprzedaz,
        [Description("Sprzedaż")] SPRZEDAZ = Sprzedaz,
        [Description("Sprzedaż")] SPRZEDAZOWY = Sprzedaz,
        [Description("Sprzedaż")] Sprzedazowy = Sprzedaz,
        [Description("Sprzedaż")] Sprzedazy = Sprzedaz,
        [Description("Sprzedaż")] Sprzedaż = Sprzedaz,
        [Description("Sprzedaż")] RVAT_Sprzedaży = Sprzedaz,
        [Description("Sprzedaż")] PrzychodVAT = Sprzedaz,

        // Faktobot adds these to the Sprzedaz count when the client has FaktobotLiczSprzedaz set.
        SprzedazAll = 3,
        // MojeBiuro register of purchases kept outside the VAT register.
        NiezarejestrowaneZzakupu = 4,
        // A register other than the purchase and sales ones.
        InnyRejestr = 5
    }
}

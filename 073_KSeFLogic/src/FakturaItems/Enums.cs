namespace KSeF.Logic.FakturaItems
{
    /// <summary>Rate of a line (P_12) or of a per-rate total (P_13_x/P_14_x); 0 = a rate not listed.</summary>
    public enum StawkaVat
    {
        VAT23 = 1,
        VAT8 = 2,
        VAT5 = 3,
        zw = 4,
        NP = 5,
        ODW = 6,
        VATR = 7
    }

    /// <summary>FormaPlatnosci of the schema: 1 cash, 2 card, 4 cheque; others keep their number.</summary>
    public enum FormaPlatnosci
    {
        G = 1,
        K = 2,
        C = 4
    }

    public enum TypKontrahenta
    {
        podmiot = 0,
        osoba = 1
    }

    /// <summary>RodzajFaktury of the schema (VAT, KOR, ZAL, ROZ, UPR, KOR_ZAL, KOR_ROZ).</summary>
    public enum RodzajFaktury
    {
        VAT = 0,
        KOR,
        ZAL,
        ROZ,
        UPR,
        KOR_ZAL,
        KOR_ROZ
    }
}

using System.ComponentModel;

namespace Common.Enums
{
    public enum StawkaVatSymbol
    {
        /// <summary>
        /// Each one-letter name maps to a rate label, so go by the Description, not the letter.
        /// </summary>
        [Description("23 %")]
        A = 0,
        [Description("8 %")]
        B = 1,
        [Description("5 %")]
        C = 2,
        [Description("0 %")]
        D = 3,
        [Description("ZW")]
        G = 4,
        /// <summary>
        /// The labels for O and N look swapped next to the letters; map codes by the value.
        /// </summary>
        [Description("NPO")]
        O = 5,
        [Description("OO")]
        N = 6,

        // Names the FK adapters use for the rates above (same stored numbers).
        [Description("23 %")]
        Dwadziescia_Trzy = A,
        [Description("23 %")]
        S_23 = A,
        [Description("23 %")]
        St23 = A,
        [Description("23 %")]
        Stawka23 = A,
        [Description("23 %")]
        prfz23 = A,
        [Description("23 %")]
        Item0 = A,
        [Description("8 %")]
        Osiem = B,
        [Description("8 %")]
        S_8 = B,
        [Description("8 %")]
        St8 = B,
        [Description("8 %")]
        Stawka8 = B,
        [Description("8 %")]
        prfz8 = B,
        [Description("8 %")]
        Item8 = B,
        [Description("5 %")]
        Piec = C,
        [Description("5 %")]
        S_5 = C,
        [Description("5 %")]
        St5 = C,
        [Description("5 %")]
        Stawka5 = C,
        [Description("5 %")]
        prfz5 = C,
        [Description("5 %")]
        Item5 = C,
        [Description("0 %")]
        Zero = D,
        [Description("0 %")]
        S_0 = D,
        [Description("0 %")]
        St0 = D,
        [Description("0 %")]
        Stawka0 = D,
        [Description("0 %")]
        prfz0 = D,
        [Description("0 %")]
        Item7 = D,
        [Description("ZW")]
        Ze = G,
        [Description("ZW")]
        ZW = G,
        [Description("ZW")]
        Zw = G,
        [Description("ZW")]
        Stawkazw = G,
        [Description("ZW")]
        prfz_zw = G,
        [Description("NPO")]
        Nie_Podlega = O,
        [Description("NPO")]
        NP = O,
        [Description("NPO")]
        StawkaNP = O,
        [Description("NPO")]
        prfz_np1 = O,
        [Description("OO")]
        Opodatkowana = N,
        [Description("OO")]
        OO = N,

        [Description("NP UE")]
        StawkaNPUE = 7,
        [Description("NP UE")]
        prfz_np2 = StawkaNPUE,
        [Description("OO")]
        OO_BIS = 8
    }
}

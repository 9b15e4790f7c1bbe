namespace Common.Enums
{
    public enum StawkiVAT
    {
        /// <summary>
        /// Each value is the rate in percent; negative values mark exempt and not taxable.
        /// </summary>
        Stawka23 = 23,

        Stawka8 = 8,

        Stawka5 = 5,

        Stawka0 = 0,

        /// <summary>
        /// ZW and NP are negative so they can't clash with a real rate.
        /// </summary>
        ZW = -1,

        NP = -2,

        // Names the other parts use for the rates above (same values).
        Stawka_23 = Stawka23,
        VAT_23 = Stawka23,
        Vat_23 = Stawka23,
        WST = Stawka23,
        p23pc = Stawka23,
        str23 = Stawka23,
        Stawka_8 = Stawka8,
        BST = Stawka8,
        Stawka_5 = Stawka5,
        MST = Stawka5,
        Stawka_0 = Stawka0,
        Zwolniona = ZW,
        Stawkazw = ZW,
        Niepodlezy = NP,
        StawkaNP = NP
    }
}

namespace Common.Enums
{
    public enum AtrybutOptima
    {
        /// <summary>
        /// Explicit numbers keep stored values stable if members are reordered.
        /// </summary>
        Dokument = 0,
        JPK_VAT = 1,
        JPK_FA = 2,

        // Names the Optima screens use for the kinds above (same values).
        AtrybutyDocument = Dokument,
        AtrybutyJpkVat = JPK_VAT,
        AtrybutyJpkFa = JPK_FA
    }
}

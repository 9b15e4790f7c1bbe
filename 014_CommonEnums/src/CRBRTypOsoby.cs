namespace Common.Enums
{
    /// <summary>
    /// Typ osoby do bazy CRBR
    /// </summary>
    public enum CRBRTypOsoby
    {
        /// <summary>
        /// Nie wybrano
        /// </summary>
        Brak = 0, 
        /// <summary>
        /// Beneficjent rzeczywisty
        /// </summary>
        BefenicjentRzeczywisty = 1,
        /// <summary>
        /// Reprezentant
        /// </summary>
        Reprezentant = 2,

        // Names the analysers use for the kinds above (same stored numbers).
        BeneficjetRzeczywisty = BefenicjentRzeczywisty,
        FizycznaBeneficjentRzeczywisty = BefenicjentRzeczywisty,
        FizycznaReprezentant = Reprezentant,

        /// <summary>
        /// Zgłaszający
        /// </summary>
        Zglaszajacy = 3
    }
}

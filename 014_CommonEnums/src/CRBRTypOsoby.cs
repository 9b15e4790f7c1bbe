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

        /// <summary>
        /// Zgłaszający
        /// </summary>
        Zglaszajacy = 3
    }
}

namespace Common.Enums
{
    public enum JpkKodTyp
    {
        /// <summary>
        /// Wszystkie is 0, which makes it the default value.
        /// </summary>
        Wszystkie = 0,
        Zakup = 1,
        Sprzedaz = 2,

        // Names the other parts use for the kinds above (same stored numbers).
        Oba = Wszystkie,
        Puste = Wszystkie,
        Towary = Wszystkie,
        ZS = Wszystkie,
        Z = Zakup,
        Zakupy = Zakup,
        S = Sprzedaz
    }
}

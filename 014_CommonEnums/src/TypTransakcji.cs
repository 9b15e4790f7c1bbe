namespace Common.Enums
{
    /// <summary>
    /// Sprzedaz is 0 here, unlike TypRejestru where Sprzedaz is 2.
    /// </summary>
    public enum TypTransakcji { Sprzedaz = 0, Zakup = 1, FakturyRR = 2,
        // Names the Konektor screens use for the kinds above (same stored numbers).
        SPRZEDAZ = Sprzedaz,
        PRZYCHOD = Sprzedaz,
        ZAKUP = Zakup,

        KOSZTY = 3,
        KOSZT = KOSZTY,
        INNE = 4
    }
}

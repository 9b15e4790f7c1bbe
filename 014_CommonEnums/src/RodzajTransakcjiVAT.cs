namespace Common.Enums
{
    /// <summary>
    /// Rodzaj transakcji dokumentu w rejestrze VAT Optimy (kolumna VaN_Export / status kontrahenta).
    /// </summary>
    public enum RodzajTransakcjiVAT
    {
        Krajowa = 0,
        /// <summary>
        /// Transakcja pozaunijna (import).
        /// </summary>
        ImportSprzedazy = 1,
        /// <summary>
        /// Wewnątrzwspólnotowe nabycie towarów.
        /// </summary>
        WNT = 2
    }
}

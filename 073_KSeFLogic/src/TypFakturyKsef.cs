namespace KSeF.Logic
{
    /// <summary>
    /// Which invoices of the client are downloaded: received (purchase) or issued (sales).
    /// </summary>
    public enum TypFakturyKsef
    {
        zakupowa = 0,
        sprzedarzowa = 1,
        zakup = zakupowa,
        sprzedaz = sprzedarzowa,
        Zakup = zakupowa,
        Sprzedaz = sprzedarzowa
    }
}

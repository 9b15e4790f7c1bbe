namespace Common.Enums
{
    public enum DokumentTyp
    {
        /// <summary>
        /// Values 0 and 10 leave room for new document types between them.
        /// </summary>
        FakturaSprzedazy = 0,
        NotaOdsetkowa = 10,

        // Names the other parts use for the types above (same stored numbers).
        Faktura = FakturaSprzedazy,
        Sprzedaz = FakturaSprzedazy,
        FakturaKosztowaZakup = FakturaSprzedazy,
        Nota = NotaOdsetkowa,
        KNPodwyzszenieWartosci = NotaOdsetkowa
    }
}

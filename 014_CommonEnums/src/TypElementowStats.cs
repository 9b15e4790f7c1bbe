/*
 * Implicit values run from RejestrVatZakup at 0 to AllErrors at 5.
 */
namespace Common.Enums
{
    public enum TypElementowStats
    {
        RejestrVatZakup = 0,
        RejestrVatSprzedaz,
        KPiR,
        DocumentToCost,
        NoDocumentToCost,
        AllErrors
    }
}

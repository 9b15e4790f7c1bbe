/*
 * FakturaSprzedazy is 0 and the default; NotaOdsetkowa is 10.
 */
namespace Common.Enums
{
    public enum DokumentTyp
    {
        FakturaSprzedazy = 0,
        NotaOdsetkowa = 10 
    }
}

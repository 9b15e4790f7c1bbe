namespace Common.Symfonia.Classes
{
    /// <summary>
    /// Kind of amount that an account line posts.
    /// </summary>
    public enum KontoItemType { Netto, Vat, Brutto, NETTO = Netto, VAT = Vat, KONTRAHENT = Brutto }
    /// <summary>
    /// Side of the account entry, either Wn or Ma.
    /// </summary>
    public enum StronaKonta { Wn, Ma, WN = Wn, MA = Ma }
}

namespace Common.Symfonia.Classes
{
    /// <summary>
    /// Kind of amount that an account line posts.
    /// </summary>
    public enum KontoItemType { Netto, Vat, Brutto, NETTO = Netto, VAT = Vat, KONTRAHENT = Brutto,
        // The contractor's side of the decree takes the gross amount.
        Kontrahent = Brutto }
    /// <summary>
    /// Side of the account entry, either Wn or Ma.
    /// </summary>
    public enum StronaKonta { Wn, Ma, WN = Wn, MA = Ma,
        // Name the screens use for the same side.
        Winien = Wn }
}

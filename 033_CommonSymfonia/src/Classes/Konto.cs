namespace Common.Symfonia.Classes
{
    /// <summary>
    /// Kind of amount that an account line posts.
    /// </summary>
    public enum KontoItemType { Netto, Vat, Brutto}
    /// <summary>
    /// Side of the account entry, either Wn or Ma.
    /// </summary>
    public enum StronaKonta { Wn, Ma }
}

namespace Meltalix.Data.DeklItems
{
    /// <summary>
    /// Amounts of one declaration read from the accounting program (CIT, PIT, VAT, DRA, ...);
    /// Podatek shows them through ToString().
    /// </summary>
    public interface IDeklaracjaItem
    {
    }
}

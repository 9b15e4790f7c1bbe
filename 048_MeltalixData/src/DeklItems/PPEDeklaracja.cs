/*
 * Holds income, costs, result and tax amounts, with no text formatting of its own.
 */
namespace Meltalix.Data.DeklItems;

public class PPEDeklaracja : IDeklaracjaItem
{
    public decimal Przychod { get; set; }

    public decimal Koszty { get; set; }

    public decimal Dochod { get; set; }

    public decimal Podatek { get; set; }
}

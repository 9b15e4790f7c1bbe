/*
 * Holds PIT-5 income, costs, result and tax. ToString lists them one per line in currency format.
 */
namespace Meltalix.Data.DeklItems;

public class Pit5Deklaracja : IDeklaracjaItem
{
    public decimal Przychod { get; set; }

    public decimal Koszty { get; set; }

    public decimal Dochod { get; set; }

    public decimal Podatek { get; set; }


    public override string ToString()
    {
        return $"Przychód: {Przychod:C}\n" +
                $"Koszty: {Koszty:C}\n" +
                $"Dochód: {Dochod:C}\n" +
                $"Podatek: {Podatek:C}";
    }
}

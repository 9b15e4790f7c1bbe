/*
 * Holds CIT amounts. ToString lists them one per line, each in the current culture's currency
 * format.
 */
namespace Meltalix.Data.DeklItems;

public class CitDeklaracja : IDeklaracjaItem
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

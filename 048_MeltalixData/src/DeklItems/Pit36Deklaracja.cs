/*
 * Holds PIT-36 amounts, including advance payments and the amounts to pay or to refund.
 */
namespace Meltalix.Data.DeklItems;

public class Pit36Deklaracja : IDeklaracjaItem
{
    public decimal Przychod { get; set; }

    public decimal Koszty { get; set; }

    public decimal Dochod { get; set; }

    public decimal Podatek { get; set; }

    public decimal Zaliczki { get; set; }

    public decimal DoZaplaty { get; set; }

    public decimal DoZwrotu { get; set; }


    /// <summary>
    /// Prints seven labelled lines separated by "\n", with no trailing newline, each value in the
    /// current culture's currency format.
    /// </summary>
    public override string ToString()
    {
        return $"Przychód: {Przychod:C}\n" +
                $"Koszty: {Koszty:C}\n" +
                $"Dochód: {Dochod:C}\n" +
                $"Podatek: {Podatek:C}\n" +
                $"Zaliczki: {Zaliczki:C}\n" +
                $"Do zapłaty: {DoZaplaty:C}\n" +
                $"Do zwrotu: {DoZwrotu:C}";
    }
}

/*
 * Holds VAT-7 amounts, including the carry-over from the previous period and the carry-over to the
 * next.
 */
namespace Meltalix.Data.DeklItems;

public class Vat7Deklaracja : IDeklaracjaItem
{
    public decimal VatNalezny { get; set; }

    public decimal ZPrzeniesienia { get; set; }

    public decimal VatNaliczony { get; set; }

    public decimal DoPrzeniesienia { get; set; }

    public decimal DoZwrotu { get; set; }

    public decimal PodatekVat { get; set; }

    /// <summary>
    /// Prints six labelled lines, each amount in the current culture's currency format;
    /// Podatek.Details can show this text.
    /// </summary>
    public override string ToString()
    {
        return $"VAT należny: {VatNalezny:C}\n" +
                $"Z przeniesienia: {ZPrzeniesienia:C}\n" +
                $"VAT naliczony: {VatNaliczony:C}\n" +
                $"Do przeniesienia: {DoPrzeniesienia:C}\n" +
                $"Do zwrotu: {DoZwrotu:C}\n" +
                $"Podatek VAT: {PodatekVat:C}";
    }
}

/*
 * Holds the same six VAT amounts as Vat7Deklaracja, each initialised to zero, but has no ToString
 * override.
 */
namespace Meltalix.Data.DeklItems
{
    public class Vat9MDeklaracja : IDeklaracjaItem
    {
        public decimal VatNalezny { get; set; } = 0;

        public decimal ZPrzeniesienia { get; set; } = 0;

        public decimal VatNaliczony { get; set; } = 0;

        public decimal DoPrzeniesienia { get; set; } = 0;

        public decimal DoZwrotu { get; set; } = 0;

        public decimal PodatekVat { get; set; } = 0;
    }
}

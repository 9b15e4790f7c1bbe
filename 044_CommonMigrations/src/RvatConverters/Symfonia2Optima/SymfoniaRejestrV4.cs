/*
 * Holds a version 4 register block with a single rate group. Its unnumbered keys are exposed under
 * the same names Netto1 to Stawka1 as in version 3.
 */
using Common.Migrations.Symfonia;

namespace Common.Migrations.RvatConverters.Symfonia2Optima
{
    /// <summary>
    /// rozliczenie dokumentu (wersja 4)
    /// </summary>
    public class SymfoniaRejestrV4 : SymfoniaItemCore, ISymfoniaItem
    {
        /// <summary>
        /// netto
        /// </summary>
        [SymfoniaElement("netto")]
        public decimal Netto1 { get; set; }

        [SymfoniaElement("vat")]
        public decimal Vat1 { get; set; }

        [SymfoniaElement("brutto")]
        public decimal Brutto1 { get; set; }

        [SymfoniaElement("stawka")]
        public decimal Stawka1 { get; set; }

        public SymfoniaRejestrV4(string[] lines)
            : base(lines)
        {
        }
    }
}

/*
 * Holds the amounts of a version 3 register block as four rate groups, each with net, VAT, gross
 * and rate, read by LoadData from keys numbered 1 to 4. A key missing from the block leaves its
 * property at 0. That makes AddPozycja skip the group.
 */
using Common.Migrations.Symfonia;

namespace Common.Migrations.RvatConverters.Symfonia2Optima
{
    /// <summary>
    /// rozliczenie dokumentu (wersja 3)
    /// </summary>
    public class SymfoniaRejestrV3 : SymfoniaItemCore, ISymfoniaItem
    {
        #region Netto
        /// <summary>
        /// netto
        /// </summary>
        [SymfoniaElement("netto1")]
        public decimal Netto1 { get; set; }

        /// <summary>
        /// Each group's keys share the same number suffix, so netto2, vat2, brutto2 and stawka2
        /// describe the second rate.
        /// </summary>
        [SymfoniaElement("vat1")]
        public decimal Vat1 { get; set; }

        [SymfoniaElement("brutto1")]
        public decimal Brutto1 { get; set; }

        [SymfoniaElement("stawka1")]
        public decimal Stawka1 { get; set; }

        [SymfoniaElement("netto2")]
        public decimal Netto2 { get; set; }

        [SymfoniaElement("vat2")]
        public decimal Vat2 { get; set; }

        [SymfoniaElement("brutto2")]
        public decimal Brutto2 { get; set; }

        [SymfoniaElement("stawka2")]
        public decimal Stawka2 { get; set; }

        [SymfoniaElement("netto3")]
        public decimal Netto3 { get; set; }

        [SymfoniaElement("vat3")]
        public decimal Vat3 { get; set; }

        [SymfoniaElement("brutto3")]
        public decimal Brutto3 { get; set; }

        [SymfoniaElement("stawka3")]
        public decimal Stawka3 { get; set; }

        [SymfoniaElement("netto4")]
        public decimal Netto4 { get; set; }

        [SymfoniaElement("vat4")]
        public decimal Vat4 { get; set; }

        [SymfoniaElement("brutto4")]
        public decimal Brutto4 { get; set; }

        [SymfoniaElement("stawka4")]
        public decimal Stawka4 { get; set; }
        #endregion

        /// <summary>
        /// netto razem
        /// </summary>
        public decimal NettoRazem
        {
            // Sums all four groups, including empty ones that stay 0; netto1 100 and netto2 50
            // give 150.
            get { return Netto1 + Netto2 + Netto3 + Netto4; }
        }

        /// <summary>
        /// vat razem
        /// </summary>
        public decimal VatRazem
        {
            // Plain sum of the four VAT amounts, with no recomputation from rates.
            get { return Vat1 + Vat2 + Vat3 + Vat4; }
        }

        /// <summary>
        /// brutto razem
        /// </summary>
        public decimal BruttoRazem
        {
            // Plain sum of the four gross amounts as read.
            get { return Brutto1 + Brutto2 + Brutto3 + Brutto4; }
        }

        public SymfoniaRejestrV3(string[] lines)
            : base(lines)
        {
        }
    }
}

using Common.Migrations.Symfonia;

namespace Common.Migrations.RvatConverters.Symfonia2Optima
{
    /// <summary>
    /// pozycja rejestru FA
    /// </summary>
    public class SymfoniaRejestrPozycja : SymfoniaItemCore, ISymfoniaItem
    {
        /// <summary>
        /// wartość pozycji - netto
        /// </summary>
        [SymfoniaElement("wartosc")]
        public decimal Wartosc { get; set; }

        /// <summary>
        /// stawka vat
        /// </summary>
        [SymfoniaElement("Stawka")]
        public decimal Stawka { get; set; }

        /// <summary>
        /// opis
        /// </summary>
        [SymfoniaElement("opis")]
        public string Opis { get; set; } = string.Empty;

        /// <summary>
        /// flaga usluga
        /// </summary>
        [SymfoniaElement("usluga")]
        public bool Usluga { get; set; }

        /// <summary>
        /// vat
        /// </summary>
        public decimal Vat
        {
            // The rate is a percentage. For example, Wartosc 100 at Stawka 23 gives 23. The result
            // is not rounded.
            get { return Wartosc * (Stawka/100); }
        }

        /// <summary>
        /// brutto
        /// </summary>
        public decimal Brutto
        {
            // With the same numbers, 100 at rate 23 gives a gross value of 123.
            get { return Wartosc * (1 + Stawka / 100); }
        }

        public SymfoniaRejestrPozycja(string[] lines)
            : base(lines)
        {
        }
    }
}

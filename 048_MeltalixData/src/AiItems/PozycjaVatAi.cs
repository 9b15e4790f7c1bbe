namespace Meltalix.Data.AiItems
{
    public class PozycjaVatAi
    {
        public PozycjaVatAi(){
        }

        /// <summary>
        /// Arguments are in the order rate, net, VAT, gross, which differs from the order of the
        /// properties.
        /// </summary>
        public PozycjaVatAi(decimal stawka, decimal netto, decimal vat, decimal brutto){
            this.StawkaVat = stawka;
            this.WartoscNetto = netto;
            this.WartoscVat = vat;
            this.WartoscBrutto = brutto;
        }

        /// <summary>
        /// Stawka VAT
        /// </summary>
        public decimal StawkaVat { get; set; }

        /// <summary>
        /// Wartość vat
        /// </summary>
        public decimal WartoscVat { get; set; }
        
        /// <summary>
        /// Wartość Netto =
        /// Wartość Brutto - Wartość Vat
        /// </summary>
        public decimal WartoscNetto { get; set; }

        /// <summary>
        /// Wartość Brutto =
        /// Wartość Netto * (1+Stawka Vat)
        /// </summary>
        public decimal WartoscBrutto { get; set; }

        /// <summary>
        /// Text kategorii, jako string, bo z AI nie dostajemy bezpośrednio referencji do innych obiektów
        /// </summary>
        public string Kategoria { get; set; }
    }
}

/*
 * Holds one VAT-rate line written under [ZAWARTOSC] for its header: the rate symbol as a quoted
 * string, then the rate, net, VAT and gross amounts with four decimals each, in Order 1 to 5.
 * Nothing links Brutto to Netto and Vat.
 */
namespace Common.Insert.Classes
{
    public class EppZawartosc
    {
        private string symbol_stawki_vat = string.Empty;
        private decimal wysokosc_stawki_vat_procent;
        private decimal netto;
        private decimal vat;
        private decimal brutto;

        [Order(1)]
        public string SymbolStawkiVat { get => symbol_stawki_vat; set => symbol_stawki_vat = value; }
        [Order(2)]
        public decimal WysokoscStawkiVatprocent { get => wysokosc_stawki_vat_procent; set => wysokosc_stawki_vat_procent = value; }
        [Order(3)]
        public decimal Netto { get => netto; set => netto = value; }
        [Order(4)]
        public decimal Vat { get => vat; set => vat = value; }
        [Order(5)]
        public decimal Brutto { get => brutto; set => brutto = value; }
    }
}

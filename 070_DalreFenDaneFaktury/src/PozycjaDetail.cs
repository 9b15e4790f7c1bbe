/*
 * Holds one goods or service line of an invoice as plain values. Unlike NrPozycjiClass, it does
 * not derive from ElementFaktury, so it keeps no OCR position.
 */
namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Wiersz towaru lub usługi na fakturze.
    /// </summary>
    public class PozycjaDetail
    {
        public string NazwaTowaruUslugi { get; set; }

        public string JednostkaMiary { get; set; }

        public decimal Ilosc { get; set; }

        public decimal KwotaNettoJednostkowa { get; set; }

        public decimal KwotaNetto { get; set; }

        public decimal KwotaVat { get; set; }

        public StawkaVatMob StawkaVatMob { get; set; }
    }
}

using System;

namespace Common.Audyt.DataLoaders
{
    /// <summary>
    /// Wiersz audytu rejestru VAT: zapis programu FK, dopasowana faktura z OCR i stan sprawdzenia.
    /// </summary>
    public class RejestryVat : ZapisAudytu
    {
        public int IDProgramFK { get; set; }
        public DateTime DataDok { get; set; }
        public string NipKnt { get; set; }
        public decimal Netto { get; set; }
        public decimal Vat { get; set; }
        public decimal Brutto { get; set; }
    }
}

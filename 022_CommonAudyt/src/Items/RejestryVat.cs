using Common.Enums;
using Meltalix.DB.Model;
using System;

namespace Common.Audyt.DataLoaders
{
    /// <summary>
    /// Wiersz audytu rejestru VAT: zapis programu FK, dopasowana faktura z OCR i stan sprawdzenia.
    /// </summary>
    public class RejestryVat
    {
        public int IDProgramFK { get; set; }
        public DateTime DataOpe { get; set; }
        public DateTime DataDok { get; set; }
        public int DeklRokMies { get; set; }
        public string NazwaKnt { get; set; }
        public string NipKnt { get; set; }
        public string NIP { get; set; }
        public string NrDokumentu { get; set; }
        public decimal Netto { get; set; }
        public decimal Vat { get; set; }
        public decimal Brutto { get; set; }
        public string IdKsiegowe { get; set; }
        public PlatnikVatStatus StatusVatInfo { get; set; }
        public DaneFaktury DaneFaktury { get; set; }
        public bool OcrError { get; set; }
        public bool MakeByAudyt { get; set; }
        public bool Poprawny { get; set; }
        public bool IsError { get; set; }
        public string Opis { get; set; }
        public bool ReadOnly { get; set; }
    }
}

using Common.Enums;
using Meltalix.DB.Model;
using System;

namespace Common.Audyt.DataLoaders
{
    /// <summary>
    /// Wspólna część wierszy audytu (rejestr VAT, KPiR): zapis programu FK, dopasowana faktura
    /// z OCR i stan sprawdzenia.
    /// </summary>
    public abstract class ZapisAudytu
    {
        public DateTime DataOpe { get; set; }
        public int DeklRokMies { get; set; }
        public string NazwaKnt { get; set; }
        public string NIP { get; set; }
        public string NrDokumentu { get; set; }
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

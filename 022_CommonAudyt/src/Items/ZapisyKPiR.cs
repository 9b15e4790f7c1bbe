using Common.Enums;
using Meltalix.DB.Model;
using System;

namespace Common.Audyt.DataLoaders
{
    /// <summary>
    /// Wiersz audytu KPiR: zapis księgi z kolumnami kwot, powiązany dokument VAT, dopasowana
    /// faktura z OCR i stan sprawdzenia.
    /// </summary>
    public class ZapisyKPiR
    {
        public int ZapisID { get; set; }
        public int Lp { get; set; }
        public DateTime DataOpe { get; set; }
        public string NrDokumentu { get; set; }
        public string NazwaKnt { get; set; }
        public string NIP { get; set; }
        public string KategoriaOpis { get; set; }
        public decimal Sprzedaz { get; set; }
        public decimal Pozostale { get; set; }
        public decimal Towary { get; set; }
        public decimal Uboczne { get; set; }
        public decimal Reklama { get; set; }
        public decimal Wynagrodzenie { get; set; }
        public decimal Inne { get; set; }
        public decimal Zaszlosci { get; set; }
        public int RvatID { get; set; }
        public string IdKsiegowe { get; set; }
        public decimal KwotaVat { get; set; }
        public int DeklRokMies { get; set; }
        public PlatnikVatStatus StatusVatInfo { get; set; }
        public string KsiegujWKoszty { get; set; }
        public DaneFaktury DaneFaktury { get; set; }
        public bool OcrError { get; set; }
        public bool MakeByAudyt { get; set; }
        public bool Poprawny { get; set; }
        public bool IsError { get; set; }
        public string Opis { get; set; }
        public bool ReadOnly { get; set; }
    }
}

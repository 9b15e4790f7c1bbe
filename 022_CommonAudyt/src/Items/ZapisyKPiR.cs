namespace Common.Audyt.DataLoaders
{
    /// <summary>
    /// Wiersz audytu KPiR: zapis księgi z kolumnami kwot, powiązany dokument VAT, dopasowana
    /// faktura z OCR i stan sprawdzenia.
    /// </summary>
    public class ZapisyKPiR : ZapisAudytu
    {
        public int ZapisID { get; set; }
        public int Lp { get; set; }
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
        public decimal KwotaVat { get; set; }
        public string KsiegujWKoszty { get; set; }
    }
}

namespace Common.Insert
{
    /// <summary>
    /// Codes that InsERT GT stores in its tables for the rows this connector writes. Sales and
    /// purchase registers are 0 and 1 as CreateEwidObject writes ev_Rodzaj; a contractor's main
    /// address is type 1 and the company's type 8, as the queries of InsertClass read them.
    /// </summary>
    public static class FKEnums
    {
        public enum RodzajeEwidencji : byte
        {
            SprzedazVAT = 0,
            zakupVAT = 1
        }

        public enum TypAdresu : byte
        {
            Kontrahent = 1,
            Podmiot = 8
        }

        public enum TypyObiektow : byte
        {
            Kontrahent = 1,
            DekretVAT = 2
        }

        public enum TypyRozrachunkow : byte
        {
            NowaNalzonosc = 0,
            NoweZobowiazanie = 1
        }

        public enum PodtypyRozrachunkow : byte
        {
            Zwykly = 0
        }

        public enum StatusyRozrachunkow : byte
        {
            Otwarty = 0,
            Zamkniety = 1
        }

        public enum StatusyRozDekret : byte
        {
            Pojedynczy = 0
        }

        public enum StatusyDokumentu : byte
        {
            DokumentPoprawny = 0
        }

        public enum TrybWprowadzaniaRozrachunkow
        {
            Rozliczenie = 0
        }

        public enum RodzajeKursow
        {
            SredniNarodowego = 1
        }

        public enum RodzajeOdsetek
        {
            OdsetkiUstawowe = 0
        }

        public enum TypProgramu : byte
        {
            Ksiegowosc = 1
        }

        public enum Zrodlo : byte
        {
            Dekret = 1
        }
    }
}

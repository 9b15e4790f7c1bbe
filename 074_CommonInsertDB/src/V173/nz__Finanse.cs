/*
 * Holds nzf_ columns as plain properties: byte-sized codes, int settings, dates, decimal amounts
 * paired with their Waluta twins, and text fields.
 */
using System;

namespace Common.Insert.DB.V173
{
    public partial class nz__Finanse
    {
        public int nzf_Id { get; set; }

        /// <summary>
        /// Byte-typed codes such as nzf_Typ, nzf_Status and nzf_Zrodlo accept only 0 to 255, so a
        /// larger value needs an explicit cast and will not fit.
        /// </summary>
        public byte nzf_Typ { get; set; }

        public int nzf_Splata { get; set; }

        public int nzf_SplataWaluta { get; set; }

        public int nzf_RodzajKursu { get; set; }

        public int nzf_TypOdsetek { get; set; }

        public int nzf_StopaOdsetek { get; set; }

        public byte nzf_TypObiektu { get; set; }

        public byte nzf_Status { get; set; }

        public string nzf_Wystawil { get; set; }

        public byte nzf_Podtyp { get; set; }

        public byte nzf_Program { get; set; }

        public byte nzf_Zrodlo { get; set; }

        public bool nzf_Powiazanie { get; set; }

        public string nzf_TypPrzelewu { get; set; }

        public int nzf_LiczbaJednostek { get; set; }

        public DateTime nzf_Data { get; set; }

        /// <summary>
        /// Nullable, so an unset nzf_TerminPlatnosci stays null, while nzf_Data falls back to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? nzf_TerminPlatnosci { get; set; }

        public decimal nzf_WartoscPierwotna { get; set; }

        public decimal nzf_WartoscPierwotnaWaluta { get; set; }

        public decimal nzf_Wartosc { get; set; }

        public decimal nzf_WartoscWaluta { get; set; }

        public int nzf_IdAdresu { get; set; }

        public int? nzf_IdObiektu { get; set; }

        public int nzf_IdWystawil { get; set; }

        public string nzf_Transakcja { get; set; }

        public string nzf_NumerPelny { get; set; }

        public string nzf_IdWaluty { get; set; }

        /// <summary>
        /// nzf_Kurs and nzf_DataKursu are nullable and nzf_IdWaluty is a string; nothing here ties
        /// the three together.
        /// </summary>
        public decimal? nzf_Kurs { get; set; }

        public string nzf_Tytulem { get; set; }

        public int? nzf_IdHistoriiAdresu { get; set; }

        public DateTime? nzf_DataKursu { get; set; }
    }
}

/*
 * Row of adr__Ewid. Besides its address columns it holds adr_DataZmiany and a nullable
 * adr_IdWojewodztwo, which Fixup resolves into the sl_Wojewodztwo reference.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Common.Insert.DB.V173
{
    public partial class adr__Ewid
    {
        public int adr_IdObiektu { get; set; }

        public int adr_TypAdresu { get; set; }

        public string adr_NIP { get; set; }

        public int adr_Id { get; set; }

        public string adr_Ulica { get; set; }

        public string adr_NrDomu { get; set; }

        public string adr_NrLokalu { get; set; }

        public string adr_Miejscowosc { get; set; }

        public string adr_Kod { get; set; }

        public string adr_NazwaPelna { get; set; }

        /// <summary>
        /// AllowEmptyStrings lets validation accept "" while still rejecting null; the same holds
        /// for adr_Nazwa.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string adr_Symbol { get; set; }

        [Required(AllowEmptyStrings = true)]
        public string adr_Nazwa { get; set; }

        public string adr_NrEORI { get; set; }

        public string adr_Telefon { get; set; }

        public string adr_Faks { get; set; }

        public int? adr_IdPanstwo { get; set; }

        public string adr_Adres { get; set; }

        public string adr_Poczta { get; set; }

        public string adr_Powiat { get; set; }

        public string adr_Skrytka { get; set; }

        public string adr_Gmina { get; set; }

        public DateTime adr_DataZmiany { get; set; }

        /// <summary>
        /// Null until Fixup runs, and also when adr_IdWojewodztwo is null or matches no
        /// sl_Wojewodztwo row.
        /// </summary>
        public sl_Wojewodztwo sl_Wojewodztwo { get; set; }

        public int? adr_IdWojewodztwo { get; set; }
    }
}

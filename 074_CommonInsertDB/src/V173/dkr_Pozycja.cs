/*
 * Row of dkr_Pozycja; Fixup groups it under the dkr__Dokument whose dkr_Id equals dko_IdDokumentu.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Common.Insert.DB.V173
{
    public partial class dkr_Pozycja
    {
        public int dko_Id { get; set; }

        /// <summary>
        /// Required without AllowEmptyStrings, so validation rejects both null and an empty string.
        /// </summary>
        [Required]
        public string dko_Konto { get; set; }

        public string dko_Opis { get; set; }

        /// <summary>
        /// The Ma and Wn amounts and their Waluta variants are nullable, so any of them may be
        /// absent on a line.
        /// </summary>
        public decimal? dko_KwotaMa { get; set; }

        public decimal? dko_KwotaMaWaluta { get; set; }

        public decimal? dko_KwotaWn { get; set; }

        public decimal? dko_KwotaWnWaluta { get; set; }

        public int dko_LiczbaJednostek { get; set; }

        public int dko_Grupa { get; set; }

        public int dko_LpWiersza { get; set; }

        /// <summary>
        /// Foreign key used by Fixup to place the line under its document.
        /// </summary>
        public int dko_IdDokumentu { get; set; }

        public int dko_IdRoku { get; set; }

        public string dko_Waluta { get; set; }

        public DateTime? dko_DataKursu { get; set; }

        public DateTime dko_DataDekretacji { get; set; }

        public decimal dko_Kurs { get; set; }

        public int? dko_RodzajKursu { get; set; }

        public byte dko_Status { get; set; }

        public int? dko_IdStawkiVAT { get; set; }
    }
}

/*
 * Row of dkr__Dokument. It owns a collection of dkr_Pozycja lines and a sl_Kategoria reference,
 * both filled by Fixup from dkr_Id and dkr_IdKategorii.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Common.Insert.DB.V173
{
    public partial class dkr__Dokument
    {
        /// <summary>
        /// Starts with an empty HashSet so the collection is never null; Fixup later replaces it
        /// with a List.
        /// </summary>
        public dkr__Dokument()
        {
            dkr_Pozycja = new HashSet<dkr_Pozycja>();
        }

        public string dkr_Rejestr { get; set; }

        public int dkr_IdRoku { get; set; }

        public int dkr_Id { get; set; }

        public int dkr_IdObiektu { get; set; }

        public int? dkr_IdKategorii { get; set; }

        /// <summary>
        /// Null until Fixup runs, and also when dkr_IdKategorii is null or matches no loaded
        /// category.
        /// </summary>
        public sl_Kategoria sl_Kategoria { get; set; }

        public string dkr_DokumentZrodlowy { get; set; }

        public DateTime dkr_DataDekretacji { get; set; }

        public DateTime dkr_DataDokumentu { get; set; }

        public DateTime dkr_DataOperacji { get; set; }

        public string dkr_Opis { get; set; }

        public int? dkr_RodzajDowodu { get; set; }

        public int dkr_TypObiektu { get; set; }

        public int dkr_TrybWprowadzaniaRozrachunkow { get; set; }

        public int dkr_Numer { get; set; }

        public string dkr_Uwagi { get; set; }

        public int? dkr_IdKh { get; set; }

        public string dkr_SymbolKh { get; set; }

        public byte dkr_Status { get; set; }

        public decimal dkr_KursDokumentu { get; set; }

        public string dkr_Waluta { get; set; }

        public int dkr_RodzajKursu { get; set; }

        public string dkr_WalutaWyswietlana { get; set; }

        public int dkr_LiczbaJednostek { get; set; }

        public string dkr_WalutaKursWyswietlany { get; set; }

        public DateTime? dkr_DataKursu { get; set; }

        public decimal dkr_KwotaMa { get; set; }

        public decimal dkr_KwotaWn { get; set; }

        public decimal dkr_KwotaWalutaMa { get; set; }

        public decimal dkr_KwotaWalutaWn { get; set; }

        public int dkr_KontrolaBilansowania { get; set; }

        public virtual ICollection<dkr_Pozycja> dkr_Pozycja { get; set; }

        /// <summary>
        /// Required without AllowEmptyStrings, so validation rejects null and empty values.
        /// </summary>
        [Required]
        public string dkr_NrPelny { get; set; }

        public string dkr_Dekretowal { get; set; }

        public decimal dkr_Kwota { get; set; }

        public decimal dkr_KwotaWaluta { get; set; }
    }
}

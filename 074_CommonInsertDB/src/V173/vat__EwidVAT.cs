/*
 * Holds ev_ columns together with three child collections, vat_DaneVAT and the two JPK mark sets,
 * plus an optional sl_Kategoria object. The constructor gives each collection an empty HashSet, so
 * a new instance can take children at once. ev_Netto, ev_KwotaVAT and ev_Brutto sit beside
 * vat_DaneVAT, but nothing here sums the children into them. ev_IdKategorii and sl_Kategoria are
 * set independently.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Common.Insert.DB.V173
{
    public partial class vat__EwidVAT
    {
        public vat__EwidVAT()
        {
            // Only the three collections are initialized; sl_Kategoria stays null until assigned.
            vat_DaneVAT = new HashSet<vat_DaneVAT>();
            vat_OznaczeniaJPKSprzedaz = new HashSet<vat_OznaczeniaJPKSprzedaz>();
            vat_OznaczeniaJPKZakup = new HashSet<vat_OznaczeniaJPKZakup>();
        }

        /// <summary>
        /// ev_NrDokumentu must be non-empty to pass DataAnnotations validation. ev_NrDokumentuSort
        /// is a separate string that nothing here derives from it.
        /// </summary>
        [Required]
        public string ev_NrDokumentu { get; set; }

        public int ev_Id { get; set; }

        public int? ev_IdKh { get; set; }

        public string ev_KorektaVATNrDokKorygowany { get; set; }

        public int ev_KorektaVATTyp { get; set; }

        public int? ev_Rodzaj { get; set; }

        public bool ev_Ksiegowany { get; set; }

        public string ev_NazwaKh { get; set; }

        public string ev_SymbolKh { get; set; }

        public string ev_NazwaPelnaKh { get; set; }

        public string ev_UlicaKh { get; set; }

        public string ev_KodPocztowyKh { get; set; }

        public string ev_MiastoKh { get; set; }

        public string ev_Opis { get; set; }

        public string ev_Uwagi { get; set; }

        public int ev_TransakcjaVAT { get; set; }

        public string ev_NIPKh { get; set; }

        public string ev_NrDokumentuSort { get; set; }

        /// <summary>
        /// ev_DataWpisu, ev_DataSZ, ev_DataPlatnosciRR and the two ev_KorektaVAT dates are
        /// non-nullable and read DateTime.MinValue when unset, while the other dates are nullable.
        /// </summary>
        public DateTime ev_DataWpisu { get; set; }

        public DateTime ev_DataSZ { get; set; }

        public int ev_MalyPojazd { get; set; }

        public bool ev_PlatnoscKredyt { get; set; }

        public bool ev_RozliczanaUsluga { get; set; }

        public int ev_PrzypadekSzczegolnyPIT { get; set; }

        public int? ev_IdKategorii { get; set; }

        public sl_Kategoria sl_Kategoria { get; set; }

        public DateTime? ev_MiesiacOdliczVAT { get; set; }

        public DateTime? ev_TerminPlatnosci { get; set; }

        public DateTime ev_KorektaVATDataPlatnosci { get; set; }

        public bool ev_VatMetodaKasowa { get; set; }

        public DateTime ev_DataPlatnosciRR { get; set; }

        public DateTime? ev_DataZakDostawy { get; set; }

        public DateTime ev_KorektaVATTerminKorekty { get; set; }

        public int ev_IdTypuEwidVAT { get; set; }

        public bool ev_WlaczKorygowanieVAT { get; set; }

        public int? ev_RodzajZakupu { get; set; }

        public int? ev_SposobOdliczania { get; set; }

        public bool ev_AutoPrzeliczaj { get; set; }

        public decimal ev_Netto { get; set; }

        public virtual ICollection<vat_DaneVAT> vat_DaneVAT { get; set; }

        public decimal ev_KwotaVAT { get; set; }

        public decimal ev_Brutto { get; set; }

        public virtual ICollection<vat_OznaczeniaJPKSprzedaz> vat_OznaczeniaJPKSprzedaz { get; set; }

        public virtual ICollection<vat_OznaczeniaJPKZakup> vat_OznaczeniaJPKZakup { get; set; }

        /// <summary>
        /// A non-nullable int, so an unset value reads 0 rather than null.
        /// </summary>
        public int ev_KorektaVATIdDokKorygowany { get; set; }

        public int ev_IdObiektu { get; set; }

        /// <summary>
        /// A byte, so it holds 0 to 255, next to the int ev_IdObiektu.
        /// </summary>
        public byte ev_TypObiektu { get; set; }

        public int ev_IdDokVAT { get; set; }
    }
}

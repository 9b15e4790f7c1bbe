/*
 * Holds kh_ columns as plain get/set properties with no logic, so values pass in and out
 * unchanged. Only kh_Symbol carries a validation attribute. Reference ids are split between
 * non-nullable ints, which read 0 when unset, and nullable ints, which can hold null.
 */
using System.ComponentModel.DataAnnotations;

namespace Common.Insert.DB.V173
{
    public partial class kh__Kontrahent
    {
        /// <summary>
        /// Defaults to 0 until set; nothing here assigns or checks it.
        /// </summary>
        public int kh_Id { get; set; }

        public string kh_PESEL { get; set; }

        /// <summary>
        /// RequiredAttribute fails validation for null, empty and, by default, whitespace-only
        /// strings. It is checked only when something runs DataAnnotations validation, not by the
        /// setter.
        /// </summary>
        [Required]
        public string kh_Symbol { get; set; }

        public string kh_REGON { get; set; }

        public int kh_EwVATZakRodzaj { get; set; }

        public int kh_EwVATZakSposobOdliczenia { get; set; }

        public int kh_IdGrupa { get; set; }

        public string kh_WWW { get; set; }

        public string kh_EMail { get; set; }

        public string kh_NrAnalitykaD { get; set; }

        public string kh_NrAnalitykaO { get; set; }

        public bool kh_OdbDet { get; set; }

        public string kh_Kontakt { get; set; }

        public string kh_NrDowodu { get; set; }

        public string kh_OrganWyd { get; set; }

        public string kh_PrefKontakt { get; set; }

        public string kh_Uwagi { get; set; }

        public string kh_Komunikat { get; set; }

        public string kh_Pole1 { get; set; }

        public string kh_Pole2 { get; set; }

        public string kh_Pole3 { get; set; }

        public string kh_Pole4 { get; set; }

        public string kh_Pole5 { get; set; }

        public string kh_Pole6 { get; set; }

        public string kh_Pole7 { get; set; }

        public string kh_Pole8 { get; set; }

        public string kh_Pracownik { get; set; }

        public string kh_OpisOperacji { get; set; }

        public string kh_GaduGadu { get; set; }

        public string kh_Skype { get; set; }

        public string kh_Powitanie { get; set; }

        public string kh_Imie { get; set; }

        public string kh_Nazwisko { get; set; }

        /// <summary>
        /// The four nullable VAT ids can be null, unlike kh_IdGrupa and kh_Rodzaj, which read 0
        /// when unset.
        /// </summary>
        public int? kh_IdEwVATSpKateg { get; set; }

        public int? kh_IdEwVATSp { get; set; }

        public int? kh_IdEwVATZakKateg { get; set; }

        public int? kh_IdEwVATZak { get; set; }

        public int kh_Rodzaj { get; set; }

        public bool kh_PlatOdroczone { get; set; }

        public int? kh_IdKategoriaKH { get; set; }

        public int? kh_IdRabat { get; set; }

        /// <summary>
        /// The five percentage fields are separate decimals; nothing here keeps them summing to any
        /// total.
        /// </summary>
        public decimal kh_ProcGotowka { get; set; }

        public decimal kh_ProcKarta { get; set; }

        public decimal kh_ProcKredyt { get; set; }

        public decimal kh_ProcPrzelew { get; set; }

        public decimal kh_ProcPozostalo { get; set; }
    }
}

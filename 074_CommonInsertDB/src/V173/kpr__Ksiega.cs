/*
 * Carries kpr_ columns as plain properties: a date, nullable kpr_IdKategorii and kpr_IdKh links,
 * text fields and seven decimal amount columns.
 */
using System;

namespace Common.Insert.DB.V173
{
    public partial class kpr__Ksiega
    {
        /// <summary>
        /// A non-nullable DateTime, so it reads DateTime.MinValue when not set.
        /// </summary>
        public DateTime kpr_DataZdarzenia { get; set; }

        public int? kpr_IdKategorii { get; set; }

        public int kpr_Id { get; set; }

        public int? kpr_IdKh { get; set; }

        public string kpr_NrDokumentu { get; set; }

        public string kpr_NazwaKh { get; set; }

        public string kpr_NIPKh { get; set; }

        public decimal kpr_KolPrzychSpTowUsl { get; set; }

        public decimal kpr_KolPrzychPozostale { get; set; }

        public decimal kpr_KolZakTowarow { get; set; }

        public decimal kpr_KolZakKosztyUbocz { get; set; }

        public decimal kpr_KolWydReprRekl { get; set; }

        public decimal kpr_KolWydWynagr { get; set; }

        public decimal kpr_KolInne { get; set; }
    }
}

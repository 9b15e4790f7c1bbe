/*
 * Models one bank statement line with its dates, counterparty, title and reference texts. Its
 * amount is held as either a credit (KwotaUznania) or a debit (KwotaObciazenia), and Kwota reads
 * or writes whichever one applies.
 */
using System;

namespace Common.Scan.Classes
{
    public class PozycjaWyciagu
    {
        public int? Id { get; set; } = null;
        public DateTime? DataOperacji { get; set; }
        public DateTime DataKsiegowania { get; set; }
        public string TypOperacji { get; set; } = "";
        public string NazwaKontrahenta { get; set; } = "";
        public string TytulOperacji { get; set; } = "";
        public string NrKontaKontrahenta { get; set; } = "";
        public string NrReference { get; set; } = "";
        /// <summary>
        /// Z ujemna kwota
        /// </summary>
        public decimal Kwota
        {
            get
            {
                // Returns the credit when it is set, else the debit; if both are null, reading
                // Value throws InvalidOperationException.
                return KwotaUznania ?? KwotaObciazenia.Value;
            }
            set
            {
                // Only strictly positive amounts become credits, so zero and negatives go to the
                // debit. For example, Kwota = -50 sets KwotaObciazenia to -50 and clears
                // KwotaUznania, and reading Kwota then gives -50.
                if (value > 0)
                {
                    KwotaUznania = value;
                    KwotaObciazenia = null;
                }
                else
                {
                    KwotaObciazenia = value;
                    KwotaUznania = null;
                }
            }
        }
        public decimal? KwotaUznania { get; set; }

        /// <summary>
        /// Ze znakiem ujemnym
        /// </summary>
        public decimal? KwotaObciazenia { get; set; }
        public decimal? KwotaPo { get; set; }
        public bool Warning { get; set; }
    }
}

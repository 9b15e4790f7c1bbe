/*
 * One KB entry, implementing IAddedObject. It holds the amount and the settled part, the
 * settlement state, the party, bank account, descriptions, document numbers and dates.
 */
using System;
using Common.Enums;
using Meltalix.Data.Interfaces;

namespace Meltalix.Data.Items
{
    public class ZapisKBItem : IAddedObject
    {
        public int ID { get; set; }

        public int PodmiotId { get; set; }

        public decimal Kwota { get; set; }

        public decimal KwotaRozliczona { get; set; }

        /// <summary>
        /// New entries start as Czesciowo until a caller sets another state.
        /// </summary>
        public ZapisKBRozliczono Rozliczono { get; set; } = ZapisKBRozliczono.Czesciowo;

        public KontrahentItem Podmiot { get; set; }

        private string typ_dokumentu = string.Empty;

        public string Opis { get; set; } = string.Empty;

        public string RachunekBankowy { get; set; } = string.Empty;

        /// <summary>
        /// Starts at -1, as does KategoriaID.
        /// </summary>
        public int IdRaportKB { get; set; } = -1;

        /// <summary>
        /// Numer dokumentu
        /// </summary>
        public string Numer { get; set; } = string.Empty;

        /// <summary>
        /// Starts at DateTime.MinValue, while Termin uses null when no date is set.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Termin płatności zapisu
        /// </summary>
        public DateTime? Termin { get; set; }

        public string TypDokumentu
        {
            // Stored as given and upper-cased on each read using the current culture; assigning
            // null makes the getter throw.
            get { return this.typ_dokumentu.ToUpper(); }
            set { typ_dokumentu = value; }
        }

        public string NumerObcy { get; set; } = string.Empty;

        public int KategoriaID { get; set; } = -1;


        /// <summary>
        /// Czy rozliczyc KB
        /// </summary>
        public bool Rozlicz { get; set; }


        public string NumerDokKasowego { get; set; } = string.Empty;

        public string KodDok { get; set; } = string.Empty;
    }
}

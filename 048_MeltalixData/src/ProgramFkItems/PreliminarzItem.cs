/*
 * One invoice entry of a payment schedule: its event and document IDs, the counterparty's identity
 * and contacts, the net, VAT, total and remaining amounts, and its dates.
 */
using System;

namespace Meltalix.Data.ProgramFkItems
{
    public class PreliminarzItem
    {

        public int ZdarzenieId { get; set; }

        public int DokumentId { get; set; }

        public string NumerFaktury { get; set; } = string.Empty;

        public DateTime TerminPlatnosci { get; set; }

        public int PoTerminie { get; set; }

        public int PodmiotID { get; set; }

        public string PodmiotNazwa { get; set; } = string.Empty;

        public string PodmiotKod { get; set; } = string.Empty;

        public string PodmiotEmail { get; set; } = string.Empty;

        public string PodmiotTelefon { get; set; } = string.Empty;

        public decimal KwotaNetto { get; set; }

        public decimal KwotaVat { get; set; }

        public decimal KwotaFakury { get; set; }

        public decimal KwotaPozostalo { get; set; }

        public string PodmiotNip { get; set; } = string.Empty;

        public string Opiekun { get; set; } = string.Empty;

        public DateTime DataWystawienia { get; set; }

        /// <summary>
        /// True only when PoTerminie is positive, e.g. 3 gives true while 0 or -2 give false.
        /// </summary>
        public bool PlatnoscWymagana
        {
            get
            {
                return PoTerminie > 0;
            }
        }
    }
}

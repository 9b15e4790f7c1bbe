/*
 * Describes one register row: document number, counterparty fields, dates, Netto and Vat, and a
 * net split across Netto23 to NettoNP.
 */
using Common.Enums;
using System;

namespace Meltalix.Data.Items
{
    public class JpkRowItem
    {
        public string NumerDokumentu { get; set; } = string.Empty;
        public string NazwaKontahenta { get; set; } = string.Empty;
        public string NipKontrahenta { get; set; } = string.Empty;
        public string KrajKontrahent { get; set; } = string.Empty;
        public string KodyJpk { get; set; } = string.Empty;

        /// <summary>
        /// TypRejestru must be given at construction, since there is no parameterless constructor.
        /// </summary>
        public JpkRowItem(TypRejestru typRejestru)
        {
            TypRejestru = typRejestru;
        }

        public TypRejestru TypRejestru { get; set; }

        public DateTime DataZakupu { get; set; }
        public DateTime? DataWplywu { get; set; }

        public decimal Netto { get; set; }
        public decimal Vat { get; set; }
        /// <summary>
        /// Computed on each read and never stored: Netto 100.00 with Vat 23.00 gives 123.00.
        /// </summary>
        public decimal Brutto { get { return Netto + Vat; } }
        public decimal Netto23 { get; set; }
        public decimal Netto8 { get; set; }
        public decimal Netto5 { get; set; }
        public decimal Netto0 { get; set; }
        public decimal NettoZW { get; set; }
        public decimal NettoNP { get; set; }

        public override string ToString()
        {
            // For example, "FV/1 [Firma - 1234567890]".
            return NumerDokumentu + " [" + NazwaKontahenta + " - " + NipKontrahenta + "]";
        }
    }

}

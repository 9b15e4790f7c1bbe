/*
 * One invoice in a collection run. Id keys its SchematWindFakturaFk row, DokumentId must parse as
 * an int when logged, FkId identifies the document for printing, and the amounts and dates feed
 * the panel upload and the client's total.
 */
using Meltalix.Business.Attributes;
using System;

namespace TelteVia.Analizer.Items
{
    public class FakturaWindykacjaItem : IWindykacjaItem
    {
        public int Id { get; set; }
        public string DokumentId { get; set; } = string.Empty;
        public string NumerFvat { get; set; } = string.Empty;
        public string FkId { get; set; } = string.Empty;

        public DateTime DataWystawienia { get; set; }
        public DateTime TerminPlatnosci { get; set; }

        public decimal KwotaNetto { get; set; }
        public decimal KwotaVat { get; set; }
        public decimal KwotaBrutto { get; set; }

        /// <summary>
        /// Used as the line text of {ListaFaktur}: the number, the gross amount in currency format,
        /// and the due date as day-month-year.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}, termin płatn.: {2}", NumerFvat, KwotaBrutto.ToString("c2"), TerminPlatnosci.ToString("dd-MM-yyyy"));
        }
    }
}

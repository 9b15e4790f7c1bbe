/*
 * One client with the invoices handed to a stage action. The marked properties fill the
 * {NazwaKnt}, {NIPKnt}, {RazemBrutto} and {ListaFaktur} placeholders through ItemDescHelper, and
 * Email and Telefon select the recipients.
 */
using Meltalix.Business.Attributes;
using System.Collections.Generic;
using System.Linq;

namespace TelteVia.Analizer.Items
{
    public class PodmiotWindykacjaItem
    {
        public int KntID { get; set; }
        public string KntKod { get; set; } = string.Empty;

        [ItemDesc("{NazwaKnt}")]
        public string Nazwa { get; set; } = string.Empty;
        [ItemDesc("{NIPKnt}")]
        public string NIP { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Telefon { get; set; } = string.Empty;

        [ItemDesc("{RazemBrutto}")]
        public decimal RazemBrutto
        {
            // Computed on each read: invoices of 100 and 250.50 gross give 350.50, and a null list
            // gives zero.
            get
            {
                if (Faktury != null)
                    return Faktury.Sum(q => q.KwotaBrutto);
                return decimal.Zero;
            }
        }

        [ItemDesc("{ListaFaktur}")]
        public IList<FakturaWindykacjaItem> Faktury { get; set; } = new List<FakturaWindykacjaItem>();
    }
}

/*
 * Builds VAT register entries from Symfonia sales or purchase documents. Versioned subclasses read
 * the document header and fill a RejestrVatItem in GetRejestrVatItem. They then pass each amount
 * group through AddPozycja, which maps the Symfonia rate to a StawkiVAT value before adding the
 * position. KontrahentItem is not read from the record; the caller assigns it after LoadData by
 * matching KontrahentId.
 */
using Common.Enums;
using Common.Migrations.Symfonia;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System.Linq;

namespace Common.Migrations.RvatConverters.Symfonia2Optima
{
    public class SymfoniaDokumentSprzedazyCore : SymfoniaItemCore
    {
        /// <summary>
        /// numer unikalny dokumentu
        /// </summary>
        [SymfoniaElement("id")]
        public int ID { get; set; }

        /// <summary>
        /// obiekt kontrahenta
        /// </summary>
        public KontrahentItem KontrahentItem { get; set; }

        /// <summary>
        /// numer unikalny kontrahenta z symfonii
        /// </summary>
        public int KontrahentId { get; set; } = -1;

        public SymfoniaDokumentSprzedazyCore(string[] lines)
            : base(lines)
        {
        }

        /// <summary>
        /// The base version returns an empty register with no positions, so a subclass must
        /// override this to carry over any document data.
        /// </summary>
        public virtual RejestrVatItem GetRejestrVatItem(IProgramFKClass program)
        {
            RejestrVatItem r = new RejestrVatItem();
            return r;
        }

        protected void AddPozycja(IProgramFKClass program, RejestrVatItem r, decimal netto, decimal vat, decimal brutto, decimal stawka_vat)
        {
            // A group with zero net amount is skipped, so unused rate groups in the record add no
            // empty positions.
            if (netto == 0M)
                return;

            // The rate is looked up by exact numeric value among the program's VAT rate names. If
            // no name has that value, nothing is added for this group.
            StawkaVat stawka_symfonia = program.NazwyStawekVat.FirstOrDefault(a => a.Wartosc == stawka_vat);
            if (stawka_symfonia != null)
            {
                //ustalenie docelowego vat
                StawkiVAT stawka = StawkiVAT.Stawka23;
                // Names not listed here keep the default Stawka23. For the percentage names, the
                // rate value is truncated to an integer and cast, so a value of 8 becomes
                // (StawkiVAT)8.
                switch (stawka_symfonia.Nazwa)
                {
                    case "23.00 %":
                    case "8.00 %":
                    case "5.00 %":
                    case "0.00 %":
                        stawka = (StawkiVAT)System.Convert.ToInt32(stawka_symfonia.Wartosc);
                        break;
                    case "NP":
                        stawka = StawkiVAT.NP;
                        break;
                    case "ZW":
                        stawka = StawkiVAT.ZW;
                        break;
                }

                // The program's rate ID is passed along with the mapped StawkiVAT value.
                r.AddPozycja(netto, vat, brutto, System.Convert.ToInt32(stawka_symfonia.ID),stawka);
            }
        }
    }
}

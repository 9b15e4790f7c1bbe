/*
 * Holds one VAT register entry: party, dates, document data, VAT lines and payments. Lines are
 * added through AddPozycja, and the three Razem totals are summed from Pozycje on every read, so
 * they follow each added line without extra bookkeeping. Wartosc is set on its own and is not
 * derived from the lines.
 */
using Common.FK.Items;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Enova.Logic.Classes
{
    public class RejestrVatEnovaItem : RejestrVatBase
    {
        public int ID { get; set; }

        public KontrahentEnovaItem Podmiot { get; set; }
        /// <summary>
        /// Starts as an empty list so AddPozycja and the totals work at once; setting it to null
        /// makes both throw.
        /// </summary>
        public List<PozycjaVatEnova> Pozycje { get; set; } = new List<PozycjaVatEnova>();
        public List<PlatnoscItem> Platnosci { get; set; } = new List<PlatnoscItem>();

        public DateTime DataWplywu { get; set; }
        public DateTime DataOperacji { get; set; }
        public DateTime DataEwidencji { get; set; }
        public DateTime DataWystawienia { get; set; }
        public string Dokument { get; set; }
        public DaneIdKodClass DefinicjaDokumentu { get; set; }


        public DateTime DataZaewidencjonowania { get; set; }

        public DaneClass RodzajPodmiotu { get; set; }
        public DaneClass StatusPodmiotu { get; set; }


        public string KorektaNumer { get; set; }
        public RejestrVatEnovaItem KorektaDo { get; set; }


        public string Opis { get; set; } = string.Empty;
        public string NumerDodatkowy { get; set; } = string.Empty;

        /// <summary>
        /// A new entry reads PodlegaVAT as true until it is set otherwise.
        /// </summary>
        private bool podlega_vat = true;

        /// <summary>
        /// The new modifier hides the base member, so code that holds this object as RejestrVatBase
        /// reads the base property and not this field.
        /// </summary>
        public new bool PodlegaVAT
        {
            get
            {
                return podlega_vat;
            }
            set
            {
                podlega_vat = value;
            }
        }

        public DaneIdKodClass DefinicjaPowstaniaObowiazku { get; set; }

        /// <summary>
        /// For example, lines with netto 100 and 50 give 150, and an empty list gives 0.
        /// </summary>
        public decimal RazemNetto { get { return Pozycje.Sum(x => x.KwotaNetto); } }
        public decimal RazemVat { get { return Pozycje.Sum(x => x.KwotaVat); } }
        public decimal RazemBrutto { get { return Pozycje.Sum(x => x.KwotaBrutto); } }

        public decimal Wartosc { get; set; }

        public int Grupa { get; set; }

        /// <summary>
        /// The rate list comes from enova.NazwyStawekVat, so enova must not be null.
        /// </summary>
        public void AddPozycja(EnovaClass enova, decimal netto, decimal vat, decimal brutto, int id_stawki)
        {
            // The object initializer runs after the constructor, so id_stawki replaces the default
            // IdStawka of 10. The rate is set first, so the amounts are not recalculated from another rate.
            var new_pozycja = new PozycjaVatEnova(enova.NazwyStawekVat) { IdStawka = id_stawki, KwotaNetto = netto, KwotaVat = vat, KwotaBrutto = brutto };
            this.Pozycje.Add(new_pozycja);
        }
    }
}

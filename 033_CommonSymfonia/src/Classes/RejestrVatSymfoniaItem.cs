/*
 * Represents one VAT register entry: document dates, currency and exchange-rate details, the
 * contractor, its VAT lines and its account postings. The net, VAT and gross totals are summed
 * from the lines in Pozycje each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meltalix.Data.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Data.ProgramFkItems;

namespace Common.Symfonia.Classes
{
    public class RejestrVatSymfoniaItem : RejestrVatBase, IRejestrVat, IAddedObject
    {      
        /// <summary>
        /// Backing value for RazemBrutto, returned only while Pozycje is null.
        /// </summary>
        decimal brutto = 0;
        public int ID { get; set; }
        public int NrEwidencji { get; set; }
        public string RejestrSkrot { get; set; }
        public int Wzorzec { get; set; }
        public string Waluta { get; set; }
        public decimal Kurs { get; set; }
        public int? TabelaKursu { get; set; }
        public DateTime DataKursu { get; internal set; }
        public KontrahentItem Podmiot { get; set; }
        public string Tresc { get; set; }
        public DateTime DataWprowadzenia { get; set; }
        public DateTime DataDokumentu { get; set; }
        public DateTime DataOperacjiGosp { get; set; }
        public DateTime DataWplywu { get; set; }
        public DateTime TerminPlatnosci { get; set; }
        public DateTime Okres { get; set; }

        public List<PozycjaVatFiK> Pozycje { get; set; }

        public List<KontoItem> Konta { get; set; }

        /// <summary>
        /// Starts with empty lists, so before any line is added the totals read 0 rather than
        /// failing.
        /// </summary>
        public RejestrVatSymfoniaItem()
        {
            Pozycje = new List<PozycjaVatFiK>();
            Konta = new List<KontoItem>();
            KodyJpkVat = new List<KodJPKVatItem>();
        }

        public decimal RazemNetto
        {
            get
            {
                // A null list counts as no lines and gives 0.
                if (Pozycje == null)
                {
                    return 0;
                }
                else
                {
                    return Pozycje.Sum(q => q.KwotaNetto);
                }
            }            
        }

        public decimal RazemVat
        {
            get
            {
                if (Pozycje == null)
                {
                    return 0;
                }
                else
                {
                    return Pozycje.Sum(q => q.KwotaVat);
                }
            }
        }

        /// <summary>
        /// While Pozycje is present, the getter sums the gross amounts again and overwrites the
        /// stored value, so a value that was set is returned only while Pozycje is null. For
        /// example, with lines of 40 and 50 gross, setting 100 still reads back as 90.
        /// </summary>
        public decimal RazemBrutto
        {
            get
            {
                if (Pozycje == null)
                {
                    return brutto;
                }
                brutto = Pozycje.Sum(q => q.KwotaBrutto);
                return brutto;
            }
            set
            {
                brutto = value;
            }
        }
    }
}

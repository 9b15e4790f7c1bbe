/*
 * Maps the Zapisy table, one posting line per row, and adds the unmapped Konto property, which
 * builds the account text from Synt and Poz1 to Poz5. Like Dokumenty, a row carries a database Id
 * plus a Guid Uid, and Dokument is a plain int column rather than a mapped reference. ZapisSave
 * derives from this class with no added members.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Zapis (dekret) dokumentu na koncie Synt-Poz1-...-Poz5.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "Zapisy")]
    public class Zapisy
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// Uid has no generator, so it stays Guid.Empty unless it is set before saving.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid Uid { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Dokument { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int RokId { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Pozycja { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int IdDlaRozliczen { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Rozbicie { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typopisu { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int TypRozb { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Strona { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Kwota { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Wkwota { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int ZapisRownolegly { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Automat { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int KontoRap { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Dataokr { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime DataZap { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Waluta { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Opis { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string NumerDok { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Synt { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Poz1 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Poz2 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Poz3 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Poz4 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Poz5 { get; set; }

        /// <summary>
        /// Tabela is nullable like its counterpart in Dokumenty, so a null is stored as NULL rather
        /// than as 0.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int? Tabela { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Kurs { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int NrRozbKP { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typkursu { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int PrzeksKR { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal KursEuro { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int ZapisVat { get; set; }

        /// <summary>
        /// Konto zapisu jako tekst: syntetyka na trzech cyfrach i kolejne niezerowe poziomy, np. 201-57.
        /// </summary>
        public virtual string Konto
        {
            // Konto has no mapping attribute, so NHibernate neither stores nor queries it; it is
            // recomputed from the six level columns on every read.
            get
            {
                // The "000" format pads Synt to at least three digits: 5 gives 005, and 1234 stays
                // 1234.
                var konto = string.Format("{0:000}", Synt);
                // Levels are taken in order from Poz1 to Poz5, so the parts come out from the top
                // level down.
                foreach (var poz in new[] { Poz1, Poz2, Poz3, Poz4, Poz5 })
                {
                    // A zero level is skipped rather than ending the text: Synt 5, Poz1 0 and Poz2
                    // 3 give 005-3, so the gap does not show.
                    if (poz != 0)
                    {
                        // Levels are appended without padding, so Synt 201 with Poz1 7 gives
                        // 201-7, not 201-007.
                        konto += "-" + poz;
                    }
                }
                // With all levels zero, the result is just the padded Synt, for example 201.
                return konto;
            }
        }
    }
}

/*
 * Maps the rozrachunki table, one settlement entry per row, with the identity key named id; most
 * property names are lowercase and map to columns of the same name. It holds the account as synt
 * and poz1 to poz5, as Zapisy does, but has no Konto helper. Amounts are decimal, and several come
 * in pairs, such as kwota with kwota_w and doRozlWal with doRozlZl.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Rozrachunek (transakcja) z zapisu dokumentu na koncie rozrachunkowym.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "rozrachunki")]
    public class rozrachunki
    {
        /// <summary>
        /// Id(Name = "id") names the lowercase property, so the attribute and the property must be
        /// renamed together.
        /// </summary>
        [NHibernate.Mapping.Attributes.Id(Name = "id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int id { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int transNoty { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime data { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime dataokr { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string dSymbol { get; set; }

        /// <summary>
        /// pozNum, dSymbol and dokRok are plain values; no mapped reference links this row to
        /// Dokumenty or Zapisy.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int pozNum { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal kwota { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int rodzaj { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal kwota_w { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string waluta { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal kurs { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int potencjalna { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int czyRozliczenie { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int dokRok { get; set; }

        /// <summary>
        /// dokId and idDokRozK are nullable, so a null is stored as NULL; test HasValue, since null
        /// is not equal to 0.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int? dokId { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int strona { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal sKurs { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal rozKurs { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal kursEuro { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int? idDokRozK { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Uwagi { get; set; }

        /// <summary>
        /// synt and poz1 to poz5 follow the same level layout as in Zapisy, so an account string
        /// like Zapisy.Konto has to be built from them separately.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int synt { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int poz1 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int poz2 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int poz3 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int poz4 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int poz5 { get; set; }

        /// <summary>
        /// kontrahent and kontrahentId are two separate int columns, and this class does not keep
        /// them equal.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int kontrahent { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int kontrahentId { get; set; }

        /// <summary>
        /// termin is the only nullable date here, so a null termin is stored as NULL, while
        /// dataods, datanoty and dataOstat always send a value, DateTime.MinValue if left unset.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? termin { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime dataods { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime datanoty { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime dataOstat { get; set; }

        /// <summary>
        /// procent is a decimal, unlike Stawka in RejVat, so it combines with kwota without a cast.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal procent { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int typOdsetek { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int rozliczona { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int ksRozlicz { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int ksRoznKurs { get; set; }

        /// <summary>
        /// doRozlWal and doRozlZl are stored values, not computed here from kwota or kwota_w, so
        /// whoever changes an amount also has to write these.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal doRozlWal { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal doRozlZl { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int orgStrona { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int zaliczka { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int zaksTransZal { get; set; }

        /// <summary>
        /// rokPrzeliczenia and miesPrzeliczenia are separate int columns rather than a date, so
        /// nothing here checks that the month falls between 1 and 12.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int rokPrzeliczenia { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int miesPrzeliczenia { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal kursOtwarcia { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal podstawaRKP { get; set; }
    }
}

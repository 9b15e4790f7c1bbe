/*
 * Maps the RejVat table, one VAT register line per row, and ties it to other data only through int
 * columns. DId and RokDok locate the document, while Def, Kontrahent and OkrDok also stay plain
 * ints. Amounts come as two decimal sets, Brutto, Netto and Vat plus their Waluta counterparts,
 * while Stawka is a double.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Pozycja rejestru VAT dokumentu (DId) w roku RokDok.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "RejVat")]
    public class RejVat
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Def { get; set; }

        /// <summary>
        /// Okres is the only nullable date, so a null is stored as NULL; Datadok and DataWS always
        /// send a value, DateTime.MinValue if left unset.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? Okres { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int RokDok { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int DId { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Kontrahent { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int OkrDok { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string NumerWl { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Datadok { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime DataWS { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Nip { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typabc { get; set; }

        /// <summary>
        /// Stawka is a double, so multiplying it by the decimal Netto needs an explicit cast, and
        /// the conversion can carry binary rounding into the result.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual double Stawka { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Brutto { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Netto { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Vat { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Dozaplaty { get; set; }

        /// <summary>
        /// The Waluta amounts sit beside the base amounts, and the mapping does not convert between
        /// the two sets.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal BruttoWaluta { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal NettoWaluta { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal VatWaluta { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int PozNum { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int sOczek { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Ue { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Usluga { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string AtrJpkV7 { get; set; }
    }
}

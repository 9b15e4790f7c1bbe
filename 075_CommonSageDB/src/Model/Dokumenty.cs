/*
 * Maps the Dokumenty table, one document header per row, through NHibernate attributes;
 * DokumentSave derives from it without adding members. A row carries both the database-assigned Id
 * and a Guid Uid, and RokId, Kontrahent, Danekh and Wzorzec are plain int columns, not mapped
 * references. Amounts are decimal. Each DateTime column is non-nullable, so a date that is never
 * assigned is written as DateTime.MinValue.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Nagłówek dokumentu księgowego.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "Dokumenty")]
    public class Dokumenty
    {
        /// <summary>
        /// Id comes from a database identity column, so NHibernate has to insert the row before the
        /// value is known.
        /// </summary>
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// Uid is a plain Guid column with no generator, so it stays Guid.Empty unless the caller
        /// assigns one before saving.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid Uid { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int RokId { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Zrodlo { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Skrot { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Numer { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Nazwa { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Tresc { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Datawpr { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Datadok { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Dataokr { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime DataOper { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Datawpl { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Kwota { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Wkwota { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal KwotaZRow { get; set; }

        /// <summary>
        /// Tabela is the only nullable value-type column here, so a null is stored as a database
        /// NULL rather than as 0.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int? Tabela { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typkursu { get; set; }

        /// <summary>
        /// Length = 250 only sizes the column in the mapping; nothing in this class trims or checks
        /// a longer string.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Waluta { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Kurs { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Sygnatura { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Kontrahent { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Danekh { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Nip { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Wzorzec { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string AtrJpkV7 { get; set; }
    }
}

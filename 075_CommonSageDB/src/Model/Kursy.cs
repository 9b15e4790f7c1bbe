/*
 * Maps the Kursy table: each row holds a Data, a Waluta code and two decimal rates, Zakup and
 * Sprz. The mapping sets no uniqueness on Data and Waluta, so a lookup by that pair may return
 * several rows.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Kurs waluty w tabeli kursów z dnia Data.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "Kursy")]
    public class Kursy
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Data { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Waluta { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Zakup { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal Sprz { get; set; }
    }
}

/*
 * Maps the DefRej table with NHibernate attributes: an identity key, a Nazwa of up to 250
 * characters and three numeric columns, with no associations.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Definicja rejestru VAT; Zs: 1 zakup, 2 sprzedaż.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "DefRej")]
    public class DefRej
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Nazwa { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Zs { get; set; }

        /// <summary>
        /// DefStawka is a double while the amounts elsewhere in this model are decimal, so mixing
        /// the two in arithmetic needs an explicit conversion.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual double DefStawka { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int DefAbc { get; set; }
    }
}

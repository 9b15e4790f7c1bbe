/*
 * Maps one DaneKh row through NHibernate attributes, which DbCore serializes into the mapping it
 * builds sessions and schema updates from. Every property is virtual because NHibernate proxies
 * override them.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Dane adresowe kontrahenta zapisane z dokumentem (dokument wskazuje wiersz przez Danekh).
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "DaneKh")]
    public class DaneKh
    {
        /// <summary>
        /// The identity generator lets the database assign Id on insert, and DbCore.Save then finds
        /// the new value in the object.
        /// </summary>
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// A non-nullable int, so kontrahent and baza default to 0 when not set.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int kontrahent { get; set; }

        /// <summary>
        /// Length 250 sets the column size when DbCore's schema update creates the column.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string nazwa { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string nip { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string miejscowosc { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string ulica { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string dom { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string lokal { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string kodPocztowy { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string poczta { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int baza { get; set; }
    }
}

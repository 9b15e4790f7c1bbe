/*
 * Maps one row of the DefDok table through NHibernate attributes; every column is a scalar
 * property, and RokId, Wzor, Rejestr and Zs are kept as plain int values rather than as mapped
 * references.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Definicja (typ) dokumentu w roku obrachunkowym.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "DefDok")]
    public class DefDok
    {
        /// <summary>
        /// The identity generator leaves Id for the database to assign, so it stays 0 until
        /// NHibernate inserts the row.
        /// </summary>
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int RokId { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Skrot { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Wzor { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Rejestr { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Zs { get; set; }
    }
}

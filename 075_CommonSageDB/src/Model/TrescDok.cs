/*
 * Maps TrescDok: each row pairs a document type Skrot with one Tresc text. Several rows may share
 * a Skrot, since nothing in the mapping makes it unique.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Treść (opis) dokumentu do wyboru dla typu dokumentu Skrot.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "TrescDok")]
    public class TrescDok
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Skrot { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Tresc { get; set; }
    }
}

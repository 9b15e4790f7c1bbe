/*
 * Maps STContacts with an identity Id, a Guid and a nullable MainPostOfficeAddress Guid; a null
 * there means no main postal address is set and is stored as NULL.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Kontakt: łączy kontrahenta (albo firmę) z jego adresami.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "STContacts")]
    public class STContacts
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid Guid { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid? MainPostOfficeAddress { get; set; }
    }
}

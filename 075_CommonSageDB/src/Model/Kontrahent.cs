/*
 * Maps the Kontrahent table with NHibernate attributes. Besides the identity Id it carries three
 * Guid columns, and ContactGuid is the same kind of value that OfficeAddresses and STTeleContacts
 * rows carry, which their summaries use to bind them to a contact.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Kontrahent firmy.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "Kontrahent")]
    public class Kontrahent
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// Guid is this row's own Guid, separate from ContactGuid; the STClassif summary ties its
        /// ElementId to this value.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid Guid { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Shortcut { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Name { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string NIP { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string REGON { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid ContactGuid { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool VATPayerActive { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid MainElement { get; set; }
    }
}

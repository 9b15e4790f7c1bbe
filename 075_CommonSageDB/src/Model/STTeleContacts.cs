/*
 * Maps STTeleContacts, which is joined to its owner only through the ContactGuid value. Each row
 * holds one Telephone1 and one Email1 string of up to 250 characters, and nothing in the mapping
 * limits a contact to a single row.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Telefony i e-maile kontaktu, wiązane przez ContactGuid.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "STTeleContacts")]
    public class STTeleContacts
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid ContactGuid { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Telephone1 { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Email1 { get; set; }
    }
}

/*
 * Maps the OfficeAddresses table, one postal address per row, with each address part stored as a
 * separate string of up to 250 characters. Rows are bound to a contact only through the
 * ContactGuid value, with no mapped reference, so several addresses can share one contact.
 * STContacts.MainPostOfficeAddress is a nullable Guid of the same type as this row's Guid column.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Adres kontaktu (firmy albo kontrahenta), wiązany przez ContactGuid.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "OfficeAddresses")]
    public class OfficeAddresses
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// Guid identifies the address itself, while ContactGuid is the owner's key, shared with
        /// Kontrahent, STCompanyData and STTeleContacts.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid Guid { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid ContactGuid { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Street { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string HouseNo { get; set; }

        /// <summary>
        /// HouseNo and ApartmentNo are strings, not numbers, so values with letters or slashes fit.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string ApartmentNo { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string PostCode { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Place { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string PostOffice { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Country { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string District { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Commune { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Province { get; set; }
    }
}

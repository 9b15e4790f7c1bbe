/*
 * Maps the STCompanyData table, which holds the company's own identity data, with ContactGuid as
 * the key shared by its address and phone rows. NIP and NIP_UE are separate 250-character strings
 * and Vies is a bool column. The mapping does not enforce a single row, so a reader expecting one
 * has to pick it.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Dane firmy (jeden wiersz): nazwa, NIP, REGON i kontakt z adresem.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "STCompanyData")]
    public class STCompanyData
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid ContactGuid { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string ShortName { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string NIP { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string NIP_UE { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Vies { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string REGON { get; set; }
    }
}

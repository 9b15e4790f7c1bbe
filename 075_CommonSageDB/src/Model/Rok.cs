/*
 * Maps the Rok table with RokId, not Id, as the identity key. Poczatek and Koniec bound the year,
 * and Katalog holds its name of up to 250 characters.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Rok obrachunkowy: katalog (nazwa) i zakres dat.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "Rok")]
    public class Rok
    {
        [NHibernate.Mapping.Attributes.Id(Name = "RokId")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int RokId { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Katalog { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Poczatek { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime Koniec { get; set; }
    }
}

/*
 * Maps a certificate record to the Certyfikaty table: holder name, creator, creation date, number,
 * a RepositoryType and an optional index. Its strings start empty rather than null.
 */
using System;
using Common.Enums;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "Certyfikaty")]
    public class Certyfikat : EntityCore
    {
        [Property(Length = 200)]
        public virtual string ImieNazwisko { get; set; } = string.Empty;
        [Property(Length = 100)]
        public virtual string Utworzyl { get; set; } = string.Empty;
        [Property]
        public virtual DateTime DataUtworzenia { get; set; }
        [Property(Length = 50)]
        public virtual string Numer { get; set; } = string.Empty;
        [Property]
        public virtual RepositoryType Typ { get; set; }
        [Property]
        public virtual int? Indeks { get; set; }
    }
}

/*
 * Maps the Waluty table to an identity Id and a Skrot code of up to 250 characters, with no other
 * columns.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Waluta.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "Waluty")]
    public class Waluty
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Skrot { get; set; }
    }
}

/*
 * Maps the IniFile table, one text setting per row; nothing in the mapping makes a Sekcja and
 * Klucz pair unique, so duplicate pairs are not prevented at this level.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Ustawienie programu zapisane w bazie (sekcja, klucz, napis).
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "IniFile")]
    public class IniFile
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Sekcja { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Klucz { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Napis { get; set; }
    }
}

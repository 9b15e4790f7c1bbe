/*
 * Maps a row of UZYTKOWNIK through NHibernate, exposes it as IUzytkownik, and gives a ToString
 * joining login and key.
 */
using NHibernate.Mapping.Attributes;
using Zeus.Logic.Interfaces;

namespace Platnik.DB.Entities
{
    [Class(Table = "UZYTKOWNIK")]
    public class Uzytkownik : IUzytkownik
    {
        /// <summary>
        /// No Column is given, so the key maps to a column named after the property, ID; the
        /// database assigns it on insert.
        /// </summary>
        [Id(Name = "ID")]
        [Generator(Class = "identity")]
        public virtual int ID { get; set; }

        [Property(Column = "LOGIN", Length = 14)]
        public virtual string Login { get; set; } = string.Empty;

        [Property(Column = "IMIE", Length = 30)]
        public virtual string Imie { get; set; } = string.Empty;

        [Property(Column = "NAZWISKO", Length = 30)]
        public virtual string Nazwisko { get; set; } = string.Empty;

        [Property(Column = "STATUS", Length = 1)]
        public virtual string Status { get; set; } = string.Empty;

        public override string ToString()
        {
            // For Login "abc" and ID 7 this gives "abc [7]"; an unsaved user shows [0].
            return $"{Login} [{ID}]";
        }
    }
}

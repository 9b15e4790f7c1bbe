/*
 * Maps a BLOKADA row that ties one Uzytkownik and one Platnik entity to a type, a level and a
 * computer name. Both references are required, so NHibernate rejects saving a row with either left
 * null.
 */
using NHibernate.Mapping.Attributes;

namespace Platnik.DB.Entities
{
    [Class(Table = "BLOKADA")]
    public class Blokada
    {
        [Id(Name = "ID"), Generator(Class = "identity")]
        public virtual int ID { get; set; }

        [ManyToOne(Column = "ID_UZYTKOWNIK", ClassType = typeof(Uzytkownik), NotNull = true)]
        public virtual Uzytkownik Uzytkownik { get; set; }

        [Property(Column = "TYP")]
        public virtual int Typ { get; set; }

        [ManyToOne(Column = "ID_PLATNIK",ClassType = typeof(Platnik), NotNull = true)]
        public virtual Platnik Platnik { get; set; }

        /// <summary>
        /// Starts empty, so a new row stores an empty string rather than null.
        /// </summary>
        [Property(Column = "KOMPUTER", Length = 64)]
        public virtual string Komputer { get; set; } = string.Empty;

        [Property(Column = "POZIOM")]
        public virtual int Poziom { get; set; }
    }
}

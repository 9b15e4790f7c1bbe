/*
 * Maps a short text template row that is classified by Typ and Rodzaj and has a name, a body of at
 * most 500 characters, an optional message title and a default flag.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "Szablony")]
    public class Szablony : EntityCore
    {
        /// <summary>
        /// Typ, Rodzaj and Nazwa are each limited to 30 characters and are required, so longer
        /// values fail at insert.
        /// </summary>
        [Property(NotNull = true, Length = 30)]
        public virtual string Typ { get; set; }

        [Property(NotNull = true, Length = 30)]
        public virtual string Rodzaj { get; set; }

        [Property(NotNull = true, Length = 30)]
        public virtual string Nazwa { get; set; }

        [Property(NotNull = true, Length = 500)]
        public virtual string Tresc { get; set; }

        [Property(Length = 150)]
        public virtual string TytulMsg { get; set; }

        [Property]
        public virtual bool Domyslny { get; set; }
    }
}

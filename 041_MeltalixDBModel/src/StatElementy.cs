/*
 * Maps one statistics element row: a kind label (Rodzaj) with a count (Ilosc), tied to its parent
 * Statystyki row through the IdStat column.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "StatElementy")]
    public class StatElementy : EntityCore
    {
        /// <summary>
        /// IdStat is also the key column of the parent's StatElementy bag, so both sides refer to
        /// the same column.
        /// </summary>
        [ManyToOne(Column = "IdStat", ClassType = typeof(Statystyki))]
        public virtual Statystyki Statystyki { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Rodzaj { get; set; }

        [Property(NotNull = true)]
        public virtual int Ilosc { get; set; }
    }
}

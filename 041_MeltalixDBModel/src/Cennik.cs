using System;
using System.Collections.Generic;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    /// <summary>
    /// Price list entry; the constructor starts the collection empty so callers can add to it
    /// before the entity is loaded.
    /// </summary>
    [Class(Table = "Cennik")]
    public class Cennik : EntityCore
    {
        public Cennik()
        {
            RejestrCzynnosciKnt = new List<RejestrCzynnosciKnt>();
        }

        [Property(Length = 150, NotNull = true)]
        public virtual string Nazwa { get; set; }
        [Property(NotNull = true)]
        public virtual int JednMiary { get; set; }
        [Property(NotNull = true)]
        public virtual decimal Wartosc { get; set; }
        [Property(NotNull = true)]
        public virtual bool Aktywne { get; set; }
        [Property(NotNull = true)]
        public virtual int Typ { get; set; }

        [Property]
        public virtual int? CennikFkId { get; set; }

        [Property]
        public virtual string CennikFkKod { get; set; } = string.Empty;
        /// <summary>
        /// Keyed on ID_Cennik, the same column as the Cennik relation. Cascade none means
        /// saving or deleting a price entry leaves these rows alone; extra lazy allows Count
        /// without loading everything.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.Extra, Cascade = "none")]
        [Key(1, Column = "ID_Cennik", ForeignKey = "FK_RejestrCzynnosciKnt_Cennik")]
        [OneToMany(2, ClassType = typeof(RejestrCzynnosciKnt))]
        public virtual IList<RejestrCzynnosciKnt> RejestrCzynnosciKnt { get; set; }
    }
}

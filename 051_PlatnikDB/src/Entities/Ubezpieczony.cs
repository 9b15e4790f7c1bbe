/*
 * Maps UBEZPIECZONY rows, each owned by one Platnik through ID_PLATNIK, with status codes, user
 * and external ids, timestamps and two lazy child lists keyed by ID_UBEZPIECZONY.
 * Platnik.Ubezpieczeni reads these rows by the same key, and UbezpIdent points back here through
 * its own reference. Unlike Platnik, the one-letter codes are strings, and the dates use the
 * default mapping instead of DateTimeNoMs.
 */
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Platnik.DB.Entities
{
    [Class(Table = "UBEZPIECZONY")]
    public class Ubezpieczony
    {
        [Id(Name = "ID"), Generator(Class = "identity")]
        public virtual int ID { get; set; }

        /// <summary>
        /// Required: NHibernate rejects saving an Ubezpieczony without its Platnik.
        /// </summary>
        [ManyToOne(Column = "ID_PLATNIK",ClassType = typeof(Platnik), NotNull = true)]
        public virtual Platnik Platnik { get; set; }

        [Property(Column = "ATRYBUT_I")]
        public virtual int? AtrybutI { get; set; }

        [Property(Column = "ATRYBUT_II")]
        public virtual int? AtrybutIi { get; set; }

        [Property(Column = "STATUSWR", Length = 1)]
        public virtual string Statuswr { get; set; }

        [Property(Column = "STATUSPT", Length = 1)]
        public virtual string Statuspt { get; set; }

        [Property(Column = "ID_UZYTKOWNIK")]
        public virtual int? IdUzytkownik { get; set; }

        [Property(Column = "DATA_UTW")]
        public virtual DateTime? DataUtw { get; set; }

        [Property(Column = "INSERTTMP")]
        public virtual int? Inserttmp { get; set; }

        [Property(Column = "ID_PL_ZUS")]
        public virtual int? IdPlZus { get; set; }

        [Property(Column = "ID_UB_ZUS")]
        public virtual int? IdUbZus { get; set; }

        [Property(Column = "STATUS_POTW_W_ZUS", Length = 1)]
        public virtual string StatusPotwWZus { get; set; }

        [Property(Column = "ZNACZNIK_CZASU")]
        public virtual DateTime? ZnacznikCzasu { get; set; }

        [Property(Column = "DATA_POTW_W_ZUS")]
        public virtual DateTime? DataPotwWZus { get; set; }

        [Property(Column = "STATUS_WER_AUT", Length = 1)]
        public virtual string StatusWerAut { get; set; }

        [Property(Column = "SKROT_DANYCH", Length = 40)]
        public virtual string SkrotDanych { get; set; }

        /// <summary>
        /// Lazy, so reading this list needs the loading session still open. Subselect fills the
        /// lists of every Ubezpieczony from one query in a single extra select. Cascade none leaves
        /// saving these children to the caller.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Fetch = CollectionFetchMode.Subselect, Cascade = "none")]
        [Key(1, Column = "ID_UBEZPIECZONY")]
        [OneToMany(2, ClassType = typeof(UbezpZusrca))]
        public virtual IList<UbezpZusrca> UbezZusRCA { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Fetch = CollectionFetchMode.Subselect, Cascade = "none")]
        [Key(1, Column = "ID_UBEZPIECZONY")]
        [OneToMany(2, ClassType = typeof(UbezpIdent))]
        public virtual IList<UbezpIdent> UbezIdents { get; set; }
        /// <summary>
        /// New objects start with empty lists, so code can add to them before the first save
        /// without a null check.
        /// </summary>
        public Ubezpieczony()
        {
            UbezZusRCA = new List<UbezpZusrca>();
            UbezIdents = new List<UbezpIdent>();
        }
    }
}

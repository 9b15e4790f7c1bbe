/*
 * Maps one statistics record per user session or per period, with login and logout times, invoice
 * counts, time strings and a labour cost. It owns a lazy list of StatElementy rows that carry
 * per-kind counts. Most fields are nullable, so a record can be stored before all its figures are
 * known.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "Statystyki")]
    public class Statystyki : EntityCore
    {
        /// <summary>
        /// The column name is wrapped in square brackets because USER is a reserved word in SQL
        /// Server. The brackets make the generated SQL quote it.
        /// </summary>
        [Property(Column = "[User]", Length = 100)]
        public virtual string User { get; set; }

        [Property(Length = 300)]
        public virtual string Kontrahent { get; set; }

        [Property]
        public virtual DateTime? CzasLogowania { get; set; }

        [Property]
        public virtual DateTime? CzasWylogowania { get; set; }

        [Property]
        public virtual int? IloscFakturWprowadzonych { get; set; }

        [Property]
        public virtual int? IloscFakturPoprawionych { get; set; }

        [Property]
        public virtual int? IloscFakturDoWpr { get; set; }

        /// <summary>
        /// The working time and the minimum and maximum times are kept as text, so no date or
        /// duration arithmetic happens in the database.
        /// </summary>
        [Property(Length = 50)]
        public virtual string EfektywnyCzasPracy { get; set; }

        [Property(Length = 20)]
        public virtual string CzasMin { get; set; }

        [Property(Length = 20)]
        public virtual string CzasMax { get; set; }

        [Property]
        public virtual TypStatystyk? Typ { get; set; }

        [Property]
        public virtual decimal KosztPracowniczy { get; set; }


        /// <summary>
        /// Cascade none means saving or deleting a Statystyki never saves or deletes its elements.
        /// Each StatElementy must be saved on its own with its Statystyki reference set, or the
        /// flush fails on a transient child.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "IdStat", ForeignKey = "FK_StatElementy_Statystyki")]
        [OneToMany(2, ClassType = typeof(StatElementy))]
        public virtual IList<StatElementy> StatElementy { get; set; }

        public Statystyki()
        {
            StatElementy = new List<StatElementy>();
        }
    }
}

/*
 * Maps the KlientOpiekunowie table, tying one Kontrahenci (KontrahentId) to one Users (UserId) for
 * a date range, with a Historyczny flag and a TypOpiekuna kind.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "KlientOpiekunowie")]
    public class KlientOpiekun : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KontrahentId")]
        public virtual Kontrahenci Klient { get; set; }


        [ManyToOne(ClassType = typeof(Users), Column = "UserId")]
        public virtual Users User { get; set; }

        
        [Property(NotNull = true)]
        public virtual DateTime DataPoczatkowa { get; set; }
        /// <summary>
        /// Starts at DateTime.MaxValue, so a new row has an open-ended range until an end date is
        /// set.
        /// </summary>
        [Property(NotNull = false)]
        public virtual DateTime DataKoncowa { get; set; } = DateTime.MaxValue;

        [Property(NotNull = true)]
        public virtual Boolean Historyczny { get; set; }
        

        [Property(NotNull = true)]
        public virtual TypOpiekuna TypOpiekuna { get; set; }
    }
}

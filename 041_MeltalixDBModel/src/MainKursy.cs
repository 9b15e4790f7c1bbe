/*
 * Maps a rates header row in MainKursy, with its date, Tabela and NrTabeli, that owns the
 * KursyWalut rows sharing its ID_MainKurs key.
 */
using Common.Functions;
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "MainKursy")]
    public class MainKursy : EntityCore
    {
        public MainKursy()
        {
            // Starts the collection empty so a new header never exposes null. NHibernate fills the
            // property with its own collection when it loads a row.
            KursyWalut = new List<KursyWalut>();
        }
        [Property(NotNull =true)]
        public virtual DateTime DataKursu { get; set; }
        [Property(NotNull =true, Length =2)]
        public virtual string Tabela { get; set; }
        [Property(NotNull =true, Length =50)]
        public virtual string NrTabeli { get; set; }
        /// <summary>
        /// The numbers 0, 1 and 2 fix the order of the generated mapping elements. Lazy False loads
        /// the rates together with the header. Cascade none means saving a MainKursy does not save
        /// its rates, so each rate must be saved separately.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.False, Cascade = "none")]
        [Key(1, Column = "ID_MainKurs", ForeignKey = "FK_KursyWalut_MainKursy")]
        [OneToMany(2, ClassType = typeof(KursyWalut))]
        public virtual IList<KursyWalut> KursyWalut { get; set; }
    }
}

/*
 * Maps a payment setting for a Kontrahenci over a DataOd–DataDo period. It holds a base Kwota,
 * three further decimal amounts, a LimitFaktur count and an optional PlatnoscKntTyp.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "PlatnosciKnt")]
    public class PlatnosciKnt : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "Id_Kontrahent")]
        public virtual Kontrahenci Kontrahenci { get; set; }
        [Property(NotNull = true)]
        public virtual DateTime DataOd { get; set; }
        [Property(NotNull = true)]
        public virtual DateTime DataDo { get; set; }
        [Property(NotNull = true)]
        public virtual decimal Kwota { get; set; }
        /// <summary>
        /// These decimals are non-nullable even without NotNull, so an unset value is saved as 0,
        /// never null.
        /// </summary>
        [Property]
        public virtual decimal KwotaEtat { get; set; }
        [Property]
        public virtual decimal KwotaZlecenie { get; set; }
        [Property]
        public virtual decimal KwotaFvatPonadLimit { get; set; }
        [Property(NotNull = true)]
        public virtual int LimitFaktur { get; set; }
        /// <summary>
        /// Nullable, and there is no initializer, so new rows save null here. The type can be named
        /// directly because no initializer refers to it.
        /// </summary>
        [Property]
        public virtual PlatnoscKntTyp? PlatnoscKntTyp { get; set; }
        public PlatnosciKnt()
        {
        }
    }
}

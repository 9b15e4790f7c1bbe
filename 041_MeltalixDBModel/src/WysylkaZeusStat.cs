/*
 * Maps table WysylkaZeusStats, one row of three required values: a total in seconds, a send date
 * and a count.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "WysylkaZeusStats")]
    public class WysylkaZeusStat : EntityCore
    {
        [Property(NotNull = true)]
        public virtual int TotalSeconds { get; set; }
        [Property(NotNull = true)]
        public virtual DateTime DataWysylki { get; set; }
        [Property(NotNull = true)]
        public virtual int IloscWyslanych { get; set; }
    }
}

/*
 * Maps an OptimaDane row with a Baza name and three nullable values. Any of them can stay null
 * when saved.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "OptimaDane")]
    public class OptimaDane : EntityCore
    {
        [Property(Length = 100)]
        public virtual string Baza { get; set; }
        [Property]
        public virtual int? Vat_ID { get; set; }
        [Property]
        public virtual bool? Poprawne { get; set; }
        [Property]
        public virtual int? Rodzaj { get; set; }

        public OptimaDane()
        {
        }
    }
}

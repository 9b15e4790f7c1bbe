/*
 * Maps table WynagrodzeniaPrac: a decimal amount for a required Users link over a date range whose
 * start DataOd is required and whose end DataDo may be null.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "WynagrodzeniaPrac")]
    public class WynagrodzeniePrac : EntityCore
    {
        [ManyToOne(ClassType = typeof(Users), Column = "UserId", NotNull = true)]
        public virtual Users User { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime DataOd { get; set; }

        [Property(NotNull = false)]
        public virtual DateTime? DataDo { get; set; }

        [Property(NotNull = true)]
        public virtual decimal Kwota { get; set; }
    }
}

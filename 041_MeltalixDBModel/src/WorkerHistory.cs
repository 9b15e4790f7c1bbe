/*
 * Maps table WorkerHistory, one row per run of a WorkerData joined through IDWorkerData, with a
 * start, an optional end and an error flag.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "WorkerHistory")]
    public class WorkerHistory : EntityCore
    {
        [ManyToOne(ClassType = typeof(WorkerData), Column = "IDWorkerData")]
        public virtual WorkerData WorkerData { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime RunDate { get; set; }

        [Property]
        public virtual DateTime? EndDate { get; set; }

        [Property]
        public virtual bool IsError { get; set; }
    }
}

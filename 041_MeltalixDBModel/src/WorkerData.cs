/*
 * Maps table WorkerData, one row per configured worker: its name, on/off state, a run frequency
 * given as a count plus a unit, a start time, the assembly and class names stored as text, audit
 * fields, the last run, and weekend and repeat switches. Its WorkerHistory list reads the
 * WorkerHistory rows that share the IDWorkerData key.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "WorkerData")]
    public class WorkerData : EntityCore
    {
        public WorkerData()
        {
            // An unsaved worker gets an empty list; for loaded workers NHibernate sets this
            // property to its own lazily loaded collection.
            this.WorkerHistory = new List<WorkerHistory>();
        }

        [Property(NotNull = true, Length = 100)]
        public virtual string Name { get; set; }

        [Property(NotNull = false, Length = 100)]
        public virtual string FrienldyName { get; set; }

        [Property(NotNull = true)]
        public virtual bool Active { get; set; }

        [Property(NotNull = true)]
        public virtual int Freq { get; set; }

        /// <summary>
        /// Unit for Freq; a new object starts with Dzien, though the column also accepts null.
        /// </summary>
        [Property]
        public virtual FreqType? FreqType { get; set; } = Common.Enums.FreqType.Dzien;

        [Property(NotNull = true)]
        public virtual long StartTime { get; set; }

        [Property(NotNull = true, Length = 150)]
        public virtual string AssemblyName { get; set; }

        [Property(NotNull = true, Length = 100)]
        public virtual string ClassName { get; set; }

        [Property(NotNull = true)]
        public virtual Nullable<DateTime> AddDate { get; set; }

        [Property(NotNull = true, Length = 100)]
        public virtual string UserAdd { get; set; }

        [Property(NotNull = false)]
        public virtual Nullable<DateTime> EditDate { get; set; }

        [Property(NotNull = true, Length = 100)]
        public virtual string EditUser { get; set; }

        [Property]
        public virtual Nullable<DateTime> LastRun { get; set; }

        [Property]
        public virtual bool RunWeekend { get; set; }

        /// <summary>
        /// Cascade none means saving or deleting a WorkerData leaves these rows alone; each
        /// WorkerHistory has to be saved on its own, and the list loads only when first read.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "IDWorkerData", ForeignKey = "FK_WorkerHistory_WorkerData")]
        [OneToMany(2, ClassType = typeof(WorkerHistory))]
        public virtual IList<WorkerHistory> WorkerHistory { get; set; }

        [Property(NotNull = false, Length = 100)]
        public virtual string UserFk { get; set; }

        [Property(NotNull = false, Length = 100)]
        public virtual string PassFk { get; set; }

        [Property]
        public virtual bool Repeat { get; set; }
    }
}

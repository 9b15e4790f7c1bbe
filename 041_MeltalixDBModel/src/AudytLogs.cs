/*
 * Maps one audit log entry to the AudytLogs table: a timestamped message with a document count,
 * optionally tied to a client through KontrahentID.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "AudytLogs")]
    public class AudytLogs : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KontrahentID")]
        public virtual Kontrahenci Kontrahenci { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime LogDate { get; set; }

        [Property(Length = 99999)]
        public virtual string Message { get; set; }

        [Property]
        public virtual int DocsCount { get; set; }
    }
}

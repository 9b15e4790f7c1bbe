/*
 * Logged error row in ErrorsLog with a date, file path, message and type number, optionally tied
 * to a Kontrahenci record and a Users record.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "ErrorsLog")]
    public class ErrorsLog : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
        public virtual Kontrahenci Kontrahenci { get; set; }

        [ManyToOne(ClassType = typeof(Users), Column = "CheckUser")]
        public virtual Users Users { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime ErrorDate { get; set; }

        [Property(NotNull = true, Length = 300)]
        public virtual string FilePath { get; set; }

        [Property(NotNull = true, Length = 999999)]
        public virtual string Message { get; set; }

        /// <summary>
        /// IsCheck is stored apart from the CheckUser link. The two are set independently, and
        /// nothing here ties one to the other.
        /// </summary>
        [Property(NotNull = true)]
        public virtual bool IsCheck { get; set; }

        [Property(NotNull = true)]
        public virtual int Type { get; set; }
    }
}

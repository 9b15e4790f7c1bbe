/*
 * Stored message in the EmailMessage table, optionally linked to a Users record through the UserId
 * column.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "EmailMessage")]
    public class EmailMessage : EntityCore
    {
        [ManyToOne(ClassType = typeof(Users), Column = "UserId")]
        public virtual Users Users { get; set; }
        
        /// <summary>
        /// Every property except Users is NotNull, and the strings have no default. Each one must
        /// be set before saving, or NHibernate rejects the entity as having a null in a not-null
        /// property.
        /// </summary>
        [Property(NotNull = true)]
        public virtual DateTime Date { get; set; }

        [Property(NotNull = true, Length = 100)]
        public virtual string Subject { get; set; }

        [Property(NotNull = true, Length = 100)]
        public virtual string SubjectDisplayText { get; set; }

        [Property(NotNull = true)]
        public virtual int Attachment { get; set; }

        /// <summary>
        /// Read is an int, like Attachment and Priority, not a bool. Its column name is written in
        /// square brackets in the mapping.
        /// </summary>
        [Property(NotNull = true, Column = "[Read]")]
        public virtual int Read { get; set; }

        [Property(NotNull = true)]
        public virtual int Priority { get; set; }

        [Property(NotNull = true)]
        public virtual bool IsReply { get; set; }
        
        [Property(NotNull = true)]
        public virtual bool IsUnread { get; set; }

        [Property(NotNull = true, Length = 200)]
        public virtual string Folder { get; set; }

        /// <summary>
        /// A length of 999999 makes Text and PlainText large text columns rather than short
        /// fixed-length ones.
        /// </summary>
        [Property(NotNull = true, Length = 999999)]
        public virtual string Text { get; set; }

        [Property(NotNull = true, Length = 999999)]
        public virtual string PlainText { get; set; }

        [Property(NotNull = true, Length = 200)]
        public virtual string EmailTo { get; set; }
    }
}

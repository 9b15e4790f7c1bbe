/*
 * One entry in EODToAccepts that links a Users record to an EODDocument and a DaneFaktury record,
 * and holds the accept flag, a note and the mail-sending state.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "EODToAccepts")]
    public class EODToAccept : EntityCore
    {
        [ManyToOne(ClassType = typeof(Users), Column = "UserId", ForeignKey = "FK_EODToAccept_User")]
        public virtual Users Uzytkownik { get; set; }

        [ManyToOne(ClassType = typeof(EODDocument), Column = "EODDocumentId", ForeignKey = "FK_EODToAccept_EODDocument")]
        public virtual EODDocument EODDocument { get; set; }

        [ManyToOne(ClassType = typeof(DaneFaktury), Column = "DaneFakturyId", ForeignKey = "FK_DaneFaktury_EODToAccept")]
        public virtual DaneFaktury DaneFaktury { get; set; }

        [Property]
        public virtual bool IsAccept { get; set; }

        [Property(Length = 200)]
        public virtual string Note { get; set; } = string.Empty;

        /// <summary>
        /// Null until a date is written. IsAccept and this date are separate columns, and nothing
        /// here keeps them in step.
        /// </summary>
        [Property]
        public virtual DateTime? DataAkceptacji { get; set; }

        [Property]
        public virtual bool IsSendMail { get; set; }

        [Property]
        public virtual DateTime? SendMailDate { get; set; }
    }
}

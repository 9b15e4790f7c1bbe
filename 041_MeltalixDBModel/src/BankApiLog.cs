/*
 * Maps one logged bank API call to the BankApiLog table. It stores the account number, timestamp,
 * URL, the requested period as two strings, a nullable success flag and a long message.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "BankApiLog")]
    public class BankApiLog : EntityCore
    {
        [Property]
        public virtual string AccountNumber { get; set; }

        [Property]
        public virtual DateTime CreatedOn { get; set; }

        [Property]
        public virtual string Url { get; set; }

        [Property]
        public virtual string PeriodFrom { get; set; }

        [Property]
        public virtual string PeriodTo { get; set; }

        [Property]
        public virtual bool? Success { get; set; }

        [Property(Length = 9999999)]
        public virtual string Message { get; set; }
    }
}

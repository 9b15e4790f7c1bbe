/*
 * Maps the BankList lookup table of banks. Unlike the other entities here, it implements IEntity
 * directly instead of deriving from EntityCore, and it is keyed by its string BankCode.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "BankList")]
    public class BankList : IEntity
    {
        /// <summary>
        /// The string BankCode itself is the primary key, not a numeric ID.
        /// </summary>
        [Id(Name = "BankCode")]
        public virtual string BankCode { get; set; }
        [Property]
        public virtual int BankNumber { get; set; }
        [Property(Length = 100)]
        public virtual string Name { get; set; }
        [Property(Length = 100)]
        public virtual string Name2 { get; set; }
        [Property(Length = 100)]
        public virtual string Country { get; set; }
        [Property(Length = 2)]
        public virtual string CountryCode { get; set; }
        [Property(Length = 100)]
        public virtual string City { get; set; }
    }
}

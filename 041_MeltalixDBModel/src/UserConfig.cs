/*
 * Maps one named configuration value for a user. The value text is required and can be very long,
 * and the row is linked through UserID, the key column of Users.UserConfig.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "UserConfig")]
    public class UserConfig : EntityCore
    {
        [ManyToOne(Column = "UserID", ClassType = typeof(Users))]
        public virtual Users Users { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Nazwa { get; set; }

        [Property(NotNull = true, Length = 9999999)]
        public virtual string Wartosc { get; set; }
    }
}

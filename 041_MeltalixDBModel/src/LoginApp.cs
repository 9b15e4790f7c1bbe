/*
 * Maps one login entry to the LoginApp table: the user through the IdUser column, login and logout
 * times, and an optional LoginType.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "LoginApp")]
    public class LoginApp : EntityCore
    {
        [ManyToOne(ClassType = typeof(Users), Column = "IdUser")]
        public virtual Users Users { get; set; }
        [Property(NotNull =true)]
        public virtual DateTime LoginTime { get; set; }
        [Property(NotNull = true)]
        public virtual DateTime LogoutTime { get; set; }
        [Property]
        public virtual LoginType? LoginType { get; set; }

        public LoginApp()
        {
            // The enum is named through its namespace because the property LoginType shares its
            // name. New rows start as Normal instead of null.
            LoginType = Meltalix.DB.LoginType.Normal;
        }
    }
}

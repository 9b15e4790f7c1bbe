/*
 * Maps a join row that links a user to a message through the Id_User and Id_Message columns, which
 * lets one message reach many users.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "UserMessage")]
    public class UserMessage : EntityCore
    {
        [ManyToOne(Column = "Id_User", ClassType = typeof(Users))]
        public virtual Users Users { get; set; }

        [ManyToOne(Column = "Id_Message", ClassType = typeof(Message))]
        public virtual Message Message { get; set; }
    }
}

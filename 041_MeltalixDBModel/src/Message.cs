/*
 * Maps a message row with Notes, Status and Priority. Its UserMessage rows are linked back through
 * the Id_Message column.
 */
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "Message")]
    public class Message : EntityCore
    {
        public Message()
        {
            // An empty list, so a new message has no recipients and no null collection.
            UserMessage = new List<UserMessage>();
        }
        [Property(NotNull =true, Length = 999999)]
        public virtual string Notes { get; set; }
        [Property(NotNull = true)]
        public virtual int Status { get; set; }
        [Property(NotNull =true)]
        public virtual int Priority { get; set; }
        /// <summary>
        /// Loaded together with the message. Cascade none means each UserMessage must be saved on
        /// its own.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.False, Cascade = "none")]
        [Key(1, Column = "Id_Message", ForeignKey = "FK_UserMessage_Message")]
        [OneToMany(2, ClassType = typeof(UserMessage))]
        public virtual IList<UserMessage> UserMessage { get; set; }
    }
}

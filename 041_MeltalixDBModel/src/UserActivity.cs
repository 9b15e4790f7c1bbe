/*
 * Maps a user activity interval with its start and end times, keyed by a plain integer user id
 * that is indexed for lookups by user.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "UserActivites")]
    public class UserActivity : EntityCore
    {
        [Property(NotNull = true, Length = 150, Index = "userActivity_userId_index")]
        public virtual int UserId { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime ActivityStart { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime ActivityEnd { get; set; }
    }
}

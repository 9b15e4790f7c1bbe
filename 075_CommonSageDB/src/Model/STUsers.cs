/*
 * Maps STUsers with an identity Id, a LoginName of up to 250 characters and a Hidden flag; hidden
 * rows are still returned by any query that does not filter on Hidden.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Użytkownik programu.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "STUsers")]
    public class STUsers
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string LoginName { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Hidden { get; set; }
    }
}

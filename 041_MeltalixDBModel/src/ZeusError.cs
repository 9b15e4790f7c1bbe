/*
 * Maps table ZeusErrors, an error entry with a time, a message and a file name.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "ZeusErrors")]
    public class ZeusError : EntityCore
    {
        /// <summary>
        /// Set to local time when the object is built; NHibernate overwrites it with the stored
        /// value on load.
        /// </summary>
        [Property(NotNull = true)]
        public virtual DateTime DataZdarzenia { get; set; } = DateTime.Now;

        [Property(Length = 300, NotNull = true)]
        public virtual string Message { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string FileName { get; set; } = string.Empty;
    }
}

/*
 * Maps a Resources row holding a required ResourceID, a separate UniqueID, an optional
 * ResourceName of up to 50 characters, a Color number, image bytes and one free-form custom field.
 */
using Microsoft.Win32;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(0, Table = "Resources")]
    public class Resources : EntityCore
    {
        [Property]
        public virtual Int32 UniqueID { get; set; }
        [Property(NotNull = true)]
        public virtual Int32 ResourceID { get; set; }
        [Property(NotNull = false, Length = 50)]
        public virtual string ResourceName { get; set; }
        [Property(NotNull = false)]
        public virtual int? Color { get; set; }
        /// <summary>
        /// A byte array maps to a binary column, and NULL leaves the image empty.
        /// </summary>
        [Property(NotNull = false)]
        public virtual byte[] Image { get; set; }
        [Property(NotNull = false)]
        public virtual String CustomField1 { get; set; }
    }
}

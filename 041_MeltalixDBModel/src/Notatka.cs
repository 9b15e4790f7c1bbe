/*
 * Maps a note attached to a Kontrahenci through the KlientId column. It holds a creation date,
 * title, content, author and an optional file name and path. The strings default to string.Empty,
 * so the NOT NULL Tytul, Content and Utworzyl columns accept an instance that was never filled in.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "Notatki")]
    public class Notatka : EntityCore
    {
        /// <summary>
        /// The link can be null, because NotNull is not declared on it.
        /// </summary>
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId")]
        public virtual Kontrahenci Kontrahent { get; set; }
        [Property(NotNull = true)]
        public virtual DateTime DataUtworzenia { get; set; }
        [Property(NotNull = true, Length = 300)]
        public virtual string Tytul { get; set; } = string.Empty;
        [Property(NotNull = true, Length = 999999)]
        public virtual string Content { get; set; } = string.Empty;
        [Property(NotNull = true, Length =100)]
        public virtual string Utworzyl { get; set; } = string.Empty;
        /// <summary>
        /// Only the name and path are stored here; the file contents are not part of this row.
        /// </summary>
        [Property(Length = 200)]
        public virtual string FileName { get; set; } = string.Empty;
        [Property(Length = 500)]
        public virtual string FilePath { get; set; } = string.Empty;

        public Notatka()
        {
        }
    }
}

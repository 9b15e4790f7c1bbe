/*
 * Maps a stored document template with a name, kind, description, creation time, serialized
 * content and a file path. The string fields start as empty strings, so a new template never holds
 * null text.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "SzablonyDokumentow")]
    public class SzablonDokumentu : EntityCore
    {
        [Property(Length = 50, NotNull = true)]
        public virtual string Nazwa { get; set; } = string.Empty;

        /// <summary>
        /// DataUtworzenia is a non-nullable DateTime with no initializer, so it must be set before
        /// saving. Otherwise it is stored as DateTime.MinValue.
        /// </summary>
        [Property]
        public virtual DateTime DataUtworzenia { get; set; }

        [Property(Length = 300)]
        public virtual string Opis { get; set; } = string.Empty;

        [Property]
        public virtual RodzajSzablonuDok RodzajSzablonuDok { get; set; }

        /// <summary>
        /// The very large length gives this column room for a whole serialized document object, not
        /// just a short text.
        /// </summary>
        [Property(Length = 999999)]
        public virtual string DokumentObject { get; set; } = string.Empty;

        [Property(Length = 500)]
        public virtual string SzablonFilePath { get; set; } = string.Empty;
    }
}

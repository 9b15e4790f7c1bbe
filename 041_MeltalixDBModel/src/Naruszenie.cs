/*
 * Maps one entry of the Naruszenia table: the user (UserId column), when it happened, whether and
 * when it was reported, a record count, and several long free-text fields. Strings start as
 * string.Empty, so the NOT NULL MiejsceNaruszenia column holds a value even when left unset.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "Naruszenia")]
    public class Naruszenie : EntityCore
    {
        /// <summary>
        /// Many-to-one link stored in the UserId column. It can be null, because NotNull is not
        /// declared.
        /// </summary>
        [ManyToOne(ClassType = typeof(Users), Column = "UserId")]
        public virtual Users User { get; set; }
        [Property(NotNull = true)]
        public virtual DateTime DataNaruszenia { get; set; }
        [Property]
        public virtual bool NaruszenieZgloszone { get; set; }
        /// <summary>
        /// Nullable, so no reporting date can be stored. Unlike this field, NaruszenieZgloszone is
        /// a plain bool and always saves true or false.
        /// </summary>
        [Property]
        public virtual DateTime? DataZgloszenia { get; set; }
        [Property]
        public virtual int LiczbaRekordow { get; set; }
        [Property(Length =100, NotNull = true)]
        public virtual string MiejsceNaruszenia { get; set; } = string.Empty;
        [Property(Length =100)]
        public virtual string MiejsceZgloszenia { get; set; } = string.Empty;
        /// <summary>
        /// Lengths of 50000 leave room for long descriptions. Kategoria is capped lower, at 3000.
        /// </summary>
        [Property(Length = 50000)]
        public virtual string PrzyczynyOpozZgl { get; set; } = string.Empty;
        [Property(Length = 50000)]
        public virtual string CharakterNaruszenia { get; set; } = string.Empty;
        [Property(Length = 3000)]
        public virtual string Kategoria { get; set; } = string.Empty;
        [Property(Length = 50000)]
        public virtual string Konsekwencje { get; set; } = string.Empty;
        [Property(Length = 50000)]
        public virtual string ZaradzenieNaruszen { get; set; } = string.Empty;

        public Naruszenie()
        {
        }
    }

}

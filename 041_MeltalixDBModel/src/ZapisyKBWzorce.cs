/*
 * Maps table ZapisyKBWzorce, a named pattern record with an encoding name, file extension,
 * one-character separator, pattern text, optional start line and date format string.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "ZapisyKBWzorce")]
    public class ZapisyKBWzorce : EntityCore
    {
        [Property(Length = 200)]
        public virtual string Nazwa { get; set; }

        [Property(Length = 100)]
        public virtual string Kodowanie { get; set; }

        [Property(Length = 20)]
        public virtual string RozszerzeniePliku { get; set; }

        [Property(Length = 1)]
        public virtual string Separator { get; set; }

        [Property(Length = 999999)]
        public virtual string Wzorzec { get; set; }

        /// <summary>
        /// Nullable, so leaving it unset stores null rather than 0; no property here has a default,
        /// so the strings also start as null.
        /// </summary>
        [Property]
        public virtual int? StartLinia { get; set; }

        [Property(Length = 50)]
        public virtual string FormatDaty { get; set; }
    }
}

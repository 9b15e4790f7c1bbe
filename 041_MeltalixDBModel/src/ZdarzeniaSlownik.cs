/*
 * Maps table ZdarzeniaSlownik, a dictionary entry with a name, validation and active switches, a
 * short code, a label id and Kolor text.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "ZdarzeniaSlownik")]
    public class ZdarzeniaSlownik : EntityCore
    {
        /// <summary>
        /// Every column here is NOT NULL and the strings have no defaults, so Nazwa, Skrot and
        /// Kolor must be set before saving.
        /// </summary>
        [Property(NotNull = true, Length = 150)]
        public virtual string Nazwa { get; set; }

        [Property(NotNull = true)]
        public virtual bool Walidacja { get; set; }

        [Property(NotNull = true)]
        public virtual bool Aktywne { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Skrot { get; set; }

        [Property(NotNull = true)]
        public virtual int LabelId { get; set; }

        [Property(NotNull = true, Length = 50)]
        public virtual string Kolor { get; set; }
    }
}

/*
 * Maps table WydrukiKadry, tying a Kontrahenci client through ClientId to a print type, id and
 * name.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "WydrukiKadry")]
    public class WydrukKadry : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "ClientId")]
        public virtual Kontrahenci Klient { get; set; }

        [Property(NotNull = true)]
        public virtual WydrukTyp WydrukTyp { get; set; }

        /// <summary>
        /// Both required columns have defaults, -1 here and empty for WydrukNazwa, so a new object
        /// can be saved without setting them.
        /// </summary>
        [Property(NotNull = true)]
        public virtual int WydrukId { get; set; } = -1;

        [Property(NotNull = true, Length = 500)]
        public virtual string WydrukNazwa { get; set; } = string.Empty;
    }
}

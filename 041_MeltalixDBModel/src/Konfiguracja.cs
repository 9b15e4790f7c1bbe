/*
 * Maps one Konfiguracja row: a Kod, a Nazwa, a large required Wartosc text and an optional UserID.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "Konfiguracja")]
    public class Konfiguracja : EntityCore
    {
        #region Properties

        [Property(NotNull = true, Length = 50)]
        public virtual string Kod { get; set; }
        [Property(NotNull = true, Length = 100)]
        public virtual string Nazwa { get; set; }
        [Property(NotNull = true, Length = 9999999)]
        public virtual string Wartosc { get; set; }
        /// <summary>
        /// A plain nullable int, not a mapped Users reference, so no join or foreign key is
        /// declared here.
        /// </summary>
        [Property]
        public virtual int? UserID { get; set; }

        #endregion
    }
}

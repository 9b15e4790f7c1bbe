/*
 * Maps one rate row of the KursyWalut table: a Waluta, its KodWaluty and a decimal Kurs, linked to
 * a MainKursy through the ID_MainKurs column.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "KursyWalut")]
    public class KursyWalut : EntityCore
    {
        [ManyToOne(ClassType = typeof(MainKursy), Column = "ID_MainKurs")]
        public virtual MainKursy MainKursy { get; set; }
        /// <summary>
        /// These columns are NOT NULL, but the strings have no default, so callers must set them
        /// before saving.
        /// </summary>
        [Property(NotNull = true, Length = 100)]
        public virtual string Waluta { get; set; }
        [Property(NotNull = true, Length = 50)]
        public virtual string KodWaluty { get; set; }
        [Property(NotNull = true)]
        public virtual decimal Kurs { get; set; }

        public KursyWalut()
        {
        }
    }
}

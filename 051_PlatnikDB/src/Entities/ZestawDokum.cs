/*
 * Maps a ZESTAW_DOKUM row that links one Zestaw to one Dokument. Both references are required and
 * lazily loaded, the key is a database identity, and the other columns are nullable.
 */
using NHibernate.Mapping.Attributes;

namespace Platnik.DB.Entities
{
    [Class(Table = "ZESTAW_DOKUM")]
    public class ZestawDokum
    {
        [Id(0, Name = "Id", Column = "ID")]
        [Generator(1, Class = "identity")]
        public virtual int Id { get; set; }
        [ManyToOne(Column = "ID_ZESTAW", NotNull = true, ClassType = typeof(Zestaw))]
        public virtual Zestaw Zestaw { get; set; }
        [ManyToOne(Column = "ID_DOKUMENT", NotNull = true, ClassType = typeof(Dokument))]
        public virtual Dokument Dokument { get; set; }
        [Property(Column = "STATUS", Length = 1)]
        public virtual string Status { get; set; }
        /// <summary>
        /// Nullable here, while Inserttmp on Zestaw and ZusDra is a non-nullable int.
        /// </summary>
        [Property(Column = "INSERTTMP")]
        public virtual int? Inserttmp { get; set; }
        [Property(Column = "NR_DOKUMENT")]
        public virtual int? NrDokument { get; set; }
        [Property(Column = "KOLEJNOSC")]
        public virtual int? Kolejnosc { get; set; }
    }
}

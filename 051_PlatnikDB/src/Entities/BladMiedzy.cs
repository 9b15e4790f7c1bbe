/*
 * Maps one BLAD_MIEDZY row for NHibernate through mapping attributes. The database assigns Id on
 * insert. IdPlatnik and IdZestaw are plain integer columns, not relations, so any lookup of the
 * rows they point to is left to the caller.
 */
using NHibernate.Mapping.Attributes;

namespace Platnik.DB.Entities
{
    [Class(Table = "BLAD_MIEDZY")]
    public class BladMiedzy
    {
        [Id(Name = "Id", Column = "ID"), Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [Property(Column = "ID_PLATNIK", NotNull = true)]
        public virtual int IdPlatnik { get; set; }

        [Property(Column = "ID_ZESTAW", NotNull = true)]
        public virtual int IdZestaw { get; set; }

        [Property(Column = "TYP", Length = 1)]
        public virtual string Typ { get; set; }

        [Property(Column = "NUMER")]
        public virtual int Numer { get; set; }

        [Property(Column = "KLASA")]
        public virtual int Klasa { get; set; }

        [Property(Column = "INSERT_TMP")]
        public virtual int InsertTmp { get; set; }
    }
}

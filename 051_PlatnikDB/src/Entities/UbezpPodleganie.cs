/*
 * Maps one row of the UBEZP_PODLEGANIE table to an object through NHibernate attribute mapping,
 * tying it to its Ubezpieczony by a foreign key. The class holds no logic: NHibernate fills and
 * saves it, and every member is virtual so the library can build proxies around it. Nullable
 * numeric and date columns map to nullable types, so a missing value reads back as null rather
 * than zero.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace Platnik.DB.Entities
{
    [Class(Table = "UBEZP_PODLEGANIE")]
    public class UbezpPodleganie
    {
        [Id(Column = "ID", Name = "Id")]
        [Generator(Class = "identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// NotNull means the owner must be set before saving; a null Ubezpieczony is rejected when
        /// the entity is saved.
        /// </summary>
        [ManyToOne(ClassType = typeof(Ubezpieczony), Column = "ID_UBEZPIECZONY", NotNull = true)]
        public virtual Ubezpieczony Ubezpieczony { get; set; }

        [Property(Column = "ID_PL_ZUS")]
        public virtual int? IdPlZus { get; set; }

        [Property(Column = "ID_UB_ZUS")]
        public virtual int? IdUbZus { get; set; }

        [Property(Column = "DATAOD")]
        public virtual DateTime? Dataod { get; set; }

        [Property(Column = "DATADO")]
        public virtual DateTime? Datado { get; set; }

        [Property(Column = "NUMER_SCHEMATU")]
        public virtual int? NumerSchematu { get; set; }

        [Property(Column = "TYP_DOK_WYREJ")]
        public virtual int? TypDokWyrej { get; set; }

        [Property(Column = "DATA_WYPELDOKWYREJ")]
        public virtual DateTime? DataWypeldokwyrej { get; set; }

        [Property(Column = "INSERTTMP")]
        public virtual int? Inserttmp { get; set; }

        [Property(Column = "ZWUA_V_DATAROZWYGSTPS")]
        public virtual DateTime? ZwuaVDatarozwygstps { get; set; }

        /// <summary>
        /// The text columns from here on start as empty strings, so a new instance writes empty
        /// text, not NULL, for any left unset; values loaded from the database replace these
        /// defaults.
        /// </summary>
        [Property(Column = "KODTYTUB", Length = 4)]
        public virtual string Kodtytub { get; set; } = string.Empty;

        [Property(Column = "PRDOEM", Length = 1)]
        public virtual string Prdoem { get; set; } = string.Empty;

        [Property(Column = "STNIEP", Length = 1)]
        public virtual string Stniep { get; set; } = string.Empty;

        [Property(Column = "EMER_PODLEGANIE", Length = 1)]
        public virtual string EmerPodleganie { get; set; } = string.Empty;

        [Property(Column = "RENT_PODLEGANIE", Length = 1)]
        public virtual string RentPodleganie { get; set; } = string.Empty;

        [Property(Column = "CHOR_PODLEGANIE", Length = 1)]
        public virtual string ChorPodleganie { get; set; } = string.Empty;

        [Property(Column = "WYP_PODLEGANIE", Length = 1)]
        public virtual string WypPodleganie { get; set; } = string.Empty;

        [Property(Column = "ZDROW_PODLEGANIE", Length = 1)]
        public virtual string ZdrowPodleganie { get; set; } = string.Empty;
    }
}

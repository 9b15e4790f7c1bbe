/*
 * Maps UBEZP_IDENT rows, each required to belong to one Ubezpieczony, with identifiers, names, a
 * birth date, status and block codes and several optional ids. Ubezpieczony.UbezIdents reads these
 * rows through the same ID_UBEZPIECZONY column. Extra ids such as IdUbezpieczonyScal and IdPlZus
 * are plain nullable integers, so NHibernate neither loads nor checks the rows they refer to.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Platnik.DB.Entities
{
    [Class(Table = "UBEZP_IDENT")]
    public class UbezpIdent
    {
        [Id(Name = "Id", Column = "ID"), Generator(Class ="identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// Loaded as an entity. NotNull makes NHibernate refuse to save an UbezpIdent whose
        /// Ubezpieczony is null.
        /// </summary>
        [ManyToOne(Column = "ID_UBEZPIECZONY", ClassType = typeof(Ubezpieczony), NotNull = true)]
        public virtual Ubezpieczony Ubezpieczony { get; set; }

        [Property(Column = "ID_DOKUMENT")]
        public virtual int? IdDokument { get; set; }

        /// <summary>
        /// Lengths bound the text, for example PESEL at 11 and NIP at 10 characters, the same
        /// widths as in PlatnIdent.
        /// </summary>
        [Property(Column = "PESEL", Length = 11)]
        public virtual string Pesel { get; set; }

        [Property(Column = "NIP", Length = 10)]
        public virtual string Nip { get; set; }

        [Property(Column = "RODZDOK", Length = 1)]
        public virtual string Rodzdok { get; set; }

        [Property(Column = "SERIANRDOK", Length = 9)]
        public virtual string Serianrdok { get; set; }

        [Property(Column = "NAZWISKO", Length = 31)]
        public virtual string Nazwisko { get; set; }

        [Property(Column = "IMIEPIERW", Length = 22)]
        public virtual string Imiepierw { get; set; }

        /// <summary>
        /// Nullable, so an unknown birth date is stored as NULL, not as a default date.
        /// </summary>
        [Property(Column = "DATAURODZ")]
        public virtual DateTime? Dataurodz { get; set; }

        [Property(Column = "STATUS_DANE", Length = 1)]
        public virtual string StatusDane { get; set; }

        [Property(Column = "DATAOD")]
        public virtual DateTime? Dataod { get; set; }

        [Property(Column = "TYP_BLOK", Length = 1)]
        public virtual string TypBlok { get; set; }

        [Property(Column = "INSERTTMP")]
        public virtual int? Inserttmp { get; set; }

        [Property(Column = "ID_SDWIUBEZPIECZONY")]
        public virtual int? IdSdwiubezpieczony { get; set; }

        [Property(Column = "ID_UBEZPIECZONY_SCAL")]
        public virtual int? IdUbezpieczonyScal { get; set; }

        [Property(Column = "ZRODLO_DANYCH", Length = 50)]
        public virtual string ZrodloDanych { get; set; }

        [Property(Column = "ID_PL_ZUS")]
        public virtual int? IdPlZus { get; set; }

        [Property(Column = "ID_UB_ZUS")]
        public virtual int? IdUbZus { get; set; }
    }
}

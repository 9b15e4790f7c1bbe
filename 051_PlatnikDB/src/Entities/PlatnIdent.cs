/*
 * Maps PLATN_IDENT rows, each tied to one Platnik, holding identifiers, names, a birth date and
 * status and block codes, and exposes them through IPlatnIdent. Platnik.PlatnIdents loads these
 * rows by the same ID_PLATNIK column. Apart from Id and the Platnik link, every column is
 * nullable. String lengths cap the widths, for example NIP at 10 characters and PESEL at 11.
 */
using NHibernate.Mapping.Attributes;
using System;
using Zeus.Logic.Interfaces;

namespace Platnik.DB.Entities
{
    [Class(Table = "PLATN_IDENT")]
    public class PlatnIdent : IPlatnIdent
    {

        [Id(Name = "Id", Column = "ID"), Generator(Class ="identity")]
        public virtual int Id { get; set; }

        /// <summary>
        /// Typed as IPlatnik to satisfy the interface, while ClassType tells NHibernate to load the
        /// concrete Platnik entity. NotNull rejects saving without it.
        /// </summary>
        [ManyToOne(Column = "ID_PLATNIK", ClassType = typeof(Platnik), NotNull = true)]
        public virtual IPlatnik Platnik { get; set; }

        /// <summary>
        /// Nullable here, unlike ID_DOK_ZGL on Platnik, which is a plain int.
        /// </summary>
        [Property(Column = "ID_DOK_ZGL")]
        public virtual int? IdDokZgl { get; set; }

        [Property(Column = "NIP", Length = 10)]
        public virtual string Nip { get; set; }

        [Property(Column = "REGON", Length = 14)]
        public virtual string Regon { get; set; }

        [Property(Column = "PESEL", Length = 11)]
        public virtual string Pesel { get; set; }

        [Property(Column = "RODZDOK", Length = 1)]
        public virtual string Rodzdok { get; set; }

        [Property(Column = "SERIANRDOK", Length = 9)]
        public virtual string Serianrdok { get; set; }

        [Property(Column = "NAZWASKR", Length = 31)]
        public virtual string Nazwaskr { get; set; }

        [Property(Column = "NAZWISKO", Length = 31)]
        public virtual string Nazwisko { get; set; }

        [Property(Column = "IMIEPIERW", Length = 22)]
        public virtual string Imiepierw { get; set; }

        [Property(Column = "DATAURODZ")]
        public virtual DateTime? Dataurodz { get; set; }

        [Property(Column = "NAZWAFIRMA", Length = 62)]
        public virtual string Nazwafirma { get; set; }

        [Property(Column = "TYP_PLATNIKA", Length = 1)]
        public virtual string TypPlatnika { get; set; }

        [Property(Column = "STATUS_DANE", Length = 1)]
        public virtual string StatusDane { get; set; }

        [Property(Column = "DATAOD")]
        public virtual DateTime? Dataod { get; set; }

        [Property(Column = "TYP_BLOK", Length = 1)]
        public virtual string TypBlok { get; set; }

        [Property(Column = "INSERTTMP")]
        public virtual int? Inserttmp { get; set; }
        [Property(Column = "ID_PL_ZUS")]
        public virtual int? IdPlZus { get; set; }

        /// <summary>
        /// Holds at most 50 characters in the mapped column.
        /// </summary>
        [Property(Column = "ZRODLO_DANYCH", Length = 50)]
        public virtual string ZrodloDanych { get; set; }
    }
}

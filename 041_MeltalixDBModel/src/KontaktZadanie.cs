/*
 * Maps the KontaktyZadania table: a document number with its integer index, links to a Kontrahenci
 * and to a Users as Operator, a required Temat, a long Tresc, start and done dates, a
 * KontaktZadanieStatus and a percentage.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "KontaktyZadania")]
    public class KontaktZadanie : EntityCore
    {
        [Property(NotNull = true, Length = 200)]
        public virtual string NumerDokumentu { get; set; }
        /// <summary>
        /// Stored apart from NumerDokumentu; nothing in this class derives one from the other.
        /// </summary>
        [Property(NotNull = true)]
        public virtual int NrDokumentuIndex { get; set; }
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KontrahentId")]
        public virtual Kontrahenci Kontrahent { get; set; }
        [ManyToOne(ClassType = typeof(Users), Column = "UserId")]
        public virtual Users Operator { get; set; }
        [Property(NotNull = true, Length = 200)]
        public virtual string Temat { get; set; }
        [Property(Length = 99999999)]
        public virtual string Tresc { get; set; }
        [Property]
        public virtual DateTime DataRozpoczecia { get; set; }
        [Property(NotNull = true)]
        public virtual KontaktZadanieStatus Status { get; set; }
        [Property]
        public virtual DateTime DataWykonania { get; set; }
        /// <summary>
        /// A plain int with no range check in this class.
        /// </summary>
        [Property]
        public virtual int ProcentRealizacji { get; set; }
    }
}

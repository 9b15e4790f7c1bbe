/*
 * Record in ExchangeDoc of a document that was sent, with the sender, send date, a document type
 * number, a six-character MiesRok value and the EdiXml body, linked to a Kontrahenci record
 * through Id_Kontrahent.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "ExchangeDoc")]
    public class ExchangeDoc : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "Id_Kontrahent")]
        public virtual Kontrahenci Kontrahenci { get; set; }

        [Property(NotNull = true, Length = 100)]
        public virtual string Wyslal { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime DataWyslania { get; set; }

        [Property(NotNull = true)]
        public virtual int TypDokumentu { get; set; }

        [Property(NotNull = true, Length = 6)]
        public virtual string MiesRok { get; set; }

        [Property(NotNull = true, Length = 999999)]
        public virtual string EdiXml { get; set; }
    }
}

/*
 * Maps one audit-check record to the AudytCheck table. The record holds a client's document,
 * identified by its type and ID, which a user marks as checked or in error, plus a note, the
 * document date and a short period code.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "AudytCheck")]
    public class AudytCheck : EntityCore
    {
        /// <summary>
        /// Kontrahenci and Sprawdzil are many-to-one references to a client and a user, stored in
        /// the KlientID and Sprawdzil columns.
        /// </summary>
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientID")]
        public virtual Kontrahenci Kontrahenci { get; set; }

        [ManyToOne(ClassType = typeof(Users), Column = "Sprawdzil")]
        public virtual Users Sprawdzil { get; set; }

        [Property]
        public virtual RodzajZapisu Typ { get; set; }

        [Property]
        public virtual int IdDocument { get; set; }

        [Property]
        public virtual bool Checked { get; set; }

        [Property]
        public virtual DateTime? CheckDate { get; set; }

        [Property(Length = 100000)]
        public virtual string Note { get; set; }

        [Property(NotNull = true)]
        public virtual bool IsError { get; set; }

        [Property]
        public virtual DateTime? DataDokumentu { get; set; }

        [Property(Length = 10)]
        public virtual string OkresDokumentu { get; set; }
    }

}

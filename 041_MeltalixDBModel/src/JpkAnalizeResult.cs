/*
 * One analysis finding in JpkAnalizeResults, with its AnalizeType, client name and NIP, invoice
 * number, Oznaczenia and message.
 */
using System;
using NHibernate.Mapping.Attributes;

using Common.Enums;

namespace Meltalix.DB.Model
{
    [Class(Table = "JpkAnalizeResults")]
    public class JpkAnalizeResult : EntityCore
    {
        /// <summary>
        /// NotNull false lets a result exist without a file. The column and foreign key name match
        /// the AnalizeResults mapping on JpkFile.
        /// </summary>
        [ManyToOne(ClassType = typeof(JpkFile), Column = "JpkFileId", ForeignKey = "FK_JpkFile_AnalizeResult", NotNull = false)]
        public virtual JpkFile JpkFile { get; set; }
        [Property(NotNull = true)]
        public virtual AnalizeType AnalizeType { get; set; }
        /// <summary>
        /// The not-null strings default to String.Empty, so a new result passes the not-null check
        /// even when they are left unset.
        /// </summary>
        [Property(Length = 200, NotNull = true)]
        public virtual String KlientName { get; set; } = String.Empty;
        [Property(Length = 20, NotNull = true)]
        public virtual String KlientNip { get; set; } = String.Empty;
        [Property(Length = 50, NotNull = true)]
        public virtual String NrFaktury { get; set; } = String.Empty;
        [Property( Length = 100)]
        public virtual String Oznaczenia { get; set; } = String.Empty;
        [Property(Length = 5000)]
        public virtual String Message { get; set; } = String.Empty;
    }
}

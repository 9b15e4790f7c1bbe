/*
 * JpkFile record in JpkFiles for a client, holding its path, import date, Rok and Miesiac, file
 * creation date, CelZlozenia and the JpkAnalizeResult rows found for it.
 */
using System;
using System.Collections.Generic;
using NHibernate.Mapping.Attributes;

using Common.Enums;

namespace Meltalix.DB.Model
{
    [Class(Table = "JpkFiles")]
    public class JpkFile : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId")]
        public virtual Kontrahenci Klient { get; set; }
        [Property(Length = 300, NotNull = true)]
        public virtual String FilePath { get; set; } = String.Empty;
        [Property(NotNull = true)]
        public virtual DateTime ImportDate { get; set; }
        [Property(NotNull = true)]
        public virtual Int32 Rok { get; set; }
        [Property(NotNull = true)]
        public virtual Int32 Miesiac { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so when it is never set it is saved as DateTime.MinValue.
        /// </summary>
        [Property]
        public virtual DateTime DataUtworzeniaPliku { get; set; }
        [Property]
        public virtual JpkCelZlozenia CelZlozenia { get; set; } = JpkCelZlozenia.Zlozenie;
        /// <summary>
        /// Lazy subselect fetch, so loading one file's results loads those of every file from the
        /// same query. With no cascade, each result is saved separately with its JpkFile set.
        /// </summary>
        [Bag(Lazy = CollectionLazy.True, Cascade = "none", Fetch = CollectionFetchMode.Subselect)]
        [Key(Column = "JpkFileId", ForeignKey = "FK_JpkFile_AnalizeResult")]
        [OneToMany(ClassType = typeof(JpkAnalizeResult))]
        public virtual IList<JpkAnalizeResult> AnalizeResults { get; set; }

        public JpkFile()
        {
            AnalizeResults = new List<JpkAnalizeResult>();
        }
    }
}

/*
 * NHibernate-mapped entity for the EODDocuments table that ties a document to a Kontrahenci client
 * through KlientId and holds its EODToAccept rows, which point back through the EODDocumentId
 * column.
 */
using Newtonsoft.Json;
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "EODDocuments")]
    public class EODDocument : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId", ForeignKey = "FK_EODDocument_Klient")]
        public virtual Kontrahenci Klient { get; set; }

        [Property(Length = 50)]
        public virtual string Nazwa { get; set; } = string.Empty;

        [Property(Length = 150)]
        public virtual string FilePath { get; set; } = string.Empty;

        [Property]
        public virtual DateTime DataUtworzenia { get; set; }

        [Property(Length = 5000)]
        public virtual string Opis { get; set; } = string.Empty;
        
        [Property]
        public virtual EODStatus StatusEOD { get; set; }

        [Property]
        public virtual DateTime? DataAkceptacji { get; set; }

        [Property(Length =10)]
        public virtual string EmailId { get; set; } = string.Empty;

        [Property(Length =100)]
        public virtual string EmailSource { get; set; } = string.Empty;

        [Property]
        public virtual EODZrodlo Zrodlo { get; set; }

        [Property]
        public virtual bool Sale { get; set; }

        [Property(Length = 70)]
        public virtual string KsefRefId { get; set; } = string.Empty;

        /// <summary>
        /// The list is loaded together with the document because Lazy is false. There is no
        /// cascade, so adding an EODToAccept here does not store it: each row must be saved on its
        /// own, with its EODDocument set.
        /// </summary>
        [Bag(Lazy = CollectionLazy.False, Cascade = "none")]
        [Key(Column = "EODDocumentId", ForeignKey = "FK_EODDocument_EODToAccept")]
        [OneToMany(ClassType = typeof(EODToAccept))]
        public virtual IList<EODToAccept> DoAkceptacji { get; set; }

        public EODDocument()
        {
            // Starts empty so a new document can take rows without a null check. When a document
            // is loaded, NHibernate assigns its own collection.
            DoAkceptacji = new List<EODToAccept>();
        }
    }
}

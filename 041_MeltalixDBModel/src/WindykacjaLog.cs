/*
 * Maps one row of table WindykacjaLog with NHibernate attributes: the time, action and error state
 * of an entry, a document number and id, the related Kontrahenci, message text, recipients and
 * subject, stage name and code, and an optional link to a WindykacjaMessage.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "WindykacjaLog")]
    public class WindykacjaLog : EntityCore
    {
        [Property]
        public virtual DateTime Data { get; set; }

        [Property(NotNull = true)]
        public virtual TypDzialania Akcja { get; set; }

        [Property]
        public virtual bool Blad { get; set; }

        [Property(Length = 999999)]
        public virtual string BlagMsg { get; set; }

        [Property(Length = 300)]
        public virtual string NumerDok { get; set; }

        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KontrahentId")]
        public virtual Kontrahenci Podmiot { get; set; }

        /// <summary>
        /// Has no mapping attribute, so NHibernate neither stores nor loads it; the same holds for
        /// PlatnoscId and Source.
        /// </summary>
        public virtual int DokumentTyp { get; set; }

        [Property]
        public virtual int DokumentId { get; set; }

        public virtual int PlatnoscId { get; set; }

        public virtual int Source { get; set; }

        [Property(Length = 999999)]
        public virtual string TrescWiadomosci { get; set; }

        [Property]
        public virtual List<string> Odbiorcy { get; set; }

        [Property(Length = 300)]
        public virtual string Temat { get; set; }

        /// <summary>
        /// Defaults to empty rather than null, as EtapNazwa and EtapKod do.
        /// </summary>
        [Property]
        public virtual string Adresat { get; set; } = string.Empty;

        [Property(Length = 300)]
        public virtual string EtapNazwa { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string EtapKod { get; set; } = string.Empty;

        /// <summary>
        /// Uses the MessageId column, the same key column as the WindykacjaLog bag of
        /// WindykacjaMessage, so both ends describe one foreign key.
        /// </summary>
        [ManyToOne(ClassType = typeof(WindykacjaMessage), Column = "MessageId")]
        public virtual WindykacjaMessage Message { get; set; }
    }
}

/*
 * Maps one Przesylki row: creation date, Lp and LpIndex, NumerPrzesylki, the contact it concerns,
 * its type and status, a scan path, Opis, the Masa, Kategoria and Gabaryt numbers, a send date and
 * an optional IdEnvelope. The contact is kept as a bare KontaktId with a KontaktTyp value beside
 * it, not as a mapped association.
 */
using Common.Enums;
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(0, Table = "Przesylki")]
    public class Przesylka : EntityCore
    {
        [Property(NotNull = true)]
        public virtual DateTime DataUtworzenia { get; set; }

        [Property(Length = 30)]
        public virtual string Lp { get; set; } = String.Empty; // Lp

        [Property(Length = 300)]
        public virtual string NumerPrzesylki { get; set; }

        /// <summary>
        /// This is a plain indexed integer, not a ManyToOne, so NHibernate neither loads the
        /// referenced row nor enforces a foreign key. Code reading it must resolve the contact
        /// itself.
        /// </summary>
        [Property(NotNull = true, Index = "przesylka_adresat_index")]
        public virtual int KontaktId { get; set; }

        [Property(NotNull = true)]
        public virtual KontaktTyp KontaktTyp { get; set; }

        [Property(NotNull = true)]
        public virtual TypPrzesylki TypPrzesylki { get; set; }

        [Property(Length = 500)]
        public virtual string ScanPath { get; set; } = String.Empty; // Sciezka

        /// <summary>
        /// The very large Length lets Opis hold long text. The empty default satisfies NOT NULL for
        /// new rows.
        /// </summary>
        [Property(NotNull = true, Length = 9999999)]
        public virtual string Opis { get; set; } = String.Empty;

        /// <summary>
        /// Inside this class, the name Guid refers to this string property, so the System.Guid type
        /// must be written fully qualified here.
        /// </summary>
        [Property(NotNull = true, Length = 100)]
        public virtual string Guid { get; set; }

        [Property]
        public virtual int Masa { get; set; } = 0;

        [Property]
        public virtual int Kategoria { get; set; } = 0;

        [Property]
        public virtual int Gabaryt { get; set; } = 0;

        /// <summary>
        /// This is non-nullable with no initializer, so if it is never set it stores
        /// DateTime.MinValue.
        /// </summary>
        [Property]
        public virtual DateTime DataWysylki { get; set; }

        [Property(NotNull = true)]
        public virtual PrzesylkaStatus StatusPrzesylki { get; set; }

        [Property]
        public virtual int? IdEnvelope { get; set; }

        [Property]
        public virtual int LpIndex { get; set; }
        [Property]
        public virtual bool IsENadawca { get; set; }
    }
}

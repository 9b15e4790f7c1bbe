/*
 * Maps a financial transaction row with its numbers, status, execution place and date, amounts in
 * the base unit and in a currency, two account fields and a blocked flag. It has three many-to-one
 * links: the ordering party and the beneficiary, which are both Kontrahenci through separate
 * columns, and an authorized person. String fields start empty so new transactions never store
 * null text unless one is set explicitly.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "Transakcje")]
    public class Transakcja : EntityCore
    {
        /// <summary>
        /// The initializer stamps local time when the object is constructed. For loaded rows,
        /// NHibernate then overwrites it with the stored value.
        /// </summary>
        [Property(NotNull = true)]
        public virtual System.DateTime DataUtworzenia { get; set; } = DateTime.Now;

        [Property]
        public virtual int? Numer { get; set; }

        [Property(Length = 25)]
        public virtual string NrEwidencyjny { get; set; } = string.Empty;

        [Property]
        public virtual int? NrRejestracyjny { get; set; }

        [Property]
        public virtual TransakcjaStatus? Status { get; set; }

        /// <summary>
        /// NrJednostki allows at most 8 characters and Rodzaj at most 4, so longer values fail when
        /// the row is written.
        /// </summary>
        [Property(Length = 8)]
        public virtual string NrJednostki { get; set; } = string.Empty;

        [Property]
        public virtual int? SposobWydania { get; set; }

        [Property(Length = 4)]
        public virtual string Rodzaj { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string Typ { get; set; } = string.Empty;

        [Property(Length = 60)]
        public virtual string MiejsceRealizacji { get; set; } = string.Empty;

        [Property]
        public virtual DateTime? DataRealizacji { get; set; }

        [Property(Length = 10)]
        public virtual string Jednostka { get; set; } = string.Empty;

        [Property(Length = 10)]
        public virtual string JednostkaWaluta { get; set; } = string.Empty;

        /// <summary>
        /// KwotaTransakcji is required but defaults to 0, so an unset amount is saved as zero
        /// rather than rejected.
        /// </summary>
        [Property(NotNull = true)]
        public virtual decimal KwotaTransakcji { get; set; }

        [Property]
        public virtual decimal KwotaWaluta { get; set; }

        [Property(Length = 60)]
        public virtual string Rachunek1 { get; set; } = string.Empty;

        [Property(Length = 60)]
        public virtual string Rachunek2 { get; set; } = string.Empty;

        [Property(NotNull = true)]
        public virtual bool Zablokowana { get; set; }

        /// <summary>
        /// Zleceniodawca and Beneficjent both point to Kontrahenci, through ZleceniodawcaId and
        /// BeneficjentId. The same client can fill both roles.
        /// </summary>
        [ManyToOne(Column = "ZleceniodawcaId", ClassType = typeof(Kontrahenci))]
        public virtual Kontrahenci Zleceniodawca { get; set; }

        [ManyToOne(Column = "OsobaUpowazId", ClassType = typeof(OsobaUpowaznionaAml))]
        public virtual OsobaUpowaznionaAml OsobaUpowazniona { get; set; }

        [ManyToOne(Column = "BeneficjentId", ClassType = typeof(Kontrahenci))]
        public virtual Kontrahenci Beneficjent { get; set; }

        [Property(Length = 500)]
        public virtual string Uwagi { get; set; } = string.Empty;

        [Property(Length = 500)]
        public virtual string Tytul { get; set; } = string.Empty;
    }
}

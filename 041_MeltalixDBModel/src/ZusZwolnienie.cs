/*
 * Maps table ZusZwolnienia: a record with a number, series, download date, date range, PeselPrac
 * text, import status, the name in Pobral and a Kontrahenci client via KlientId.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "ZusZwolnienia")]
    public class ZusZwolnienie : EntityCore
    {
        [Property(Length = 50)]
        public virtual string NumerZwolnienia { get; set; } = string.Empty;

        [Property(Length = 10)]
        public virtual string Seria { get; set; } = string.Empty;

        [Property]
        public virtual DateTime DataPobrania { get; set; }

        /// <summary>
        /// Not nullable, so an unset date here or in DataDo holds DateTime.MinValue.
        /// </summary>
        [Property]
        public virtual DateTime DataOd { get; set; }

        [Property]
        public virtual DateTime DataDo { get; set; }

        [Property(Length = 11)]
        public virtual string PeselPrac { get; set; } = string.Empty;

        /// <summary>
        /// A new record starts at 0, Nowy; Zaimportowany is 10.
        /// </summary>
        [Property]
        public virtual ZusZwolnieniaStatus Status { get; set; }

        [Property(Length = 50)]
        public virtual string Pobral { get; set; } = string.Empty;

        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId")]
        public virtual Kontrahenci Klient { get; set; }
    }
}

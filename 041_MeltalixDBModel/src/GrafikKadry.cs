using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    /// <summary>
    /// The monthly payroll checklist for one client.
    /// </summary>
    [Class(Table = "GrafikKadry")]
    public class GrafikKadry
         : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId")]
        public virtual Kontrahenci Kontrahent { get; set; }
        /// <summary>
        /// Okres is limited to 6 characters and indexed for lookups by period; the index is not
        /// unique, so the same period can repeat for a client. Its name differs from KlientGrafik's,
        /// as index names are unique per schema on PostgreSQL.
        /// </summary>
        [Property(Length =6, NotNull = true, Index = "grafik_kadry_okres_index")]
        public virtual String Okres { get; set; }
        [Property]
        public virtual DateTime? DataPobraniaNieobecnosci { get; set; }
        /// <summary>
        /// Starts as Uninitialized rather than the enum's default, so fresh rows show nothing has
        /// been checked yet.
        /// </summary>
        [Property(NotNull = true)]
        public virtual GrafikCheck PobranoNiebecnosci { get; set; } = GrafikCheck.None;

        [Property]
        public virtual DateTime? DataPobraniaCzasuUZ { get; set; }
        [Property(NotNull = true)]
        public virtual GrafikCheck PobranoCzasPracyUZ { get; set; } = GrafikCheck.None;

        /// <summary>
        /// The declaration flags have no initialiser, so they start at the enum's zero value.
        /// </summary>
        [Property]
        public virtual BoolDeklFlag DeklaracjaZUS { get; set; }
        [Property]
        public virtual BoolDeklFlag DeklaracjaPit4 { get; set; }
        [Property]
        public virtual BoolDeklFlag DeklaracjaPPK { get; set; }

        [Property(NotNull = true)]
        public virtual GrafikCheck RaportGUS { get; set; } = GrafikCheck.None;
        [Property(NotNull = true)]
        public virtual GrafikCheck PFRON { get; set; } = GrafikCheck.None;

        [Property(NotNull = true)]
        public virtual bool SendWWWOnline { get; set; }
        [Property(NotNull = true)]
        public virtual bool SendSMS { get; set; }
        [Property(NotNull = true)]
        public virtual bool SendEmail { get; set; }

        /// <summary>
        /// Required, so the note defaults to empty to satisfy NOT NULL on insert.
        /// </summary>
        [Property(NotNull = true, Length = 99999)]
        public virtual String Notatka { get; set; } = String.Empty;
    }
}

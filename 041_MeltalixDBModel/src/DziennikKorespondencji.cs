/*
 * Maps one correspondence-log entry to DziennikKorespondencji. It holds creation and optional send
 * dates, contact type, addressee company, name and postal address, the text, reference numbers,
 * remarks, a scan path and a contact GUID string. Every string property starts as an empty string,
 * so an unset field is saved as empty text rather than null.
 */
using System;
using Common.Enums;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "DziennikKorespondencji")]
    public class DziennikKorespondencji : EntityCore
    {
        /// <summary>
        /// Nullable, so an entry can be logged before it is sent; DataUtworzenia, by contrast, is a
        /// non-nullable DateTime.
        /// </summary>
        [Property]
        public virtual DateTime? DataWyslania { get; set; }
        /// <summary>
        /// Integer kept alongside the string Lp below; the two are set independently.
        /// </summary>
        [Property]
        public virtual int LpIndex { get; set; }
        [Property]
        public virtual DateTime DataUtworzenia { get; set; }
        [Property]
        public virtual KontaktTyp? KontaktTyp { get; set; }

        [Property(Length = 200)]
        public virtual string NazwaFirmy { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string Imie { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string Nazwisko { get; set; } = string.Empty;

        [Property(Length = 200)]
        public virtual string Ulica { get; set; } = string.Empty;

        [Property(Length = 20)]
        public virtual string NrDomu { get; set; } = string.Empty;

        [Property(Length = 20)]
        public virtual string NrLokalu { get; set; } = string.Empty;

        [Property(Length = 10)]
        public virtual string KodPocztowy { get; set; } = string.Empty;

        [Property(Length = 200)]
        public virtual string Miejscowosc { get; set; } = string.Empty;

        [Property(Length = 999999)]
        public virtual string Tresc { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string NrKorespUrzedniczej { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string NrOdpowiedzi { get; set; } = string.Empty;

        [Property(Length = 100)]
        public virtual string NrAktu { get; set; } = string.Empty;

        [Property(Length = 500)]
        public virtual string Uwagi { get; set; } = string.Empty;

        /// <summary>
        /// The only NotNull column in this entity; its empty-string default meets that constraint
        /// even when nothing is assigned.
        /// </summary>
        [Property(Length = 30, NotNull = true)]
        public virtual string Lp { get; set; } = string.Empty;

        [Property(Length = 500)]
        public virtual string ScanPath { get; set; } = string.Empty;

        /// <summary>
        /// Held as text of at most 70 characters, not as a Guid type.
        /// </summary>
        [Property(Length = 70)]
        public virtual string KontaktGuid { get; set; } = string.Empty;
    }
}

/*
 * Maps a record holding a name, NIP, Kod and a full postal address, plus phone and e-mail, to the
 * KontrahenciKlienta table through NHibernate mapping attributes. Every string property starts as
 * string.Empty, so a new instance holds no null values. Each Length sets that column's size in the
 * generated mapping.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "KontrahenciKlienta")]
    public class KontrahentKlienta : EntityCore
    {
        [Property(Length = 250)]
        public virtual string Nazwa { get; set; } = string.Empty;
        [Property(Length = 15)]
        public virtual string NIP { get; set; } = string.Empty;
        [Property(Length = 30)]
        public virtual string Kod { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string Kraj { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string Wojewodztwo { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string Powiat { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string Gmina { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string Ulica { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string NrDomu { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string NrLokalu { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string Miejscowosc { get; set; } = string.Empty;
        /// <summary>
        /// KodPocztowy is capped at 6 characters, the narrowest column here, so values must fit
        /// that width.
        /// </summary>
        [Property(Length = 6)]
        public virtual string KodPocztowy { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string Poczta { get; set; } = string.Empty;
        [Property(Length = 50)]
        public virtual string Telefon { get; set; } = string.Empty;
        [Property(Length = 100)]
        public virtual string Email { get; set; } = string.Empty;

        /// <summary>
        /// NHibernate builds instances through this parameterless constructor when it loads rows.
        /// </summary>
        public KontrahentKlienta()
        {
            
        }
    }
}

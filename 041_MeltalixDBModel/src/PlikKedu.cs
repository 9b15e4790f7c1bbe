/*
 * Maps one file entry per KlientPlatnik in PlikiKedu: its path and when it was added, a required
 * KeduStatus, and the steps it goes through. Those steps are import, set creation, sending, and
 * SMS and e-mail notices, each with a bool or nullable date. Other fields hold the Okres, Numer,
 * set name, an error message, a correction flag, the KwotaDRA amount, IdDeklaracji and a
 * StatusWZus. Defaults make new rows start with empty strings, IsKorekta false and StatusWZus
 * Brak.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "PlikiKedu")]
    public class PlikKedu : EntityCore 
    {
        [ManyToOne(ClassType = typeof(KlientPlatnik), Column = "KlientPlatnikId")]
        public virtual KlientPlatnik Klient { get; set; }
        [Property(NotNull = true, Length =300)]
        public virtual string SciezkaPliku { get; set; } = string.Empty;
        [Property(NotNull = true)]
        public virtual DateTime DataDodania { get; set; }
        [Property(NotNull =true)]
        public virtual KeduStatusDb KeduStatus { get; set; }
        /// <summary>
        /// Non-nullable unlike the other dates, so an unset value is saved as DateTime.MinValue,
        /// not null.
        /// </summary>
        [Property]
        public virtual DateTime DataImportu { get; set; }
        [Property]
        public virtual DateTime? DataWyslania { get; set; }
        [Property]
        public virtual DateTime? DataUtworzeniaZestawu { get; set; }
        [Property]
        public virtual int? ZestawPlatnikId { get; set; }
        [Property(Length =6)]
        public virtual string Okres { get; set; } = string.Empty;
        [Property(Length = 10)]
        public virtual string Numer { get; set; } = string.Empty;
        [Property(Length = 200)]
        public virtual string NazwaZestawuPlatnik { get; set; } = string.Empty;
        [Property]
        public virtual bool WyslanoSMS { get; set; }
        [Property]
        public virtual DateTime? DataWyslaniaSMS { get; set; }
        [Property]
        public virtual bool WyslanoEmail { get; set; }
        [Property]
        public virtual DateTime? DataWyslaniaEmail { get; set; }
        [Property]
        public virtual DateTime? TerminRozpoczeciaWysylki { get; set; }
        [Property]
        public virtual DateTime? DataWyslaniaZestawu { get; set; }
        [Property(Length =300)]
        public virtual string ErrorMsg { get; set; } = string.Empty;
        /// <summary>
        /// Nullable but starts as false, so only rows loaded with null or set to null explicitly
        /// hold null.
        /// </summary>
        [Property]
        public virtual bool? IsKorekta { get; set; } = false;
        [Property]
        public virtual long KwotaDRA { get; set; }
        [Property(Length =3)]
        public virtual string IdDeklaracji { get; set; } = string.Empty;
        /// <summary>
        /// The enum is named through its namespace because the property StatusWZus shares its name.
        /// New rows start as Brak instead of null.
        /// </summary>
        [Property]
        public virtual StatusWZus? StatusWZus { get; set; } = Meltalix.DB.StatusWZus.Brak;

        public PlikKedu()
        {
        }
    }
}

/*
 * Maps the Kontakty table: a TypPodmiotu, name parts, address fields, a phone and a required Guid
 * string, with every string starting empty. FriendlyName and ToString build the same display text
 * from Nazwa, Imie and Nazwisko. FriendlyName carries no mapping attribute, so it is computed on
 * each read and never stored.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "Kontakty")]
    public class Kontakt : EntityCore
    {
        [Property(NotNull = true)]
        public virtual TypPodmiotu TypPodmiotu { get; set; }

        [Property(Length = 100)]
        public virtual string Imie { get; set; } = string.Empty;
        
        [Property(Length = 100)]
        public virtual string Nazwisko { get; set; } = string.Empty;
        
        [Property(Length = 200)]
        public virtual string Nazwa { get; set; } = string.Empty;
        
        [Property(Length = 200, NotNull = true)]
        public virtual string Miejscowosc { get; set; } = string.Empty;
        
        [Property(Length = 20, NotNull = true)]
        public virtual string NrDomu { get; set; } = string.Empty;
        
        [Property(Length = 20)]
        public virtual string NrLokalu { get; set; } = string.Empty;
        
        [Property(Length = 200)]
        public virtual string Ulica { get; set; } = string.Empty;
        
        /// <summary>
        /// Allows seven characters here, one more than KodPocztowy in KlientGus.
        /// </summary>
        [Property(Length = 7, NotNull = true)]
        public virtual string KodPocztowy { get; set; } = string.Empty;
        
        [Property(Length = 200, NotNull = true)]
        public virtual string Poczta { get; set; } = string.Empty;
        
        [Property(Length = 30)]
        public virtual string Telefon { get; set; } = string.Empty;
        
        /// <summary>
        /// Kept as a string of up to 100 characters; nothing here creates or checks its format, and
        /// the empty default already meets NotNull.
        /// </summary>
        [Property(Length = 100, NotNull = true)]
        public virtual string Guid { get; set; } = string.Empty;
        
        /// <summary>
        /// Example: Nazwa "X", Imie "A", Nazwisko "B" gives "X [A B]"; empty Nazwa with the same
        /// names gives "A B"; Nazwa "X" with empty Nazwisko gives "X".
        /// </summary>
        public virtual string FriendlyName
        {
            get
            {
                string s = string.Empty;
                if (!string.IsNullOrEmpty(Nazwa))
                {
                    s = this.Nazwa;
                    // Only Nazwisko decides whether names are added, so an Imie with no Nazwisko
                    // never appears, and an empty Imie leaves a leading space, as in "X [ B]".
                    if (!string.IsNullOrEmpty(this.Nazwisko))
                    {
                        s += string.Format(" [{0} {1}]", this.Imie, this.Nazwisko);
                    };
                }
                else
                {
                    if (!string.IsNullOrEmpty(this.Nazwisko))
                    {
                        s = string.Format("{0} {1}", this.Imie, this.Nazwisko);
                    }
                }
                return s;
            }
        }

        /// <summary>
        /// Repeats the FriendlyName steps separately, so a change to one must be made in the other
        /// to keep the two strings equal.
        /// </summary>
        public override string ToString()
        {
            string s = string.Empty;
            if (!string.IsNullOrEmpty(Nazwa))
            {
                s = this.Nazwa;
                if (!string.IsNullOrEmpty(this.Nazwisko))
                {
                    s += string.Format(" [{0} {1}]", this.Imie, this.Nazwisko);
                };
            }
            else
            {
                if (!string.IsNullOrEmpty(this.Nazwisko))
                {
                    s = string.Format("{0} {1}", this.Imie, this.Nazwisko);
                }
            }
            return s;
        }
    }
}

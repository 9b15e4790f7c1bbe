/*
 * Maps a person listed under a Kontrahenci (KlientId column): names, Obywatelstwo, Pesel and
 * identity-document type and number. Strings default to string.Empty, and ToString joins the first
 * name and surname for display.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "OsobyUpowaznioneAml")]
    public class OsobaUpowaznionaAml : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId")]
        public virtual Kontrahenci Podmiot { get; set; }
        [Property(Length = 100)]
        public virtual string Imie { get; set; } = string.Empty;
        [Property(Length = 100)]
        public virtual string DrugieImie { get; set; } = string.Empty;
        [Property(Length = 100)]
        public virtual string Nazwisko { get; set; } = string.Empty;
        [Property(Length = 2)]
        public virtual string Obywatelstwo { get; set; } = string.Empty;
        [Property(Length = 11)]
        public virtual string Pesel { get; set; } = string.Empty;
        [Property(Length = 2)]
        public virtual string RodzDokumentuTozs { get; set; } = string.Empty; 
        [Property(Length = 25)]
        public virtual string NumerDokumentuTozs { get; set; } = string.Empty;
        public OsobaUpowaznionaAml()
        {
        }

        /// <summary>
        /// Returns Imie, a space and Nazwisko. DrugieImie is left out, so Imie "A" with Nazwisko
        /// "B" gives "A B". A new, unfilled instance gives a single space " ".
        /// </summary>
        public override string ToString()
        {
            return Imie + " " + Nazwisko; 
        }
    }
}

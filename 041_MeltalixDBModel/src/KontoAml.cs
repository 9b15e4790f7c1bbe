/*
 * Maps the KontaAml table: a Numer and Opis tied to a Kontrahenci through KlientId, with an Iban
 * flag.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "KontaAml")]
    public class KontoAml : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId")]
        public virtual Kontrahenci Podmiot { get; set; }

        [Property(Length = 51)]
        public virtual string Numer { get; set; } = string.Empty;
        
        [Property(Length = 100)]
        public virtual string Opis { get; set; } = string.Empty;
        
        /// <summary>
        /// A non-nullable bool that starts true, so a new instance counts as true until set false,
        /// unlike the nullable IBan in Konta.
        /// </summary>
        [Property]
        public virtual bool Iban { get; set; } = true;
    }
}

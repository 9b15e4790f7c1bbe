/*
 * Maps the Konta table: a Numer of up to 51 characters, an Opis and a nullable IBan flag.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "Konta")]
    public class Konta : EntityCore
    {
        [Property(Length = 51)]
        public virtual string Numer { get; set; }

        [Property(Length = 100)]
        public virtual string Opis { get; set; }
        
        /// <summary>
        /// Nullable, so it has three states: true, false and not set.
        /// </summary>
        [Property]
        public virtual bool? IBan { get; set; }

    }
}

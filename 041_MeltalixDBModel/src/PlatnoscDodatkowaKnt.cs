/*
 * Maps an extra monthly amount for a Kontrahenci (KlientId column), with Miesiac, Rok, Kwota and
 * Opis. It derives from AddEditUserEntity rather than EntityCore.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "PlatnosciDodatkoweKnt")]
    public class PlatnoscDodatkowaKnt : AddEditUserEntity
    {
        /// <summary>
        /// Miesiac and Rok are plain ints with no range check in this class.
        /// </summary>
        [Property(NotNull =true)]
        public virtual int Miesiac { get; set; }
        [Property(NotNull =true)]
        public virtual int Rok { get; set; }
        [Property(NotNull =true)]
        public virtual decimal Kwota { get; set; }
        [Property(Length =1000)]
        public virtual string Opis { get; set; } = string.Empty;
        [ManyToOne(ClassType =typeof(Kontrahenci), Column ="KlientId")]
        public virtual Kontrahenci Klient { get; set; }

        public PlatnoscDodatkowaKnt()
        {

        }
    }
}

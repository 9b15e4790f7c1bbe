/*
 * Maps a permission row that grants a user, by plain integer id, a module number and a write flag,
 * with no mapped link to Users.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "Uprawnienia")]
    public class Uprawnienia : EntityCore
    {
        [Property(NotNull = true)]
        public virtual int UzytkownikID { get; set; }

        [Property(NotNull = true)]
        public virtual bool Zapis { get; set; }

        [Property(NotNull = true)]
        public virtual int Modul { get; set; }
    }
}

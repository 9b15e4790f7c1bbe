/*
 * Named scheme stored in EODSchematyAkceptacji, keeping the Uzytkownicy value as a single text
 * column of up to 300 characters.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "EODSchematyAkceptacji")]
    public class EODSchematAkceptacji : EntityCore
    {
        [Property(Length = 100)]
        public virtual string Nazwa { get; set; } = string.Empty;

        [Property(Length = 300)]
        public virtual string Uzytkownicy { get; set; } = string.Empty;
    }
}

/*
 * Maps per-NIP client flags to ClientAttributes; NIP and IsMedia are both required columns.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "ClientAttributes")]
    public class ClientAttributes : EntityCore
    {
        [Property(Length = 50, NotNull = true)]
        public virtual string NIP { get; set; }
        [Property(NotNull = true)]
        public virtual bool IsMedia { get; set; }
    }
}

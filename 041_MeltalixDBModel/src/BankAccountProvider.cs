/*
 * Maps a bank API provider to the BankAccountProvider table. Unlike the EntityCore-based entities,
 * it declares its own ProviderId key.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "BankAccountProvider")]
    public class BankAccountProvider
    {
        [Id(Name = "ProviderId")]
        public virtual int ProviderId { get; set; }

        [Property(Length = 100)]
        public virtual string Name { get; set; }
    }
}
